namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles
{
    using System.Collections.Generic;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using LanguageExt;

    public class StyleChoiceDto
    {
        private StyleUniqueIdDto _uniqueId;
        /// <summary>
        /// Term lists keep their order through both conversions, since Map and Select work element
        /// by element.
        /// </summary>
        private List<string> _searchTerms;
        private List<string> _replaceTerms;
        private bool _caseSensitiveFind;
        private bool _caseSensitiveReplace;
        private bool _ignore;
        private string _comment;
        private string _notes;
        private bool _hidden;

        public StyleChoiceDto()
        {
        }

        public StyleUniqueIdDto UniqueId
        {
            get => _uniqueId;
            set => _uniqueId = value;
        }

        public List<string> SearchTerms
        {
            get => _searchTerms;
            set => _searchTerms = value;
        }

        public List<string> ReplaceTerms
        {
            get => _replaceTerms;
            set => _replaceTerms = value;
        }

        public bool CaseSensitiveFind
        {
            get => _caseSensitiveFind;
            set => _caseSensitiveFind = value;
        }

        public bool CaseSensitiveReplace
        {
            get => _caseSensitiveReplace;
            set => _caseSensitiveReplace = value;
        }

        public bool Ignore
        {
            get => _ignore;
            set => _ignore = value;
        }

        public string Comment
        {
            get => _comment;
            set => _comment = value;
        }

        public string Notes
        {
            get => _notes;
            set => _notes = value;
        }

        public bool Hidden
        {
            get => _hidden;
            set => _hidden = value;
        }

        /// <summary>
        /// Each list is converted with Map and made immutable with Freeze, so ["colour"] becomes a
        /// one-item list holding SearchTerm.New("colour"). ExceptTerms and DetailedExplanation are
        /// always given their Empty values, and FromDomain reads neither, so a domain choice
        /// carried through this DTO comes back with both empty.
        /// </summary>
        public StyleChoice ToDomain()
        {
            return StyleChoice.New(SearchTerms.Map(a => SearchTerm.New(a)).Freeze(), ReplaceTerms.Map(a => ReplaceTerm.New(a)).Freeze(), StyleInstructions.New(Comment), CaseSensitiveFind, CaseSensitiveReplace, ExceptTerms.Empty, Ignore, StyleAnnotations.New(Notes), Hidden, DetailedExplanation.Empty, UniqueId.ToDomain());
        }

        public static StyleChoiceDto FromDomain(StyleChoice value)
        {
            return new StyleChoiceDto
            {
                SearchTerms = value.SearchTerms.Select(a => a.Value).ToList(),
                ReplaceTerms = value.ReplaceTerms.Select(a => a.Value).ToList(),
                CaseSensitiveFind = value.CaseSensitiveFind,
                CaseSensitiveReplace = value.CaseSensitiveReplace,
                Ignore = value.Ignore,
                Comment = value.Instructions.Value,
                Notes = value.Annotations.Value,
                Hidden = value.Hidden,
                UniqueId = StyleUniqueIdDto.FromDomain(value.UniqueId)
            };
        }
    }
}
