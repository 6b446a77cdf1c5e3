/*
 * Holds an immutable pair of style and product lock requirements and gives it value semantics.
 * Equality, ordering and hashing all go field by field, styles before products, while With and the
 * two lenses build modified copies instead of changing an instance. GetObjectData writes both
 * values under their property names, and the private constructor reads them back under the same
 * names. An extension method then checks both requirements against the locks a license provides.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.FeaturePacks;

/// <summary>
/// Used to track which features are locked (requiring a license) for a given tool. A tool makes use of the feature if it
/// contains a <see cref="ProcessingOption"/> (within an app usage). This allows us to decide whether or not to trigger
/// the licensing process, as well as the feature to present to the user
/// </summary>
[Serializable]
public sealed class FeatureLocks : IEquatable<FeatureLocks>, IComparable<FeatureLocks>, IComparable
{
    public FeatureLocks(StyleLocks RequiredStyles, ProductLocks RequiredProducts)
    {
        this.RequiredStyles = RequiredStyles;
        this.RequiredProducts = RequiredProducts;
    }

    /// <summary>
    /// GetValue throws when a key is absent, so renaming either property breaks reading data
    /// written under the old name.
    /// </summary>
    private FeatureLocks(SerializationInfo info, StreamingContext context)
        : this(
            RequiredStyles: (StyleLocks)info.GetValue(
                nameof(RequiredStyles),
                typeof(StyleLocks)
            )!,
            RequiredProducts: (ProductLocks)info.GetValue(
                nameof(RequiredProducts),
                typeof(ProductLocks)
            )!
        )
    {
    }


    /// <summary>
    /// Represents the state of not requiring nor providing any features.
    /// </summary>
    public static readonly FeatureLocks Empty = New(default, default);

    public StyleLocks RequiredStyles { get; }

    public ProductLocks RequiredProducts { get; }

    public static int GetChecksumHash(FeatureLocks value)
    {
        // Any value equal to Empty, meaning both fields hold their defaults, hashes to 0. Others
        // start from the FNV offset basis and fold in styles then products as ints, so swapping
        // the two fields gives a different hash.
        return value == FeatureLocks.Empty
            ? 0
            : ChecksumHashHelper.Calculate(
                FnvHashAlgorithm.FnvOffsetBasis,
                (ChecksumHashHelper.HashCalculator<int>.Hash, (int)value.RequiredStyles),
                (ChecksumHashHelper.HashCalculator<int>.Hash, (int)value.RequiredProducts)
            );
    }

    public static FeatureLocks New(StyleLocks RequiredStyles, ProductLocks RequiredProducts) => new(RequiredStyles, RequiredProducts);

    /// <summary>
    /// Lets callers write var (styles, products) = locks;.
    /// </summary>
    public void Deconstruct(out StyleLocks RequiredStyles, out ProductLocks RequiredProducts)
    {
        RequiredStyles = this.RequiredStyles;
        RequiredProducts = this.RequiredProducts;
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue(nameof(this.RequiredStyles), this.RequiredStyles);
        info.AddValue(nameof(this.RequiredProducts), this.RequiredProducts);
    }

    #region Equality members

    /// <summary>
    /// Static object.Equals deals with null on either side before calling the override, so two
    /// nulls are equal and null never equals an instance.
    /// </summary>
    public static bool operator == (FeatureLocks x, FeatureLocks y) => Equals(x, y);
    public static bool operator != (FeatureLocks x, FeatureLocks y) => !(x == y);
    /// <summary>
    /// Null sorts below every instance: with x null and y not, &lt; and &lt;= are true while &gt;
    /// and &gt;= are false, and two nulls count as equal through ReferenceEquals.
    /// </summary>
    public static bool operator > (FeatureLocks x, FeatureLocks y) => !ReferenceEquals(x, y) && x?.CompareTo(y) > 0;
    public static bool operator < (FeatureLocks x, FeatureLocks y) => !ReferenceEquals(x, y) && (x == null || x?.CompareTo(y) < 0);
    public static bool operator >= (FeatureLocks x, FeatureLocks y) => ReferenceEquals(x, y) || x != null && x?.CompareTo(y) >= 0;
    public static bool operator <= (FeatureLocks x, FeatureLocks y) => ReferenceEquals(x, y) || (x == null || x?.CompareTo(y) <= 0);

    public bool Equals(FeatureLocks other)
    {
        if (isnull(other)) return false;
        if (!default(EqDefault<StyleLocks>).Equals(RequiredStyles, other.RequiredStyles)) return false;
        if (!default(EqDefault<ProductLocks>).Equals(RequiredProducts, other.RequiredProducts)) return false;
        return true;
    }

    public override bool Equals(object obj) => obj is FeatureLocks other && Equals(other);
    /// <summary>
    /// Null or an object of any other type sorts before this instance.
    /// </summary>
    public int CompareTo(object obj) => obj is FeatureLocks other ? CompareTo(other) : 1;

    public int CompareTo(FeatureLocks other)
    {
        if (isnull(other)) return 1;
        var cmp = 0;
        // Styles decide the order and products only break ties, so styles 1 against 2 compares
        // negative whatever the products hold.
        cmp = default(OrdDefault<StyleLocks>).Compare(RequiredStyles, other.RequiredStyles);
        if (cmp != 0) return cmp;
        cmp = default(OrdDefault<ProductLocks>).Compare(RequiredProducts, other.RequiredProducts);
        if (cmp != 0) return cmp;
        return 0;
    }

    public override int GetHashCode()
    {
        unchecked
        {
            // Uses the FNV offset basis and prime, xoring in each field hash before multiplying;
            // unchecked lets the multiply wrap instead of throwing. Unlike GetChecksumHash, Empty
            // gets no special case here.
            var hashCode = -2128831035;
            hashCode = (hashCode ^ default(HashableDefault<StyleLocks>).GetHashCode(RequiredStyles)) * 16777619;
            hashCode = (hashCode ^ default(HashableDefault<ProductLocks>).GetHashCode(RequiredProducts)) * 16777619;
            return hashCode;
        }
    }

    public override string ToString()
    {
        // Output takes the form FeatureLocks(styles, products), each value formatted by its own
        // ToString.
        var sb = new StringBuilder("FeatureLocks(");
        sb.Append(isnull(RequiredStyles) ? "null" : string.Format("{0}", RequiredStyles));
        sb.Append(", ");
        sb.Append(isnull(RequiredProducts) ? "null" : string.Format("{0}", RequiredProducts));
        sb.Append(')');
        return sb.ToString();
    }

    #endregion

    /// <summary>
    /// An omitted argument keeps the current value, and a new instance comes back even when both
    /// are omitted.
    /// </summary>
    public FeatureLocks With(
        StyleLocks? RequiredStyles = null,
        ProductLocks? RequiredProducts = null
    ) => new(
        RequiredStyles ?? this.RequiredStyles,
        RequiredProducts ?? this.RequiredProducts
    );

    /// <summary>
    /// Setting through the lens goes through With, so the other field is carried over unchanged.
    /// </summary>
    public static Lens<FeatureLocks, StyleLocks> requiredStyles { get; } = Lens<FeatureLocks, StyleLocks>.New(_ => _.RequiredStyles, RequiredStyles => _ => _.With(RequiredStyles: RequiredStyles));

    public static Lens<FeatureLocks, ProductLocks> requiredProducts { get; } = Lens<FeatureLocks, ProductLocks>.New(_ => _.RequiredProducts, RequiredProducts => _ => _.With(RequiredProducts: RequiredProducts));
}

public static class FeatureLocksExtensions
{
    public static bool IsUnlockedBy(this FeatureLocks featureLocks, LicenseData license)
    {
        // Both requirements must be met by the matching locks from the license; when the styles
        // check fails, the products check is skipped.
        return
            featureLocks.RequiredStyles.IsUnlockedBy(license.GetStyleLocks())
         && featureLocks.RequiredProducts.IsUnlockedBy(license.GetProductLocks());
    }
}
