/*
 * Treats two floats as equal when they differ by less than 0.0001, absorbing rounding error.
 */
namespace TorvoTor.PerfectIt.Core.Helpers
{
    using System;

    public static class FloatingPointHelpers
    {
        private static readonly float Tolerance = 0.0001f;

        public static bool AreEqual(float a, float b)
        {
            return Math.Abs(a - b) < Tolerance;
        }
    }
}
