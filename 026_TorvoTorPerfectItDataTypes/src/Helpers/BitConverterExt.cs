/*
 * Turns a decimal into 16 bytes by joining the bytes of the four 32-bit parts from
 * decimal.GetBits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    public static class BitConverterExt
	{
		public static byte[] GetBytes(decimal dec)
		{
			Int32[] bits = decimal.GetBits(dec);
			List<byte> bytes = new List<byte>();
			foreach (Int32 i in bits)
			{
				// Bytes follow the machine's endianness.
				bytes.AddRange(BitConverter.GetBytes(i));
			}
			return bytes.ToArray();
		}
	}
}
