/*
 * Turns a decimal into its 16 raw bytes by taking, in order, the four 32-bit parts returned by
 * decimal.GetBits.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    public static class BitConverterExt
    {
        public static byte[] GetBytes(decimal dec)
        {
            var intVals = decimal.GetBits(dec);
            List<byte> bytes = new List<byte>();
            foreach(var i in intVals)
            {
                // Each int adds four bytes in the machine's byte order.
                bytes.AddRange(BitConverter.GetBytes(i));
            }

            return bytes.ToArray();
        }
    }
}
