/*
 * PunctuationCode wraps an int code as a LanguageExt NewType that also serves as an IMarker.
 * Json.NET serializes it through JsonIntConverter, and its checksum hash is computed from the
 * wrapped int alone.
 */
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances.Pred;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using System;
using TorvoTor.DataTypes.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    [JsonConverter(typeof(JsonIntConverter<PunctuationCode>))]
    public class PunctuationCode : NewType<PunctuationCode, int>, IMarker
    {
        public PunctuationCode(int value) : base(value) { }

        public static PunctuationCode New(int code) =>
            new PunctuationCode(code);

        /// <summary>
        /// Same as New. No value is rejected, so any int, negative or zero included, becomes a
        /// code.
        /// </summary>
        public static PunctuationCode FromCode(int code) =>
            New(code);

        /// <summary>
        /// Passes the one wrapped int, with the int hash function, to ChecksumHashHelper.Calculate.
        /// A null argument throws when .Value is read.
        /// </summary>
        public static int GetChecksumHash(PunctuationCode value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
            {
                (ChecksumHashHelper.HashCalculator<int>.Hash, value.Value)
            });
    }
}
