// Written new (missing from the first commit): the checks StyleSheetEditorValidationHelper names that
// this program does not define (CheckBuiltInId has the ones it does). Their numbers lie past the highest
// built-in test number (61), so no check that runs has them and the rules for them never apply.
namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    public static class AbsentCheckIds
    {
        public const int Abbreviation = 62;
        public const int Prefixes = 63;
        public const int PreferredTerms = 64;
        public const int ReadabilitySimplification = 65;
        public const int ReadabilityTent = 66;
        public const int AvoidWhere = 67;
        public const int AvoidSubject = 68;
        public const int QuestionableWords = 69;
    }
}
