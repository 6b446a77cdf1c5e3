/*
 * Wraps a string as its own checksum type through LanguageExt's NewType, with a serialization
 * constructor and a shared Empty value.
 */
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.DataTypes.SimpleTypes
{
  public class PftChecksum : NewType<PftChecksum, string>
  {
    public PftChecksum(string value) : base(value)
    {
    }

    public PftChecksum(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
    }

    /// <summary>
    /// Empty holds the empty string, which passes because the predicate always returns true.
    /// </summary>
    public static readonly PftChecksum Empty  = LanguageExt.NewType<PftChecksum, string, LanguageExt.ClassInstances.Pred.True<string>, LanguageExt.ClassInstances.OrdDefault<string>>.New(string.Empty);
  }
}
