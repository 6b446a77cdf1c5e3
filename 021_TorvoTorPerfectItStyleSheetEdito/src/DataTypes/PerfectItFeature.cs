// Written new (missing from the first commit): the feature the style sheet editor asks for by this name.
// Core's FeatureFlags has no sentence-splitting flag; this one is the next free bit, which no features
// service gives yet, so the 2021 after-colon option stays hidden.
using TorvoTor.PerfectIt.Core;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public static class PerfectItFeature
    {
        public const FeatureFlags SentenceSplitting = (FeatureFlags)512;
    }
}
