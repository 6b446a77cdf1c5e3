#pragma warning disable CS1591

namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes
{
    /// <summary>
    /// Serializable needs the Style value to be serializable as well, or serialization fails at run
    /// time.
    /// </summary>
    [System.Serializable]
    public sealed class NoStyleChange: _CustomStyleReturnStateBase, System.IEquatable<NoStyleChange>, System.IComparable<NoStyleChange>, System.IComparable
    {
        /// <summary>
        /// May be null; equality, hashing and text output all accept a null style.
        /// </summary>
        public readonly TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition Style;

        #region Constructors

        /// <summary>
        /// The style is stored as given, with no null check.
        /// </summary>
        public NoStyleChange(TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition Style)
        {
            this.Style = Style;
        }

        /// <summary>
        /// Used by the binary serializer on read; the key must match the one written in
        /// GetObjectData.
        /// </summary>
        NoStyleChange(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext _ ) :
            this(
                    Style                              : (TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition)info.GetValue("Style", typeof(TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition))
                )
        { }

        #endregion

        #region Methods

        /// <summary>
        /// Case tag
        /// </summary>
        public override int Tag => 1;

        /// <summary>
        /// Does matching with first-class functions.  Without type-classes the pattern must be used with care (comparison to OO casting).
        /// However, this is useful when constructing parts of your library that need pattern matches of this nature.  For example when creating
        /// parser combinators or data-type serialisers.
        /// </summary>
        public override RETURN Match<RETURN>(System.Func<NoStyleChange, RETURN> NoStyleChange, System.Func<ExistingCustomStyle, RETURN> ExistingCustomStyle, System.Func<NewCustomStyle, RETURN> NewCustomStyle) =>
            NoStyleChange(this);

        /// <summary>
        /// Construct the record.
        /// </summary>
        public static NoStyleChange New(TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition Style) =>
            new NoStyleChange(Style);

        public void Deconstruct(out TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition Style) =>
            Style = this.Style;

        /// <summary>
        /// Writes the style under the key the deserializing constructor reads back.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) =>
            info.AddValue("Style", (object)this.Style);

        /// <summary>
        /// Equality operator for NoStyleChange
        /// </summary>
        public static bool operator == (NoStyleChange x, NoStyleChange y) => 
            ReferenceEquals(x, y) ? true : (x is null) ? false : x.Equals(y);

        /// <summary>
        /// Inequality operator for NoStyleChange
        /// </summary>
        public static bool operator != (NoStyleChange x, NoStyleChange y) => 
            !(x == y);

        /// <summary>
        /// Expression-based greater-than operator for NoStyleChange
        /// </summary>
        public static bool operator > (NoStyleChange x, NoStyleChange y) => 
            ReferenceEquals(x, y) || x is null ? false : x.CompareTo(y) > 0;

        /// <summary>
        /// Expression-based less-than operator for NoStyleChange
        /// </summary>
        public static bool operator < (NoStyleChange x, NoStyleChange y) => 
            ReferenceEquals(x, y) ? false : x is null && !(y is null) ? true : x.CompareTo(y) < 0;

        /// <summary>
        /// Expression-based greater-than-or-equal operator for NoStyleChange
        /// </summary>
        public static bool operator >= (NoStyleChange x, NoStyleChange y) => 
            ReferenceEquals(x, y) ? true : x is null ? false : x.CompareTo(y) >= 0;

        /// <summary>
        /// Expression-based  less-than-or-equal operator for NoStyleChange
        /// </summary>
        public static bool operator <= (NoStyleChange x, NoStyleChange y) => 
            ReferenceEquals(x, y) ? true : x is null && !(y is null) ? true : x.CompareTo(y) <= 0;

        /// <summary>
        /// IEquatable interface
        /// </summary>
        public bool Equals(NoStyleChange other) =>
            LanguageExt.Prelude.isnull(other) ? false : default(LanguageExt.ClassInstances.EqDefault<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition>).Equals(Style,other.Style);

        /// <summary>
        /// Flexible equality check
        /// </summary>
        public override bool Equals(object obj)
        {
            // Only another NoStyleChange can be equal; other result kinds and null give false.
            switch(obj)
            {
                case NoStyleChange v:
                    return Equals(v);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Flexible equality check
        /// </summary>
        public override bool Equals(CustomStyleReturnState obj)
        {
            // A different case of the same result type is never equal, even when it holds the same
            // style.
            switch(obj)
            {
                case NoStyleChange v:
                    return Equals(v);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Flexible comparison function
        /// </summary>
        /// <returns>
        /// -1 : x < y
        ///  0 : x == y
        ///  1 : x > y
        /// </returns>
        public override int CompareTo(object obj)
        {
            switch(obj)
            {
                case NoStyleChange v:
                    return CompareTo(v);
                default:
                    // Any object that is not a NoStyleChange, null included, counts as smaller, so
                    // the order is not symmetric with other types.
                    return 1;
            };
        }

        /// <summary>
        /// Flexible comparison function
        /// </summary>
        /// <returns>
        /// -1 : x < y
        ///  0 : x == y
        ///  1 : x > y
        /// </returns>
        public override int CompareTo(CustomStyleReturnState obj)
        {
            switch(obj)
            {
                case NoStyleChange v:
                    return CompareTo(v);
                default:
                    // For a different case, order follows Tag, so results sort by kind before
                    // content; this case has Tag 1, and a null argument sorts below it.
                    return obj is null ? 1 : Tag.CompareTo(obj.Tag);
            };
        }

        /// <summary>
        /// Comparison implementation for those that require concrete known types
        /// </summary>
        public int CompareTo(NoStyleChange other)
        {
            // A null argument sorts below every instance, so CompareTo never throws on null.
            if (LanguageExt.Prelude.isnull(other)) return 1;
            var cmp = default(int);
            // Only one field takes part, so its comparison alone decides the order; with a null
            // Style the outcome rests on OrdDefault.
            cmp = default(LanguageExt.ClassInstances.OrdDefault<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition>).Compare(Style,other.Style);
            if (cmp != 0) return cmp;
            return 0;
        }

        /// <summary>
        /// Hash code generation
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // FNV-1a style hash: start from the offset basis, xor in the field hash, multiply
                // by the prime; unchecked lets the product wrap rather than throw.
                var hash = (int)2166136261;
                // Must agree with Equals: both use the default instances for StyleDefinition, so
                // equal styles give equal hashes.
                hash = (hash ^ (default(LanguageExt.ClassInstances.HashableDefault<TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition>).GetHashCode(Style))) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// String representation
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder("(");
            // A null style prints as "(null)", so a null and a non-null result never print the
            // same way.
            sb.Append(LanguageExt.Prelude.isnull(Style) ? "(null)" : $"{Style}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Copy the record, replacing the style when one is given
        /// </summary>
        public NoStyleChange With(TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition Style = null) =>
            new NoStyleChange(Style ?? this.Style);

        /// <summary>
        /// Lens <see cref="NoStyleChange"/> -> <see cref="TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition"/>
        /// </summary>
        public static LanguageExt.Lens<NoStyleChange, TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> style => styleLens;

        /// <summary>
        /// The setter goes through With, so setting the style to null keeps the current style
        /// instead of clearing it.
        /// </summary>
        static readonly LanguageExt.Lens<NoStyleChange, TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition> styleLens =
            LanguageExt.Lens<NoStyleChange, TorvoTor.PerfectIt.DataTypes.Styles.StyleDefinition>.New(m => m.Style, s => m => m.With(s));
        #endregion
    }
}


#pragma warning restore CS1591
