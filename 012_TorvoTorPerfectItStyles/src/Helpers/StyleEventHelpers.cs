/*
 * Extension helpers for style events and style merging. GetStyleId and GetEventId use a type
 * switch over StyleEvent to read the StyleId or EventId from any of the 22 concrete event types it
 * matches, and throw ArgumentOutOfRangeException for anything else, null included. The two
 * combiner lists are alternative pipelines. CreateStyleWithParent takes one of them and hands it
 * to StyleCombiner.Combine along with the parent, the child and the child's Id. On success the
 * merged definition is copied with Id cleared and the child's ParentStyle, ParentStyleId,
 * Description and IsBuiltInStyle restored; a Failure passes through Bind unchanged.
 */
namespace TorvoTor.PerfectIt.Styles.Helpers
{
    using System;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using TorvoTor.PerfectIt.Styles.Combiners;
using LanguageExt;
using static LanguageExt.Prelude;

    /// <summary>
    /// Holds no mutable state; the only shared data are the two read-only combiner lists.
    /// </summary>
    public static class StyleEventHelpers
    {
        /// <summary>
        /// Seven combiners in a fixed sequence. This list differs from CombinersV2 only in its
        /// fifth entry, which here is SimpleGlobalSettingsCombiner.
        /// </summary>
        public static readonly Lst<StyleCombiner.Combiner> Combiners = List<StyleCombiner.Combiner>(StyleChoicesCombiner.Combine, SimpleOptionsCombiner.Combine, SimpleCustomOptionsCombiner.Combine, StyleFineTuningsCombiner.Combine, SimpleGlobalSettingsCombiner.Combine, StyleCustomChecksCombiner.Combine, StyleImportBrandingCombiner.Combine);
        /// <summary>
        /// Same sequence as Combiners except that the fifth entry is StyleGlobalSettingsCombiner. A
        /// caller picks a pipeline by passing one of these lists to CreateStyleWithParent.
        /// </summary>
        public static readonly Lst<StyleCombiner.Combiner> CombinersV2 = List<StyleCombiner.Combiner>(StyleChoicesCombiner.Combine, SimpleOptionsCombiner.Combine, SimpleCustomOptionsCombiner.Combine, StyleFineTuningsCombiner.Combine, StyleGlobalSettingsCombiner.Combine, StyleCustomChecksCombiner.Combine, StyleImportBrandingCombiner.Combine);

        public static StyleId GetStyleId(this StyleEvent evt)
        {
            // Each arm only reads StyleId from the matched event. A new StyleEvent subtype must be
            // added here, or it falls to the discard arm and throws.
            return evt switch
            {
                CreatedStyleChoiceEvent x => x.StyleId, CreatedStyleCustomCheckEvent y => y.StyleId, 

CreatedStyleCustomOptionEvent z => z.StyleId, CreatedStyleEvent zz => zz.StyleId, 

CreatedStyleFineTuningEvent zzz => zzz.StyleId, CreatedStyleGlobalSettingEvent zzzz => zzzz.StyleId, 

CreatedStyleOptionEvent ab => ab.StyleId, DeletedStyleChoiceEvent cd => cd.StyleId, 

DeletedStyleCustomCheckEvent ef => ef.StyleId, DeletedStyleCustomOptionEvent gh => gh.StyleId, 

DeletedStyleEvent ij => ij.StyleId, DeletedStyleFineTuningEvent kl => kl.StyleId, 

DeletedStyleGlobalSettingEvent mn => mn.StyleId, DeletedStyleOptionEvent op => op.StyleId, 

PublishedStyleEvent qr => qr.StyleId, UpdatedStyleChoiceEvent st => st.StyleId, 

UpdatedStyleCustomCheckEvent uv => uv.StyleId, 

UpdatedStyleCustomOptionEvent wx => wx.StyleId, UpdatedStyleEvent yz => yz.StyleId, 

UpdatedStyleFineTuningEvent aaa => aaa.StyleId, 

UpdatedStyleGlobalSettingEvent bbb => bbb.StyleId, UpdatedStyleOptionEvent ccc => ccc.StyleId, 
                _ => throw new ArgumentOutOfRangeException($"Unknown event {evt}")
            };
        }

        public static Guid GetEventId(this StyleEvent evt)
        {
            // Mirrors GetStyleId case for case. Keep both switches in step when an event type is
            // added, because a type listed in only one of them resolves one id but throws for the
            // other.
            return evt switch
            {
                CreatedStyleChoiceEvent x => x.EventId, CreatedStyleCustomCheckEvent y => y.EventId, 

CreatedStyleCustomOptionEvent z => z.EventId, CreatedStyleEvent zz => zz.EventId, 

CreatedStyleFineTuningEvent zzz => zzz.EventId, CreatedStyleGlobalSettingEvent zzzz => zzzz.EventId, 

CreatedStyleOptionEvent ab => ab.EventId, DeletedStyleChoiceEvent cd => cd.EventId, 

DeletedStyleCustomCheckEvent ef => ef.EventId, DeletedStyleCustomOptionEvent gh => gh.EventId, 

DeletedStyleEvent ij => ij.EventId, DeletedStyleFineTuningEvent kl => kl.EventId, 

DeletedStyleGlobalSettingEvent mn => mn.EventId, DeletedStyleOptionEvent op => op.EventId, 

PublishedStyleEvent qr => qr.EventId, UpdatedStyleChoiceEvent st => st.EventId, 

UpdatedStyleCustomCheckEvent uv => uv.EventId, 

UpdatedStyleCustomOptionEvent wx => wx.EventId, UpdatedStyleEvent yz => yz.EventId, 

UpdatedStyleFineTuningEvent aaa => aaa.EventId, 

UpdatedStyleGlobalSettingEvent bbb => bbb.EventId, UpdatedStyleOptionEvent ccc => ccc.EventId, 
                _ => throw new ArgumentOutOfRangeException($"Unknown event {evt}")
            };
        }

        /// <summary>
        /// Returns a new StyleDefinition with the specified parent.  It is possible for the result to not do what you expect because
        ///child event are generated against paretn events and if the event has no override, is usually empty and that takes the parent value instead
        /// All this method does is create a copied styledefinition with a new parent.
        /// </summary>
        public static Either<TorvoTor.DataTypes.Failure, StyleDefinition> CreateStyleWithParent(
                Lst<StyleCombiner.Combiner> combiners, StyleDefinition child, StyleDefinition parent) =>

            StyleCombiner.Combine(combiners, parent, child, child.Id)
                .Bind<StyleDefinition>(x => x.With(Id: null, ParentStyle: new Option<StyleChecksum>?(child.ParentStyle), ParentStyleId: new Option<StyleId>?(child.ParentStyleId), Description: child.Description, IsBuiltInStyle: new bool?(child.IsBuiltInStyle)));

    }
}
