using LanguageExt;
using LanguageExt.ClassInstances;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;
using static LanguageExt.TypeClass;
using System.Diagnostics.Contracts;

namespace TorvoTor.PerfectIt.DataTypes.Documents.ParagraphTypes
{
    [Serializable]
    public sealed class Title : _TableCellTypeBase, IEquatable<Title>, IComparable<Title>, IComparable
    {
        public readonly TextStyle Style;

        public Title(TextStyle Style)
        {
            this.Style = Style;
        }

        /// <summary>
        /// Serialization constructor; reads the same "Style" key that GetObjectData writes.
        /// </summary>
        private Title(SerializationInfo info, StreamingContext context)
        {
            Style = (TextStyle)info.GetValue("Style", typeof(TextStyle));
        }

        /// <summary>
        /// Tag fixes where Title sorts among other cell types when they are compared.
        /// </summary>
        public override int Tag => 7;

        public static Title New(TextStyle Style) =>
            new Title(Style);

        [Pure]
        public void Deconstruct(out TextStyle Style)
        {
            Style = this.Style;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Style", Style);
        }

        /// <summary>
        /// Two nulls are equal; a null left with a non-null right is unequal without calling
        /// Equals.
        /// </summary>
        public static bool operator == (Title x, Title y) => 
            !ReferenceEquals(x, y)
                ? (x?.Equals(y) ?? false)
                : true;

        public static bool operator != (Title x, Title y) =>
            !(x == y);

        /// <summary>
        /// Null is never greater, so a null left side gives false without calling CompareTo.
        /// </summary>
        public static bool operator >(Title x, Title y) =>
            !ReferenceEquals(x, y) &&
            !ReferenceEquals(x, null) &&
            x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts lowest: a null left is less than any non-null right, and two nulls are never
        /// less than each other.
        /// </summary>
        public static bool operator <(Title x, Title y) =>
            !ReferenceEquals(x, y) &&
            (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        public static bool operator >= (Title x, Title y) =>
            ReferenceEquals(x, y) ||
            (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);

        public static bool operator <= (Title x, Title y) =>
            ReferenceEquals(x, y) ||
            (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Equality test
        /// </summary>
        /// <returns>True if items are equal</returns>
        [Pure]
        public bool Equals(Title other)
        {
            if (isnull<Title>(other)) return false;
            var EqStyle = default(EqDefault<TextStyle>);
            if (!EqStyle.Equals(Style, other.Style)) return false;
            return true;
        }

        /// <summary>
        /// Equality test
        /// </summary>
        /// <returns>True if items are equal</returns>
        [Pure]
        public override bool Equals(object obj)
        {
            var res = obj as Title;
            return (object)res != null && Equals(res);
        }

        /// <summary>
        /// Equality test
        /// </summary>
        /// <returns>True if items are equal</returns>
        [Pure]
        public override bool Equals(TableCellType obj)
        {
            var res = obj as Title;
            return (object)res != null && Equals(res);
        }

        /// <summary>
        /// Order test
        /// </summary>
        /// <param name="obj">Other</param>
        /// <returns>1 if the other item is not a table cell type, otherwise the result of
        /// comparing as table cell types.</returns>
        [Pure]
        public override int CompareTo(object obj)
        {
            var n = obj as TableCellType;
            // Anything that is not a TableCellType, including null, sorts below this instance.
            if ((object)n == null) return 1;
            return CompareTo(n);
        }

        /// <summary>
        /// Order test
        /// </summary>
        /// <param name="obj">Other</param>
        /// <returns>1 if left is greater.  0 if equal.  -1 if right is greater</returns>
        [Pure]
        public override int CompareTo(TableCellType obj)
        {
            var res = obj as Title;
            // A non-Title cell type is ordered by Tag alone, so different cell kinds sort by kind
            // before any field is looked at; a null argument sorts below this instance.
            return !ReferenceEquals(res, null) ? CompareTo(res) : obj != null ? Tag.CompareTo(obj.Tag) : 1;
        }

        /// <summary>
        /// Order test
        /// </summary>
        /// <param name="other">Other item to compare to</param>
        /// <returns>1 if left is greater.  0 if equal.  -1 if right is greater</returns>
        [Pure]
        public int CompareTo(Title other)
        {
            // A null other sorts below this instance, matching CompareTo(TableCellType).
            if (isnull<Title>(other)) return 1;
            int c = 0;
            var OrdStyle = default(OrdDefault<TextStyle>);
            c = OrdStyle.Compare(Style, other.Style);
            if (c != 0) return c;
            return 0;
        }

        /// <summary>
        /// Get hash code
        /// </summary>
        /// <returns>Hash code</returns>
        [Pure]
        public override int GetHashCode()
        {
            unchecked
            {
                // FNV-1a style mixing: the offset basis is XOR-ed with the style hash, then
                // multiplied by the FNV prime, so equal styles always give equal hashes, as Equals
                // requires.
                int hash = -2128831035;
                var EqStyle = default(EqDefault<TextStyle>);
                hash = (EqStyle.GetHashCode(Style) ^ hash) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// Show
        /// </summary>
        /// <returns>String representation of item</returns>
        [Pure]
        public override string ToString()
        {
            var sb = new StringBuilder("Title(");
            // The static lens property is in scope here as "style", so this prints the lens rather
            // than the Style field; the null branch only applies if the lens is not yet
            // initialised.
            sb.Append(isnull(style) ? "no-lens" : $"{style}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Constructor helper
        /// </summary>
        [Pure]
        public Title With(
            TextStyle? Style = null
            )
        {
            return new Title(
                Style.HasValue ? Style.GetValueOrDefault() : this.Style
            );
        }

        private static readonly Lens<Title, TextStyle> styleLens =
                Lens<Title, TextStyle>.New(a => a.Style, b => x => x.With(Style: b));

        /// <summary>
        /// Lens to TextStyle
        /// </summary>
        [Pure]
        public static Lens<Title, TextStyle> style =>
                styleLens;
    }
}
