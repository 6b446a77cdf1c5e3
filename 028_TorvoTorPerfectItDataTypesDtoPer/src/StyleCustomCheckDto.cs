namespace TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Styles
{
    using System;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Dto.PerfectIt4.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using LanguageExt;

    public class StyleCustomCheckDto
    {
        private StyleUniqueIdDto _uniqueId;
        /// <summary>
        /// Passed to and read from the domain object unchanged, with no DTO wrapper.
        /// </summary>
        private Guid _checkId;
        private string _name;
        private string _description;
        private CheckIdDto _parentCheck;
        private string _notes;
        private bool _hidden;

        public StyleCustomCheckDto()
        {
        }

        public StyleUniqueIdDto UniqueId
        {
            get => _uniqueId;
            set => _uniqueId = value;
        }

        public Guid CheckId
        {
            get => _checkId;
            set => _checkId = value;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public string Description
        {
            get => _description;
            set => _description = value;
        }

        public CheckIdDto ParentCheck
        {
            get => _parentCheck;
            set => _parentCheck = value;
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

        public StyleCustomCheck ToDomain()
        {
            // A null ParentCheck gives Option<CheckId>.None. Otherwise the converted CheckId is
            // implicitly turned into Some, because the conditional expression has the type
            // Option<CheckId>.
            return StyleCustomCheck.New(CheckId, CheckName.New(Name), CustomCheckDescription.New(Description), ParentCheck == null ? Option<CheckId>.None : ParentCheck.ToDomain(), StyleAnnotations.New(Notes), Hidden, UniqueId.ToDomain());
        }

        public static StyleCustomCheckDto FromDomain(StyleCustomCheck value)
        {
            // MatchUnsafe lets the None branch return null, so a missing parent becomes a null
            // ParentCheck, and Some(id) becomes a CheckIdDto.
            return new StyleCustomCheckDto
            {
                CheckId = value.CheckId,
                Name = value.Name.Value,
                Description = value.Description.Value,
                ParentCheck = value.ParentCheck.MatchUnsafe(CheckIdDto.FromDomain, () => default(CheckIdDto)),
                Hidden = value.Hidden,
                Notes = value.Annotations.Value,
                UniqueId = StyleUniqueIdDto.FromDomain(value.UniqueId)
            };
        }
    }
}
