/*
 * Holds one fix result as four lists of fix items: main and reverse locations, each with an extra
 * counterpart.
 */
using System.Collections.Generic;

namespace PerfectIt.MultiDoc.Results
{
    public class DefinitionFixResult
    {
        /// <summary>
        /// Each list is created once in the constructor and its field is readonly, so the
        /// properties never return null and callers add items to the same list rather than
        /// replacing it.
        /// </summary>
        private readonly List<DefinitionFixResultItem> mainLocations;
        public List<DefinitionFixResultItem> MainLocations => mainLocations;

        private readonly List<DefinitionFixResultItem> reverseLocations;
        public List<DefinitionFixResultItem> ReverseLocations => reverseLocations;

        private readonly List<DefinitionFixResultItem> extraMainLocations;
        public List<DefinitionFixResultItem> ExtraMainLocations => extraMainLocations;

        private readonly List<DefinitionFixResultItem> extraReverseLocations;
        public List<DefinitionFixResultItem> ExtraReverseLocations => extraReverseLocations;

        public DefinitionFixResult()
        {
            mainLocations = new List<DefinitionFixResultItem>();
            reverseLocations = new List<DefinitionFixResultItem>();
            extraMainLocations = new List<DefinitionFixResultItem>();
            extraReverseLocations = new List<DefinitionFixResultItem>();
        }
    }
}
