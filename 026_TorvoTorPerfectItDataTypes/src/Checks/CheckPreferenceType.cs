/*
 * Wraps a pair of a CheckPreferenceTypeKey and a string as a LanguageExt NewType, which gives the
 * pair value semantics from the base type. JSON goes through JsonKeyValuePairConverter, and binary
 * serialization goes through the SerializationInfo constructor. The parts of the partial class add
 * an empty instance, a checksum hash and New factories.
 */
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using TorvoTor.DataTypes.Json;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.TypeClasses;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    [JsonConverter(typeof(JsonKeyValuePairConverter<CheckPreferenceType, CheckPreferenceTypeKey, String>))]
    [Serializable]
    public partial class CheckPreferenceType : NewType<CheckPreferenceType, KeyValuePair<CheckPreferenceTypeKey,String>>
    {
        /// <summary>
        /// Pairs the key type's own Empty with an empty string.
        /// </summary>
        public static readonly CheckPreferenceType Empty = CheckPreferenceType.New(CheckPreferenceTypeKey.Empty, String.Empty);

        [JsonConstructor]
        public CheckPreferenceType(KeyValuePair<CheckPreferenceTypeKey,String> kvp)
            : base(kvp) {}

        public CheckPreferenceType(CheckPreferenceTypeKey key,String value)
            : base(new KeyValuePair<CheckPreferenceTypeKey,String>(key, value)) {}

        /// <summary>
        /// Used by binary deserialization, which passes the stored data to the NewType base.
        /// </summary>
        CheckPreferenceType(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }

    public partial class CheckPreferenceType
    {
        /// <summary>
        /// Gives ChecksumHashHelper.Calculate one entry holding the whole wrapped pair, so the key
        /// and the value are hashed together by the pair's calculator.
        /// </summary>
        public static Int32 GetChecksumHash(CheckPreferenceType value)
        {
            return ChecksumHashHelper.Calculate(new (Func<Object, Int32, Int32>, Object)[]
            {
                (ChecksumHashHelper.HashCalculator<KeyValuePair<CheckPreferenceTypeKey,String>>.Hash, value.Value),
            });
        }
    }

    public partial class CheckPreferenceType
    {
        /// <summary>
        /// Both factories simply call the matching public constructors.
        /// </summary>
        public static CheckPreferenceType New(CheckPreferenceTypeKey key,string value)
            => new CheckPreferenceType(key, value);

        public static CheckPreferenceType New(KeyValuePair<CheckPreferenceTypeKey,string> kvp)
            => new CheckPreferenceType(kvp);
    }

    public partial class CheckPreferenceType
    {
        /// <summary>
        /// The numeric key of the preference, the key half of the pair it wraps.
        /// </summary>
        public CheckPreferenceTypeKey Key => Value.Key;
    }
}
