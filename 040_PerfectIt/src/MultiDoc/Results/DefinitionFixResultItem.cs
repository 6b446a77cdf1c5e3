/*
 * A plain record of one fix: the surrounding context plus the original, fixed and undone strings,
 * stored without checks and null until set.
 */
namespace PerfectIt.MultiDoc.Results
{
    public class DefinitionFixResultItem
    {
        private string context;
        public string Context
        {
            get => context;
            set => context = value;
        }

        private string original;
        public string Original
        {
            get => original;
            set => original = value;
        }

        /// <summary>
        /// The trailing underscore is there because fixed is a C# keyword.
        /// </summary>
        private string fixed_;
        public string Fixed
        {
            get => fixed_;
            set => fixed_ = value;
        }

        private string undone;
        public string Undone
        {
            get => undone;
            set => undone = value;
        }
    }
}
