using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances.Const;
using LanguageExt.ClassInstances.Pred;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Application
{
    /// <summary>
    /// Wraps a string of 0 to 100 characters. The NewType base checks this length when the object
    /// is built.
    /// </summary>
    [JsonConverter(typeof(JsonStringConverter<AppName>))]
    public class AppName : NewType<AppName, string, StrLen<I0, I100>>
    {
        /// <summary>
        /// A null input becomes an empty name, so Value is never null. An input over 100 characters
        /// fails the length check in the base class.
        /// </summary>
        public AppName(string value) : base(value ?? string.Empty)
        {
        }
        
        /// <summary>
        /// Helper function for calculating a checksum hash of a value
        /// </summary>
        /// <param name="value">Value to be calculated the checksum hash of</param>
        /// <returns>Checksum hash</returns>
        public static int GetChecksumHash(AppName value) =>
            ChecksumHashHelper.Calculate(new (Func<object, int, int>, object)[]
                                         {
                                             (ChecksumHashHelper.HashCalculator<string>.Hash, value.Value)
                                         });
    }
}
