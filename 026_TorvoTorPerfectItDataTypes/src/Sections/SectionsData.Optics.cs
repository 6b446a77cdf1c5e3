/*
 * Builds optics that each reach one keyed entry inside a SectionsData value. The generic
 * itemOrNone focuses a single Map entry by key. Each public accessor composes a lens onto one of
 * SectionsData's maps with itemOrNone, so callers can read or replace one entry without touching
 * the rest. Reads give None when the key is absent, and writes produce a new Map and, through the
 * outer lens, a new SectionsData. Each accessor takes its own key type, so a QuoteKey cannot
 * address the bookmark map.
 */
using JetBrains.Annotations;
using LanguageExt;
using TorvoTor.Optics;
using System.Runtime.CompilerServices;

namespace TorvoTor.PerfectIt.DataTypes.Sections
{
    public static class SectionsDataOptics
    {
        /// <summary>
        /// The getter uses Map.Find, so a missing key gives None instead of throwing. The setter
        /// uses AddOrUpdate, which replaces an existing entry or inserts a new one and returns the
        /// updated immutable map. Example: for the map {1→A}, key 2 reads None, and setting B under
        /// key 2 yields {1→A, 2→B}.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<Map<K, V>, V> itemOrNone<K, V>(K key) =>
            Optional<Map<K, V>, V>.New(
                a => a.Find(key),
                b => a => a.AddOrUpdate(key, b));

        /// <summary>
        /// The field accessor is turned into a lens with ToLens and composed with itemOrNone. The
        /// result is partial: it focuses the TextBounds stored under key in quoteRanges only if
        /// that entry exists, and the accessors below follow the same pattern.
        /// </summary>
        [UsedImplicitly]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> quoteRange(QuoteKey key)
            => LensComposition.Compose(SectionsData.quoteRanges.ToLens(), itemOrNone<QuoteKey, TextBounds>(key));

        [UsedImplicitly]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> bookmarkRange(BookmarkKey key)
            => LensComposition.Compose(SectionsData.bookmarkRanges.ToLens(), itemOrNone<BookmarkKey, TextBounds>(key));

        [UsedImplicitly]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> paragraphRange(ParagraphKey key)
            => LensComposition.Compose(SectionsData.paragraphRanges.ToLens(), itemOrNone<ParagraphKey, TextBounds>(key));

        [UsedImplicitly]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> headerRange(HeaderKey key)
            => LensComposition.Compose(SectionsData.headerRanges.ToLens(), itemOrNone<HeaderKey, TextBounds>(key));

        [UsedImplicitly]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> abstractRange(AbstractKey key)
            => LensComposition.Compose(SectionsData.abstractRanges.ToLens(), itemOrNone<AbstractKey, TextBounds>(key));

        [UsedImplicitly]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> tableRange(TableKey key)
            => LensComposition.Compose(SectionsData.tableRanges.ToLens(), itemOrNone<TableKey, TextBounds>(key));

        [UsedImplicitly]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> figureTitleRange(FigureTitleKey key)
            => LensComposition.Compose(SectionsData.figureTitleRanges.ToLens(), itemOrNone<FigureTitleKey, TextBounds>(key));

        [UsedImplicitly]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> referenceRange(ReferenceKey key)
            => LensComposition.Compose(SectionsData.referenceRanges.ToLens(), itemOrNone<ReferenceKey, TextBounds>(key));

        [UsedImplicitly]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> fieldNotToCheck(FieldKey key)
            => LensComposition.Compose(SectionsData.fieldsNotToCheck.ToLens(), itemOrNone<FieldKey, TextBounds>(key));

        [UsedImplicitly]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, TextBounds> sectionNotToCheck(SectionKey key)
            => LensComposition.Compose(SectionsData.sectionsNotToCheck.ToLens(), itemOrNone<SectionKey, TextBounds>(key));

        /// <summary>
        /// Unlike the range accessors, this one focuses a per-paragraph bool flag in
        /// parasToRemoveForRefs, not a TextBounds.
        /// </summary>
        [UsedImplicitly]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Optional<SectionsData, bool> paraToRemoveForRefs(ParagraphKey key)
            => LensComposition.Compose(SectionsData.parasToRemoveForRefs.ToLens(), itemOrNone<ParagraphKey, bool>(key));
    }
}
