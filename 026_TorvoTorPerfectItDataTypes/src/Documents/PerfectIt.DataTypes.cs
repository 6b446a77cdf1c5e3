/*
 * Defines five field-less paragraph kinds: Blank, Bullet, ConfirmedParagraph, EquationOrAddress
 * and Figure. Each is a sealed subclass of _ParagraphTypeBase that differs from the others only in
 * its name, its ToString text and its Tag number (1, 4, 8, 12 and 13). Because an instance holds
 * no state, every non-null instance of one kind equals every other, hashes to 0 and compares as 0
 * with it. Comparisons against a different ParagraphType fall back to Tag values, so a mixed
 * collection sorts in Tag order, Blank first and Figure last. Null ranks below any instance, both
 * in CompareTo and in the ordering operators, and serialization writes and reads nothing.
 */
using System;
using System.Runtime.Serialization;

/****************/
/* Blank.cs */

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    /// <summary>
    /// Carries no fields, so every instance stands for the same paragraph kind and the Serializable
    /// attribute has nothing to persist.
    /// </summary>
    [Serializable]
    public sealed class Blank : _ParagraphTypeBase, IEquatable<Blank>, IComparable<Blank>, IComparable
    {

        public Blank()
        {
        }

        #region Serialization support

        /// <summary>
        /// Deserialization constructor that ignores info and context and chains to the
        /// parameterless constructor, matching GetObjectData, which stores nothing.
        /// </summary>
        private Blank(SerializationInfo info, StreamingContext context)
        : this()
        {
        }

        #endregion

        /// <summary>
        /// Blank type.
        /// </summary>
        public override int Tag => 1; 

        /// <summary>
        /// Each call yields a distinct object, but all of them compare equal to one another.
        /// </summary>
        public static Blank New()
        {
            return new Blank();
        }

        /// <summary>
        /// Deconstruct a <see cref="Blank"/>.
        /// </summary>
        public void Deconstruct()
        {
        }

        /// <summary>
        /// Adds no entries to info because the type has no state; the private constructor reads
        /// none back, so the two stay in step.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Accepts only a Blank; null or any other object gives false before the typed Equals is
        /// reached.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is Blank o && Equals(o);

        /// <summary>
        /// Same check for a caller holding a ParagraphType, so a Blank never equals a Bullet even
        /// though neither carries data.
        /// </summary>
        public override bool Equals(ParagraphType obj) =>
            obj is Blank o && Equals(o);

        /// <summary>
        /// Returns 1 for null so null ranks below any Blank, and 0 otherwise because instances have
        /// nothing to tell them apart.
        /// </summary>
        public int CompareTo(Blank other) =>
            other == null
                ? 1
                : 0;

        /// <summary>
        /// Null or a non-ParagraphType argument fails the pattern and yields 1, placing this
        /// instance after it; a ParagraphType goes on to the overload below.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is ParagraphType rhs
                ? CompareTo(rhs)
                : 1;
            
        /// <summary>
        /// Same kind compares as 0 via the typed overload; another kind compares by Tag, e.g. Blank
        /// against Figure is 1.CompareTo(13), negative, so Blank sorts first.
        /// </summary>
        public override int CompareTo(ParagraphType obj) =>
            obj is Blank rhs
                ? CompareTo(rhs)
                : (obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag));

        /// <summary>
        /// A constant hash is consistent with Equals, which treats every non-null Blank as equal,
        /// so a hashed set holds at most one Blank.
        /// </summary>
        public override int GetHashCode() =>
            0;

        /// <summary>
        /// Return a string representation of this object
        /// </summary>
        public override string ToString() =>
            "Blank";

        /// <summary>
        /// Only null is unequal; the receiver is non-null whenever this runs, so any two instances
        /// are equal.
        /// </summary>
        public bool Equals(Blank other) =>
            !(other is null);

        // Operators
            
        public static bool operator ==(Blank x, Blank y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        /// <summary>
        /// Defined through ==, so two distinct Blank objects are not unequal, while null != Blank
        /// is true.
        /// </summary>
        public static bool operator !=(Blank x, Blank y) =>
            !(x == y);

        /// <summary>
        /// True only when x is non-null and y is null, since CompareTo returns 1 only for a null
        /// argument.
        /// </summary>
        public static bool operator >(Blank x, Blank y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// True only when x is null and y is not; ReferenceEquals catches two nulls first, and
        /// x.CompareTo never returns a negative value for a Blank.
        /// </summary>
        public static bool operator <(Blank x, Blank y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        /// <summary>
        /// True whenever x is non-null, since CompareTo returns 0 or 1; a null x passes only
        /// against another null.
        /// </summary>
        public static bool operator >=(Blank x, Blank y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);

        /// <summary>
        /// False only when x is non-null and y is null; with a null x, ReferenceEquals or the
        /// middle test succeeds before x.CompareTo is called.
        /// </summary>
        public static bool operator <=(Blank x, Blank y) =>
            ReferenceEquals(x, y) || (x is null && !(y is null)) || x.CompareTo(y) <= 0;

        /// <summary>
        /// Takes no parameters because there is nothing to change, and returns a fresh instance
        /// equal to this one.
        /// </summary>
        public Blank With() =>
            new Blank();
    }
}

/****************/
/* Bullet.cs */

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    /// <summary>
    /// Same structure as Blank but with Tag 4, so it sorts after Blank (1) and before
    /// ConfirmedParagraph (8).
    /// </summary>
    [Serializable]
    public sealed class Bullet : _ParagraphTypeBase, IEquatable<Bullet>, IComparable<Bullet>, IComparable
    {

        public Bullet()
        {
        }

        #region Serialization support

        private Bullet(SerializationInfo info, StreamingContext context)
        : this()
        {
        }

        #endregion

        /// <summary>
        /// Bullet type.
        /// </summary>
        public override int Tag => 4; 

        public static Bullet New()
        {
            return new Bullet();
        }

        /// <summary>
        /// Deconstruct a <see cref="Bullet"/>.
        /// </summary>
        public void Deconstruct()
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public override bool Equals(object obj) =>
            obj is Bullet o && Equals(o);

        public override bool Equals(ParagraphType obj) =>
            obj is Bullet o && Equals(o);

        public int CompareTo(Bullet other) =>
            other == null
                ? 1
                : 0;

        public override int CompareTo(object obj) =>
            obj is ParagraphType rhs
                ? CompareTo(rhs)
                : 1;
            
        /// <summary>
        /// Against a Blank this yields 4.CompareTo(1), a positive value; against another Bullet it
        /// yields 0.
        /// </summary>
        public override int CompareTo(ParagraphType obj) =>
            obj is Bullet rhs
                ? CompareTo(rhs)
                : (obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag));

        public override int GetHashCode() =>
            0;

        /// <summary>
        /// Return a string representation of this object
        /// </summary>
        public override string ToString() =>
            "Bullet";

        /// <summary>
        /// Any two non-null Bullet instances are equal, matching the constant hash of 0.
        /// </summary>
        public bool Equals(Bullet other) =>
            !(other is null);

        // Operators
            
        public static bool operator ==(Bullet x, Bullet y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(Bullet x, Bullet y) =>
            !(x == y);

        public static bool operator >(Bullet x, Bullet y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// True only for a null x with a non-null y, since CompareTo between Bullets is never
        /// negative.
        /// </summary>
        public static bool operator <(Bullet x, Bullet y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        public static bool operator >=(Bullet x, Bullet y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);

        public static bool operator <=(Bullet x, Bullet y) =>
            ReferenceEquals(x, y) || (x is null && !(y is null)) || x.CompareTo(y) <= 0;

        public Bullet With() =>
            new Bullet();
    }
}

/****************/
/* ConfirmedParagraph.cs */

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    /// <summary>
    /// Same structure with Tag 8, placing it between Bullet (4) and EquationOrAddress (12) in mixed
    /// sorts.
    /// </summary>
    [Serializable]
    public sealed class ConfirmedParagraph : _ParagraphTypeBase, IEquatable<ConfirmedParagraph>, IComparable<ConfirmedParagraph>, IComparable
    {

        public ConfirmedParagraph()
        {
        }

        #region Serialization support

        /// <summary>
        /// Reads nothing from info, mirroring GetObjectData, which writes nothing.
        /// </summary>
        private ConfirmedParagraph(SerializationInfo info, StreamingContext context)
        : this()
        {
        }

        #endregion

        /// <summary>
        /// ConfirmedParagraph type.
        /// </summary>
        public override int Tag => 8; 

        public static ConfirmedParagraph New()
        {
            return new ConfirmedParagraph();
        }

        /// <summary>
        /// Deconstruct a <see cref="ConfirmedParagraph"/>.
        /// </summary>
        public void Deconstruct()
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public override bool Equals(object obj) =>
            obj is ConfirmedParagraph o && Equals(o);

        public override bool Equals(ParagraphType obj) =>
            obj is ConfirmedParagraph o && Equals(o);

        public int CompareTo(ConfirmedParagraph other) =>
            other == null
                ? 1
                : 0;

        public override int CompareTo(object obj) =>
            obj is ParagraphType rhs
                ? CompareTo(rhs)
                : 1;
            
        /// <summary>
        /// Against an EquationOrAddress this yields 8.CompareTo(12), negative, so
        /// ConfirmedParagraph sorts first.
        /// </summary>
        public override int CompareTo(ParagraphType obj) =>
            obj is ConfirmedParagraph rhs
                ? CompareTo(rhs)
                : (obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag));

        public override int GetHashCode() =>
            0;

        /// <summary>
        /// Return a string representation of this object
        /// </summary>
        public override string ToString() =>
            "ConfirmedParagraph";

        public bool Equals(ConfirmedParagraph other) =>
            !(other is null);

        // Operators
            
        public static bool operator ==(ConfirmedParagraph x, ConfirmedParagraph y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(ConfirmedParagraph x, ConfirmedParagraph y) =>
            !(x == y);

        public static bool operator >(ConfirmedParagraph x, ConfirmedParagraph y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(ConfirmedParagraph x, ConfirmedParagraph y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        public static bool operator >=(ConfirmedParagraph x, ConfirmedParagraph y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);

        public static bool operator <=(ConfirmedParagraph x, ConfirmedParagraph y) =>
            ReferenceEquals(x, y) || (x is null && !(y is null)) || x.CompareTo(y) <= 0;

        public ConfirmedParagraph With() =>
            new ConfirmedParagraph();
    }
}

/****************/
/* EquationOrAddress.cs */

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    /// <summary>
    /// Same structure with Tag 12, just below Figure (13).
    /// </summary>
    [Serializable]
    public sealed class EquationOrAddress : _ParagraphTypeBase, IEquatable<EquationOrAddress>, IComparable<EquationOrAddress>, IComparable
    {

        public EquationOrAddress()
        {
        }

        #region Serialization support

        private EquationOrAddress(SerializationInfo info, StreamingContext context)
        : this()
        {
        }

        #endregion

        /// <summary>
        /// EquationOrAddress type.
        /// </summary>
        public override int Tag => 12; 

        public static EquationOrAddress New()
        {
            return new EquationOrAddress();
        }

        /// <summary>
        /// Deconstruct a <see cref="EquationOrAddress"/>.
        /// </summary>
        public void Deconstruct()
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// An EquationOrAddress never equals a Figure, even though their Tags are adjacent.
        /// </summary>
        public override bool Equals(object obj) =>
            obj is EquationOrAddress o && Equals(o);

        public override bool Equals(ParagraphType obj) =>
            obj is EquationOrAddress o && Equals(o);

        public int CompareTo(EquationOrAddress other) =>
            other == null
                ? 1
                : 0;

        public override int CompareTo(object obj) =>
            obj is ParagraphType rhs
                ? CompareTo(rhs)
                : 1;
            
        /// <summary>
        /// Against a Figure this yields 12.CompareTo(13), negative; against null it yields 1.
        /// </summary>
        public override int CompareTo(ParagraphType obj) =>
            obj is EquationOrAddress rhs
                ? CompareTo(rhs)
                : (obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag));

        public override int GetHashCode() =>
            0;

        /// <summary>
        /// Return a string representation of this object
        /// </summary>
        public override string ToString() =>
            "EquationOrAddress";

        public bool Equals(EquationOrAddress other) =>
            !(other is null);

        // Operators
            
        public static bool operator ==(EquationOrAddress x, EquationOrAddress y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(EquationOrAddress x, EquationOrAddress y) =>
            !(x == y);

        public static bool operator >(EquationOrAddress x, EquationOrAddress y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(EquationOrAddress x, EquationOrAddress y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        public static bool operator >=(EquationOrAddress x, EquationOrAddress y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);

        public static bool operator <=(EquationOrAddress x, EquationOrAddress y) =>
            ReferenceEquals(x, y) || (x is null && !(y is null)) || x.CompareTo(y) <= 0;

        public EquationOrAddress With() =>
            new EquationOrAddress();
    }
}

/****************/
/* Figure.cs */

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    /// <summary>
    /// Same structure with Tag 13, the highest of the five, so Figure sorts last among non-null
    /// values.
    /// </summary>
    [Serializable]
    public sealed class Figure : _ParagraphTypeBase, IEquatable<Figure>, IComparable<Figure>, IComparable
    {

        public Figure()
        {
        }

        #region Serialization support

        private Figure(SerializationInfo info, StreamingContext context)
        : this()
        {
        }

        #endregion

        /// <summary>
        /// Figure type.
        /// </summary>
        public override int Tag => 13; 

        public static Figure New()
        {
            return new Figure();
        }

        /// <summary>
        /// Deconstruct a <see cref="Figure"/>.
        /// </summary>
        public void Deconstruct()
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public override bool Equals(object obj) =>
            obj is Figure o && Equals(o);

        public override bool Equals(ParagraphType obj) =>
            obj is Figure o && Equals(o);

        public int CompareTo(Figure other) =>
            other == null
                ? 1
                : 0;

        public override int CompareTo(object obj) =>
            obj is ParagraphType rhs
                ? CompareTo(rhs)
                : 1;
            
        /// <summary>
        /// Against a Blank this yields 13.CompareTo(1), positive, placing the Figure after it.
        /// </summary>
        public override int CompareTo(ParagraphType obj) =>
            obj is Figure rhs
                ? CompareTo(rhs)
                : (obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag));

        public override int GetHashCode() =>
            0;

        /// <summary>
        /// Return a string representation of this object
        /// </summary>
        public override string ToString() =>
            "Figure";

        public bool Equals(Figure other) =>
            !(other is null);

        // Operators
            
        public static bool operator ==(Figure x, Figure y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(Figure x, Figure y) =>
            !(x == y);

        public static bool operator >(Figure x, Figure y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(Figure x, Figure y) =>
            !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);

        /// <summary>
        /// True for any non-null x; a null x passes only when y is also null.
        /// </summary>
        public static bool operator >=(Figure x, Figure y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.CompareTo(y) >= 0);

        public static bool operator <=(Figure x, Figure y) =>
            ReferenceEquals(x, y) || (x is null && !(y is null)) || x.CompareTo(y) <= 0;

        /// <summary>
        /// Returns a new Figure equal to this one, since there are no fields to vary.
        /// </summary>
        public Figure With() =>
            new Figure();
    }
}
