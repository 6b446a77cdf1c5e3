// Written new: the fine-tuning keys FineTuningStyleSheetEditorPresenter validates (not in the first commit).
// The keys are the ones the built FineTuningService validates with the same ranges.
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
    public static class FineTuningKeyTypes
    {
        /// <summary>Style points: a whole number from 2 to 20.</summary>
        public static readonly StyleFineTuningKey EnsueWithinTheNextHowManySentences = StyleFineTuningKey.New("Max subtraction penalty");

        /// <summary>Style points: two word limits of up to four digits each.</summary>
        public static readonly StyleFineTuningKey IfSentenceLaterThanNWordsConsiderUsingRatherThanAnd = StyleFineTuningKey.New("Repeated word adjustment");

        /// <summary>Style points: a whole number from 4 to 5.</summary>
        public static readonly StyleFineTuningKey IfSentenceHasNWordsConsiderEnsueWithinTheNextSentence = StyleFineTuningKey.New("Matching consonant case adjustment");

        /// <summary>Oxford comma: a whole number of words from 1 to 30.</summary>
        public static readonly StyleFineTuningKey LimitNounListWords = StyleFineTuningKey.New("Maximum words for check");
    }
}
