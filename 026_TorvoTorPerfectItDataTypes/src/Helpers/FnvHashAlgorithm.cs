/*
 * Turns built-in values into bytes and mixes each byte into an integer state with an FNV-style
 * xor-and-multiply step. Zero or empty values produce no bytes and leave the state as it is. Null
 * multiplies the state once by the prime, and any other type throws. Each byte is mixed against
 * the same incoming state and the results summed, so byte order does not affect the result.
 */
using System;
using System.Text;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
  public static class FnvHashAlgorithm
  {
    #region Class Fields + Properties

    /// <summary>
    /// The standard 32-bit FNV offset basis, reinterpreted as a signed int by the unchecked cast.
    /// </summary>
    public static readonly int FnvOffsetBasis = unchecked((int)0x811C9DC5);

    #endregion
    #region Class Methods

    public static int Calculate(object field, int state)
    {
      byte[] bytes;
      switch (field)
      {
        case bool castValue:
          // false gives no bytes and so leaves the state unchanged, like every zero case below.
          bytes = castValue ? BitConverter.GetBytes(true) : new byte[0];
          break;
        case byte castValue:
          bytes = castValue == 0 ? new byte[0] : BitConverter.GetBytes(castValue);
          break;
        case sbyte castValue:
          bytes = castValue == 0 ? new byte[0] : BitConverter.GetBytes(castValue);
          break;
        case char castValue:
          bytes = castValue == 0 ? new byte[0] : BitConverter.GetBytes(castValue);
          break;
        case decimal castValue:
          bytes = castValue == 0m ? new byte[0] : BitConverterExt.GetBytes(castValue);
          break;
        case double castValue:
          // Only ±0 falls below double.Epsilon, so only exact zeros are skipped; NaN still
          // produces bytes.
          bytes = Math.Abs(castValue) < double.Epsilon ? new byte[0] : BitConverter.GetBytes(castValue);
          break;
        case float castValue:
          bytes = Math.Abs(castValue) < float.Epsilon ? new byte[0] : BitConverter.GetBytes(castValue);
          break;
        case int castValue:
          bytes = castValue == 0 ? new byte[0] : BitConverter.GetBytes(castValue);
          break;
        case ushort castValue:
          bytes = castValue == 0u ? new byte[0] : BitConverter.GetBytes(castValue);
          break;
        case ulong castValue:
          bytes = castValue == 0ul ? new byte[0] : BitConverter.GetBytes(castValue);
          break;
        case long castValue:
          bytes = castValue == 0L ? new byte[0] : BitConverter.GetBytes(castValue);
          break;
        case short castValue:
          bytes = castValue == 0 ? new byte[0] : BitConverter.GetBytes(castValue);
          break;
        case uint castValue:
          bytes = castValue == 0u ? new byte[0] : BitConverter.GetBytes(castValue);
          break;
        case string castValue:
          bytes = string.IsNullOrEmpty(castValue) ? new byte[0] : FnvHashAlgorithm.GetBytes(castValue);
          break;
        case Guid castValue:
          bytes = castValue == Guid.Empty ? new byte[0] : castValue.ToByteArray();
          break;
        case DateTime castValue:
          // DateTime has no zero case; its Ticks are always hashed.
          bytes = BitConverter.GetBytes(castValue.Ticks);
          break;
        default:
          if (field == null)
          {
            return FnvHashAlgorithm.Calculate(state);
          }

          throw new InvalidOperationException($"Unable to calculate '{field.GetType().Name}'. Unknown built-in type.");
      }

      return FnvHashAlgorithm.Calculate(bytes, state);
    }

    /// <summary>
    /// Hashes null as value 0, giving (0 ^ state) * prime, so null differs from a zero value, which
    /// returns state unchanged.
    /// </summary>
    private static int Calculate(int state)
    {
      return FnvHashAlgorithm.Calculate(0, state);
    }

    private static int Calculate(byte[] bytes, int state)
    {
      var hash = state;
      // With state 0 and the little-endian bytes of int 1, {1,0,0,0}, the sum is 16777619 + 0 + 0
      // + 0 = 16777619; empty bytes return state.
      for (var i = 0; i < bytes.Length; i++)
      {
        // bytes[i] widens to int, so this binds to the xor-multiply overload rather than the
        // object one.
        hash += FnvHashAlgorithm.Calculate(bytes[i], state);
      }

      return hash;
    }

    private static int Calculate(int value, int state)
    {
      return (value ^ state) * 16777619 /* FNV prime */;
    }

    /// <summary>
    /// Sums the character codes into one int and returns its four bytes, so "ab" and "ba" (97 + 98
    /// = 195) give the same bytes.
    /// </summary>
    private static byte[] GetBytes(string value)
    {
      if (string.IsNullOrEmpty(value))
      {
        return new byte[0];
      }

      var total = 0;
      for (int index = 0; index < value.Length; index++)
      {
        total += Convert.ToInt32(value[index]);
      }

      return BitConverter.GetBytes(total);
    }
    
    #endregion
  }
}
