/*
 * Point is an immutable pair of float coordinates with value equality and ordering, and it is not
 * one of the text-block subtypes, so it has no Tag or Match. Equals and GetHashCode both use X
 * then Y. CompareTo orders by X first and uses Y only to break ties. Binary serialization stores
 * each coordinate under its own key. With and the x/y lenses produce modified copies instead of
 * changing the instance.
 */
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.TypeClasses;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;
using static LanguageExt.TypeClass;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// Represents an X and Y position on a page.
    /// </summary>
    [Serializable]
    [NoChecksumHashAttribute]
    public sealed class Point : IEquatable<Point>, IComparable<Point>, IComparable
    {
        /// <summary>
        /// Readonly, so a Point never changes after construction.
        /// </summary>
        public readonly float X;
        public readonly float Y;
        public Point(float X, float Y)
        {
            this.X = X;
            this.Y = Y;
        }        
        /// <summary>
        /// Deserialization Ctor
        /// </summary> 
        Point(SerializationInfo info, StreamingContext context)
        {
            // Keys "X" and "Y" must match those written in GetObjectData.
            this.X = (float)info.GetValue("X", typeof(float));
            this.Y = (float)info.GetValue("Y", typeof(float));
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public static Point New(float X, float Y) =>
            new Point(X, Y);

        /// <summary>
        /// Deconstructor
        /// </summary>
        public void Deconstruct(out float X, out float Y)
        {
            X = this.X;
            Y = this.Y;
        }

        /// <summary>
        /// Add serialization data to the object
        /// </summary>
        /// <param name="info">Serialization info object</param>
        /// <param name="context">Serialization context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Written under the keys the deserialization constructor reads back.
            info.AddValue("X", this.X);
            info.AddValue("Y", this.Y);
        }

        /// <summary>
        /// Both-null or the same reference is equal. Otherwise the comparison falls to Equals,
        /// which checks both coordinates.
        /// </summary>
        public static bool operator ==(Point x, Point y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(Point x, Point y) =>
            !(x == y);

        /// <summary>
        /// A null x is never greater. A non-null x is greater than null, or when it orders after y
        /// by X then Y.
        /// </summary>
        public static bool operator >(Point x, Point y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null is less than any Point. Otherwise the X-then-Y order decides.
        /// </summary>
        public static bool operator <(Point x, Point y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        public static bool operator >=(Point x, Point y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        public static bool operator <=(Point x, Point y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        public bool Equals(Point other)
        {
            if (isnull(other)) return false;
            // Uses default float equality for each coordinate. A mismatch in X returns false
            // without checking Y.
            if (!default(EqDefault<float>).Equals(this.X, other.X)) return false;
            if (!default(EqDefault<float>).Equals(this.Y, other.Y)) return false;
            return true;
        }

        public override bool Equals(object obj) =>
            obj is Point tobj && Equals(tobj);

        /// <summary>
        /// Any non-Point argument, null included, makes this Point compare as greater.
        /// </summary>
        public int CompareTo(object obj) =>
            obj is Point tobj ? CompareTo(tobj) : 1;

        public int CompareTo(Point other)
        {
            if (isnull(other)) return 1;
            // Lexicographic order. (1,5) vs (2,0) returns -1 from X alone. (1,5) vs (1,3) ties on
            // X, falls to Y, and returns 1.
            int cmp = default(OrdDefault<float>).Compare(this.X, other.X);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<float>).Compare(this.Y, other.Y);
            if (cmp != 0) return cmp;
            return 0;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // FNV-style hash: start from the offset basis, then for X and then Y XOR in the
                // coordinate's hash and multiply by the FNV prime. Unchecked lets the
                // multiplication wrap.
                int state = -2128831035;
                state = (default(HashableDefault<float>).GetHashCode(this.X) ^ state) * 16777619;
                state = (default(HashableDefault<float>).GetHashCode(this.Y) ^ state) * 16777619;
                return state;
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder("UNREADABLE_TEXT");
            sb.Append(isnull(this.X) ? "UNREADABLE_TEXT" : string.Format("UNREADABLE_TEXT", this.X));
            sb.Append("UNREADABLE_TEXT");
            sb.Append(isnull(this.Y) ? "UNREADABLE_TEXT" : string.Format("UNREADABLE_TEXT", this.Y));
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Each parameter is nullable, so an omitted coordinate keeps its value. With(Y: 2) on
        /// (1,5) gives (1,2).
        /// </summary>
        public Point With(float? X = null, float? Y = null) =>
            new Point(X ?? this.X, Y ?? this.Y);

        public static Lens<Point, float> x =>
            Lenses.x;

        public static Lens<Point, float> y =>
            Lenses.y;

        static class Lenses
        {
            /// <summary>
            /// The lens reads X, and sets it by building a new Point through With, leaving Y
            /// unchanged.
            /// </summary>
            public static readonly Lens<Point, float> x =
                Lens<Point, float>.New(
                    p => p.X,
                    v => p => p.With(X: v));

            /// <summary>
            /// Same pattern for Y: the setter copies X through With(Y: v).
            /// </summary>
            public static readonly Lens<Point, float> y =
                Lens<Point, float>.New(
                    p => p.Y,
                    v => p => p.With(Y: v));
        }
    };    
}
