/*
 * Gives optics that each focus on one entry of a keyed map inside SectionsData. Each map is keyed
 * by a typed section key, and all but the last hold TextBounds. itemOrNone builds the per-entry
 * Optional over a LanguageExt Map. Every other method composes that Optional after the lens to one
 * map field, converted with ToLens. A read fetches the map and then looks up the key, yielding
 * None when the key is absent. A write replaces the entry and then writes the changed map back
 * into SectionsData.
 */
using LanguageExt;
using TorvoTor.Optics;
using static TorvoTor.Optics.LensComposition;
using System.Runtime.CompilerServices;
using static TorvoTor.Optics.LanguageExtLensExtensions;

namespace TorvoTor.PerfectIt.DataTypes.Sections
{
    public static class SectionsDataOptics
    {
        /// <summary>
        /// Reads via Find, so a missing key gives None rather than throwing. The setter takes the
        /// value first and the map second and uses AddOrUpdate, so the setter itself inserts a key
        /// that is absent and overwrites one that is present. Map is immutable, so the setter
        /// returns a new map and leaves the old one unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<Map<K, V>, V> itemOrNone<K, V>(K key) =>
            Optional<Map<K, V>, V>.New(
                a => a.Find(key),
                a => b => b.AddOrUpdate(key, a));

        /// <summary>
        /// The explicit type arguments to Compose name the outer type, the map and the focused
        /// value. The sibling methods below follow this same shape, with only the map field and the
        /// key type changing.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> quoteRange(QuoteKey key) =>
             Compose<SectionsData, Map<QuoteKey, TextBounds>, TextBounds>(SectionsData.quoteRanges.ToLens(), itemOrNone<QuoteKey, TextBounds>(key));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> bookmarkRange(BookmarkKey key) =>
            Compose<SectionsData, Map<BookmarkKey, TextBounds>, TextBounds>(SectionsData.bookmarkRanges.ToLens(), itemOrNone<BookmarkKey, TextBounds>(key));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> paragraphRange(ParagraphKey key) =>
             Compose<SectionsData, Map<ParagraphKey, TextBounds>, TextBounds>(SectionsData.paragraphRanges.ToLens(), itemOrNone<ParagraphKey, TextBounds>(key));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> headerRange(HeaderKey key) =>
            Compose<SectionsData, Map<HeaderKey, TextBounds>, TextBounds>(SectionsData.headerRanges.ToLens(), itemOrNone<HeaderKey, TextBounds>(key));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> abstractRange(AbstractKey key) =>
            Compose<SectionsData, Map<AbstractKey, TextBounds>, TextBounds>(SectionsData.abstractRanges.ToLens(), itemOrNone<AbstractKey, TextBounds>(key));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> tableRange(TableKey key) =>
            Compose<SectionsData, Map<TableKey, TextBounds>, TextBounds>(SectionsData.tableRanges.ToLens(), itemOrNone<TableKey, TextBounds>(key));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> figureTitleRange(FigureTitleKey key) =>
            Compose<SectionsData, Map<FigureTitleKey, TextBounds>, TextBounds>(SectionsData.figureTitleRanges.ToLens(), itemOrNone<FigureTitleKey, TextBounds>(key));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> referenceRange(ReferenceKey key) =>
            Compose<SectionsData, Map<ReferenceKey, TextBounds>, TextBounds>(SectionsData.referenceRanges.ToLens(), itemOrNone<ReferenceKey, TextBounds>(key));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> fieldNotToCheck(FieldKey key) =>
            Compose<SectionsData, Map<FieldKey, TextBounds>, TextBounds>(SectionsData.fieldsNotToCheck.ToLens(), itemOrNone<FieldKey, TextBounds>(key));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> sectionNotToCheck(SectionKey key) =>
            Compose<SectionsData, Map<SectionKey, TextBounds>, TextBounds>(SectionsData.sectionsNotToCheck.ToLens(), itemOrNone<SectionKey, TextBounds>(key));

        /// <summary>
        /// Same shape as the range optics, but this map holds a bool per paragraph instead of
        /// TextBounds, so a read yields Option&lt;bool&gt;.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, bool> paraToRemoveForRefs(ParagraphKey key) =>
            Compose<SectionsData, Map<ParagraphKey, bool>, bool>(SectionsData.parasToRemoveForRefs.ToLens(), itemOrNone<ParagraphKey, bool>(key));
    }
}
