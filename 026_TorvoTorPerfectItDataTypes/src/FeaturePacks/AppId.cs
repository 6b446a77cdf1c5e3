/*
 * Wraps a Guid as a distinct identifier type that is written to and read from JSON through a Guid
 * converter.
 */
using System;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks;

/// <summary>
/// Unique identifier for <see cref="IAppUsage"/>.
/// </summary>
[JsonConverter(typeof(JsonGuidConverter<AppId>))]
public class AppId : NewType<AppId, Guid>
{
    [JsonConstructor]
    public AppId(Guid value)
        : base(value)
    {
    }

    /// <summary>
    /// The checksum hashes only the wrapped Guid, so ids holding equal Guids give equal checksums.
    /// </summary>
    public static int GetChecksumHash(AppId value) =>
        ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<Guid>.Hash, value.Value)
        );
}
