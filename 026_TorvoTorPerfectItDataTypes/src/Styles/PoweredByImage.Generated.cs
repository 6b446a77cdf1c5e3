/*
 * Wraps a byte sequence as a distinct image value type, with an empty instance and a checksum hash
 * computed over its bytes.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.Common;
using static LanguageExt.Prelude;
using static LanguageExt.TypeClass;

namespace TorvoTor.PerfectIt.DataTypes.Styles;

public class PoweredByImage : NewType<PoweredByImage, Seq<byte>>
{
    public PoweredByImage(Seq<byte> value) : base(value)
    {
    }

    public static readonly PoweredByImage Empty = New(Seq<byte>.Empty);

    /// <summary>
    /// Pairs the byte-sequence hash calculator with the wrapped bytes and hands them to the helper.
    /// </summary>
    public static int GetChecksumHash(PoweredByImage value)
        => Helpers.ChecksumHashHelper.Calculate(
            (Helpers.ChecksumHashHelper.HashCalculator<Seq<byte>>.Hash, value.Value)
        );
}
