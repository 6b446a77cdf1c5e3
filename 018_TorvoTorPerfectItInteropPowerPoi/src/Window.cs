/*
 * Defines three int wrappers, PpWindowState, PpArrangeStyle and PpViewType, all built the same
 * way. An int converts in implicitly through a private constructor and converts back out
 * implicitly. Equality and hashing depend only on that int. The named constants are plain static
 * readonly ints; they become instances only through the conversion, and every conversion allocates
 * a new object.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    public class PpWindowState : System.IEquatable<PpWindowState>
    {
        private readonly int value;

        public static implicit operator int(PpWindowState v)
        {
            // Reading value with no check means a null argument throws NullReferenceException.
            return v.value;
        }

        public static implicit operator PpWindowState(int v)
        {
            return new PpWindowState(v);
        }

        public static bool operator ==(PpWindowState x, PpWindowState y)
        {
            // Comparing with y cast to object picks the built-in reference equality, so this line
            // never calls the operator again. The same instance, or two nulls, ends here with
            // true.
            if (x == ((object)y))
                return true;
            if ((object)x == null)
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(PpWindowState x, PpWindowState y)
        {
            return !(x == y);
        }

        public virtual bool Equals(PpWindowState other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // `as` does not run the implicit int conversion, so an object holding a boxed 3
                // yields null here and the method returns false.
                var other = (obj as PpWindowState);
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Equal values always give equal hashes, for example 3 for every instance holding 3.
            return this.value;
        }

        /// <summary>
        /// Takes any int with no check, including values such as 0 or 4 that no constant below
        /// uses.
        /// </summary>
        private PpWindowState(int v) { this.value = v; }
        public static readonly int ppWindowNormal = 1;
        public static readonly int ppWindowMinimized = 2;
        public static readonly int ppWindowMaximized = 3;
    }

    /// <summary>
    /// Same wrapper pattern as PpWindowState, with only two listed constants.
    /// </summary>
    public class PpArrangeStyle : System.IEquatable<PpArrangeStyle>
    {
        private readonly int value;

        public static implicit operator int(PpArrangeStyle v)
        {
            return v.value;
        }

        public static implicit operator PpArrangeStyle(int v)
        {
            // Each call allocates a new instance. Two styles converted from 1 are separate
            // objects, and only == or Equals, not a reference check, treats them as equal.
            return new PpArrangeStyle(v);
        }

        public static bool operator ==(PpArrangeStyle x, PpArrangeStyle y)
        {
            if (x == ((object)y))
                return true;
            if ((object)x == null)
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(PpArrangeStyle x, PpArrangeStyle y)
        {
            return !(x == y);
        }

        public virtual bool Equals(PpArrangeStyle other)
        {
            // A null other gives false; otherwise the two stored ints decide.
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                var other = (obj as PpArrangeStyle);
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return this.value;
        }

        private PpArrangeStyle(int v) { this.value = v; }
        public static readonly int ppArrangeTiled = 1;
        public static readonly int ppArrangeCascade = 2;
    }

    /// <summary>
    /// Same wrapper pattern again, over twelve constants numbered 1 to 12 without gaps.
    /// </summary>
    public class PpViewType : System.IEquatable<PpViewType>
    {
        private readonly int value;

        public static implicit operator int(PpViewType v)
        {
            return v.value;
        }

        public static implicit operator PpViewType(int v)
        {
            return new PpViewType(v);
        }

        public static bool operator ==(PpViewType x, PpViewType y)
        {
            if (x == ((object)y))
                return true;
            // A null x with a non-null y gives false. A non-null x with a null y reaches Equals,
            // which also gives false.
            if ((object)x == null)
                return false;
            return x.Equals(y);
        }

        public static bool operator !=(PpViewType x, PpViewType y)
        {
            return !(x == y);
        }

        public virtual bool Equals(PpViewType other)
        {
            if ((object)other != null)
                return this.value.Equals(other.value);
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // Objects of any other type, including a boxed int, become null here, so the
                // result is false.
                var other = (obj as PpViewType);
                if ((object)other != null)
                    return Equals(other);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The stored int is the hash, for example 9 for an instance converted from
            // ppViewNormal.
            return this.value;
        }

        /// <summary>
        /// Accepts 0 or 13, outside the listed 1 to 12, without complaint.
        /// </summary>
        private PpViewType(int v) { this.value = v; }
        public static readonly int ppViewSlide = 1;
        public static readonly int ppViewSlideMaster = 2;
        public static readonly int ppViewNotesPage = 3;
        public static readonly int ppViewHandoutMaster = 4;
        public static readonly int ppViewNotesMaster = 5;
        public static readonly int ppViewOutline = 6;
        public static readonly int ppViewSlideSorter = 7;
        public static readonly int ppViewTitleMaster = 8;
        public static readonly int ppViewNormal = 9;
        public static readonly int ppViewPrintPreview = 10;
        public static readonly int ppViewThumbnails = 11;
        public static readonly int ppViewMasterThumbnails = 12;
    }
}
