/*
 * Wraps an int in a reference type whose equality and hashing rest only on that int, with implicit
 * conversions in both directions. For example, PpSlideLayout a = 12 and PpSlideLayout b =
 * PpSlideLayout.ppLayoutBlank are two separate instances. Yet a == b is true, because the
 * reference check fails and Equals then compares 12 with 12.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    public class PpSlideLayout : System.IEquatable<PpSlideLayout>
    {
        private readonly int value;

        public static implicit operator int(PpSlideLayout v)
        {
            // A null argument throws NullReferenceException, since value is read without a check.
            return v.value;
        }

        public static implicit operator PpSlideLayout(int v)
        {
            return new PpSlideLayout(v);
        }

        public static bool operator ==(PpSlideLayout x, PpSlideLayout y)
        {
            if (x == ((object)y))
                return true;
            // When x is null and y is not, the result is false. When y is null and x is not,
            // Equals below returns false.
            if ((object)x == null)
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(PpSlideLayout x, PpSlideLayout y)
        {
            return !(x == y);
        }

        public virtual bool Equals(PpSlideLayout other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // `as` applies no user-defined conversion. An int boxed in an object variable
                // therefore yields null here, and Equals returns false even when the numbers
                // match.
                var other = (obj as PpSlideLayout);
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Returning the value keeps the hash in step with Equals: every instance holding 12
            // hashes to 12.
            return this.value;
        }

        /// <summary>
        /// No range check: any int, including 0 or 99, which none of the fields below use, becomes
        /// an instance.
        /// </summary>
        private PpSlideLayout(int v) { this.value = v; }
        /// <summary>
        /// This is the only negative value; the rest run 1 to 36 with no gaps.
        /// </summary>
        public static readonly int ppLayoutMixed = -2;
        public static readonly int ppLayoutTitle = 1;
        public static readonly int ppLayoutText = 2;
        public static readonly int ppLayoutTwoColumnText = 3;
        public static readonly int ppLayoutTable = 4;
        public static readonly int ppLayoutTextAndChart = 5;
        public static readonly int ppLayoutChartAndText = 6;
        public static readonly int ppLayoutOrgchart = 7;
        public static readonly int ppLayoutChart = 8;
        public static readonly int ppLayoutTextAndClipart = 9;
        public static readonly int ppLayoutClipartAndText = 10;
        public static readonly int ppLayoutTitleOnly = 11;
        public static readonly int ppLayoutBlank = 12;
        public static readonly int ppLayoutTextAndObject = 13;
        public static readonly int ppLayoutObjectAndText = 14;
        public static readonly int ppLayoutLargeObject = 15;
        public static readonly int ppLayoutObject = 16;
        public static readonly int ppLayoutTextAndMediaClip = 17;
        public static readonly int ppLayoutMediaClipAndText = 18;
        public static readonly int ppLayoutObjectOverText = 19;
        public static readonly int ppLayoutTextOverObject = 20;
        public static readonly int ppLayoutTextAndTwoObjects = 21;
        public static readonly int ppLayoutTwoObjectsAndText = 22;
        public static readonly int ppLayoutTwoObjectsOverText = 23;
        public static readonly int ppLayoutFourObjects = 24;
        public static readonly int ppLayoutVerticalText = 25;
        public static readonly int ppLayoutClipArtAndVerticalText = 26;
        public static readonly int ppLayoutVerticalTitleAndText = 27;
        public static readonly int ppLayoutVerticalTitleAndTextOverChart = 28;
        public static readonly int ppLayoutTwoObjects = 29;
        public static readonly int ppLayoutObjectAndTwoObjects = 30;
        public static readonly int ppLayoutTwoObjectsAndObject = 31;
        public static readonly int ppLayoutCustom = 32;
        public static readonly int ppLayoutSectionHeader = 33;
        public static readonly int ppLayoutComparison = 34;
        public static readonly int ppLayoutContentWithCaption = 35;
        public static readonly int ppLayoutPictureWithCaption = 36;
    }
}
