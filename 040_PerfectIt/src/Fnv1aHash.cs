using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Helpers;

/// <summary>
/// 32-bit FNV-1a over UTF-16 code units, not bytes, so results differ from byte-based FNV-1a for
/// non-ASCII text.
/// </summary>
internal sealed class Fnv1aHash
{
    #region Static Methods

    /// <summary>
    /// Computes the FNV-1a hash of a string.
    /// </summary>
    /// <param name="r">The string to hash.</param> 
    /// <returns>
    /// The hash, or 0 for a null string.
    /// </returns>
    internal static uint ComputeHash(string r)
    {
        uint result = 0;
        if (r != null)
        {
            // FNV offset basis; an empty string returns this value, unlike null which returns 0.
            result = 2166136261;
            for (int i = 0; i < r.Length; i++)
            {
                // XOR before multiply is the 1a order; the multiply wraps modulo 2^32 in the
                // default unchecked context.
                result = (r[i] ^ result) * 16777619;
            }
        }
        return result;
    }

    #endregion
}
