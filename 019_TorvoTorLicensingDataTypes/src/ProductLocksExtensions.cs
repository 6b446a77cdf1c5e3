/*
 * Builds the ProductLocks flag set from eight booleans, packs it into one character and reads it
 * back, lists its set flags by name, and tests whether one set is covered by another.
 */
using System;
using TorvoTor.Utilities;

namespace TorvoTor.Licensing.DataTypes
{
    public static class ProductLocksExtensions
    {
        public static ProductLocks CreateProductLock(
            bool powerpoint,
            bool formatIt,
            bool product3,
            bool product4,
            bool product5,
            bool product6,
            bool product7,
            bool product8)
        {
            // Each parameter sets one bit, 1 to 128 in order: powerpoint and product3 give 1 + 4 =
            // 5.
            return (ProductLocks)((powerpoint ? 1 : 0) +
                   (formatIt ? 2 : 0) +
                   (product3 ? 4 : 0) +
                   (product4 ? 8 : 0) +
                   (product5 ? 16 : 0) +
                   (product6 ? 32 : 0) +
                   (product7 ? 64 : 0) +
                   (product8 ? 128 : 0));
        }

        public static string ToChars(this ProductLocks input)
        {
            // The character's code is the enum's integer value, and FromChars reverses it.
            return ((char)(int)input).ToString();
        }

        public static ProductLocks FromChars(string input)
        {
            // Only the first character is read, and null or empty text yields None.
            if (!string.IsNullOrEmpty(input))
            {
                return FromChars(input[0]);
            }

            return ProductLocks.None;
        }

        public static ProductLocks FromChars(char input)
        {
            return (ProductLocks)input;
        }

        public static string ToDisplayString(this ProductLocks input)
        {
            string x =
                   (input.HasFlag(ProductLocks.PowerPoint) ? "PowerPoint, " : string.Empty) +
                   (input.HasFlag(ProductLocks.FormatIt) ? "FormatIt, " : string.Empty) +
                   (input.HasFlag(ProductLocks.Autofix) ? "Autofix, " : string.Empty) +
                   (input.HasFlag(ProductLocks.Product4) ? "Product4, " : string.Empty) +
                   (input.HasFlag(ProductLocks.Product5) ? "Product5, " : string.Empty) +
                   (input.HasFlag(ProductLocks.Product6) ? "Product6, " : string.Empty) +
                   (input.HasFlag(ProductLocks.Product7) ? "Product7, " : string.Empty) +
                   (input.HasFlag(ProductLocks.Product8) ? "Product8, " : string.Empty);

            // Drops the separator after the last name. With no flag set the text is empty, so None
            // is returned.
            x = x.TrimEnd(',', ' ');

            return !string.IsNullOrEmpty(x) ? x : "None";
        }

        public static bool IsUnlockedBy(this ProductLocks value, ProductLocks unlock)
        {
            // True when every bit of value is also in unlock: value 5 with unlock 1 gives 1 != 5,
            // so false. None is unlocked by anything.
            return (value & unlock) == value;
        }

        public static ProductLocks SkeletonKey()
        {
            // All bits are set, so IsUnlockedBy with this as unlock is true for every value.
            return (ProductLocks)(-1);
        }
    }
}
