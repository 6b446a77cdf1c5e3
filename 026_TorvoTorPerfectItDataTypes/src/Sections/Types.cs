/*
 * Declares nine non-negative integer key types, one for sections and one for each kind of section
 * element, each a distinct wrapper type so a key of one kind cannot be passed where another is
 * expected. All share the same shape: a validated int, a JSON converter attribute, a constructor
 * marked for Newtonsoft, and a static GetChecksumHash that hands the raw int and the int hash
 * calculator to ChecksumHashHelper.Calculate. Unlike ReportId, none of them defines an Empty
 * value.
 */
using TorvoTor.DataTypes.Json;
using TorvoTor.DataTypes.Optics.Interfaces;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Sections.Sections.Abstract;
using TorvoTor.PerfectIt.DataTypes.Sections.Sections.Header;
using TorvoTor.PerfectIt.DataTypes.Sections.Sections.Paragraph;
using TorvoTor.PerfectIt.DataTypes.Sections.Sections.Quote;
using TorvoTor.PerfectIt.DataTypes.Sections.Sections.Reference;
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.ClassInstances.Pred;
using LanguageExt.TypeClasses;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Sections
{
    /// <summary>
    /// The GreaterOrEq predicate on zero rejects negative values at construction, so 0 is the
    /// lowest key; the same rule holds for every key type below.
    /// </summary>
    [JsonConverter(typeof(JsonIntConverter<AbstractKey>))]
    public class AbstractKey : NumType<AbstractKey, TInt, int, GreaterOrEq<TInt, int, Const.I0>>
    {
        /// <summary>
        /// Marks the int constructor for Newtonsoft; whichever path calls it, the base constructor
        /// still applies the non-negative check.
        /// </summary>
        [JsonConstructor]
        public AbstractKey(int value) : base(value) { }
        /// <summary>
        /// Hashes the unwrapped int and not the wrapper type, so an AbstractKey and a HeaderKey
        /// both holding 5 pass identical arguments to Calculate.
        /// </summary>
        public static int GetChecksumHash(AbstractKey value)
        {
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));
        }
    }
    /// <summary>
    /// Bookmark, field and figure title keys follow the same pattern as AbstractKey; only the
    /// wrapper type differs.
    /// </summary>
    [JsonConverter(typeof(JsonIntConverter<BookmarkKey>))]
    public class BookmarkKey : NumType<BookmarkKey, TInt, int, GreaterOrEq<TInt, int, Const.I0>>
    {
        [JsonConstructor]
        public BookmarkKey(int value) : base(value) { }
        public static int GetChecksumHash(BookmarkKey value)
        {
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));
        }
    }
    [JsonConverter(typeof(JsonIntConverter<FieldKey>))]
    public class FieldKey : NumType<FieldKey, TInt, int, GreaterOrEq<TInt, int, Const.I0>>
    {
        [JsonConstructor]
        public FieldKey(int value) : base(value) { }
        public static int GetChecksumHash(FieldKey value)
        {
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));
        }
    }
    [JsonConverter(typeof(JsonIntConverter<FigureTitleKey>))]
    public class FigureTitleKey : NumType<FigureTitleKey, TInt, int, GreaterOrEq<TInt, int, Const.I0>>
    {
        [JsonConstructor]
        public FigureTitleKey(int value) : base(value) { }
        public static int GetChecksumHash(FigureTitleKey value)
        {
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));
        }
    }
    /// <summary>
    /// A HeaderKey and a ParagraphKey both wrapping 3 still cannot be assigned to one another,
    /// since each key is its own type.
    /// </summary>
    [JsonConverter(typeof(JsonIntConverter<HeaderKey>))]
    public class HeaderKey : NumType<HeaderKey, TInt, int, GreaterOrEq<TInt, int, Const.I0>>
    {
        [JsonConstructor]
        public HeaderKey(int value) : base(value) { }
        public static int GetChecksumHash(HeaderKey value)
        {
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));
        }
    }
    [JsonConverter(typeof(JsonIntConverter<ParagraphKey>))]
    public class ParagraphKey : NumType<ParagraphKey, TInt, int, GreaterOrEq<TInt, int, Const.I0>>
    {
        [JsonConstructor]
        public ParagraphKey(int value) : base(value) { }
        public static int GetChecksumHash(ParagraphKey value)
        {
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));
        }
    }
    [JsonConverter(typeof(JsonIntConverter<QuoteKey>))]
    public class QuoteKey : NumType<QuoteKey, TInt, int, GreaterOrEq<TInt, int, Const.I0>>
    {
        [JsonConstructor]
        public QuoteKey(int value) : base(value) { }
        public static int GetChecksumHash(QuoteKey value)
        {
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));
        }
    }
    [JsonConverter(typeof(JsonIntConverter<ReferenceKey>))]
    public class ReferenceKey : NumType<ReferenceKey, TInt, int, GreaterOrEq<TInt, int, Const.I0>>
    {
        [JsonConstructor]
        public ReferenceKey(int value) : base(value) { }
        public static int GetChecksumHash(ReferenceKey value)
        {
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));
        }
    }
    /// <summary>
    /// SectionKey uses the same non-negative int and checksum scheme as the element keys above it.
    /// </summary>
    [JsonConverter(typeof(JsonIntConverter<SectionKey>))]
    public class SectionKey : NumType<SectionKey, TInt, int, GreaterOrEq<TInt, int, Const.I0>>
    {
        [JsonConstructor]
        public SectionKey(int value) : base(value) { }
        public static int GetChecksumHash(SectionKey value)
        {
            return ChecksumHashHelper.Calculate((ChecksumHashHelper.HashCalculator<int>.Hash, value.Value));
        }
    }
}
