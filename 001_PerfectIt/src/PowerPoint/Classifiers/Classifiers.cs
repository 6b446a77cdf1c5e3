/*
 * Runs a sequence of draft-to-draft classifiers in order.
 */
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.Classifiers
{
    public static class Classifiers
    {
        public static Draft ApplyClassifiers(this Draft draft,
            Seq<Classifier> classifiers)
        {
            // Each classifier gets the previous one's output. An empty sequence returns the draft
            // as it is.
            return classifiers.Fold(draft, (state, classifier) => classifier(state));
        }

        public delegate Draft Classifier(Draft draft);
    }
}
