using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using PerfectIt.Services.DataTypes;
using LocationModel = PerfectIt.PowerPoint.Models.LocationModel;

#pragma warning disable 1591 // Ignore exported type doc comments warnings

namespace PerfectIt.PowerPoint.Models
{
    /// <summary>
    /// A model for issues that contain a list of locations
    /// </summary>
    public class IssueModel
    {
        /// <summary>
        /// Field for MainLocations
        /// </summary>
        private IList<LocationModel> mainLocations;

        /// <summary>
        /// Field for ReverseLocations
        /// </summary>
        private IList<LocationModel> reverseLocations;

        /// <summary>
        /// Field for ExtraMainLocations
        /// </summary>
        private IList<LocationModel> extraMainLocations;

        /// <summary>
        /// Field for ExtraReverseLocations
        /// </summary>
        private IList<LocationModel> extraReverseLocations;

        /// <summary>
        /// Fix preference
        /// </summary>
        public FixPreference FixPreference { get; set; }

        /// <summary>
        /// CheckType related to this issue.
        /// </summary>
        public CheckType CheckType { get; set; }

        /// <summary>
        /// Check name override
        /// </summary>
        public string CheckNameOverride { get; set; }

        /// <summary>
        /// Style tip
        /// </summary>
        public string StyleTip { get; set; }

        /// <summary>
        /// Default top option button text
        /// </summary>
        public string DefaultTopOptionButtonText { get; set; }

        /// <summary>
        /// Default bottom option button text
        /// </summary>
        public string DefaultBottomOptionButtonText { get; set; }

        /// <summary>Detailed explanation</summary>
        public ParsedDetailedExplanation DetailedExplanation { get; set; }

        /// <summary>
        /// Main location of an issue
        /// </summary>
        public IList<LocationModel> MainLocations
        {
            // Created on first read, so this getter never returns null and callers can add to the
            // result directly; later reads return that same list.
            get => mainLocations ?? (mainLocations = new List<LocationModel>());
            // Null may be assigned; the next read then creates a fresh empty list. A non-null list
            // is stored as given, so the caller's later changes to it show here.
            set => mainLocations = value;
        }

        /// <summary>
        /// Reverse location of an issue
        /// </summary>
        public IList<LocationModel> ReverseLocations
        {
            // Same lazy rule as MainLocations: never null on read, and the first read creates an
            // empty list.
            get => reverseLocations ?? (reverseLocations = new List<LocationModel>());
            // Null resets to an empty list on the next read.
            set => reverseLocations = value;
        }

        /// <summary>
        /// Extra main locations
        /// </summary>
        public IList<LocationModel> ExtraMainLocations
        {
            // Same lazy rule as MainLocations: never null on read.
            get => extraMainLocations ?? (extraMainLocations = new List<LocationModel>());
            // Null resets to an empty list on the next read.
            set => extraMainLocations = value;
        }

        /// <summary>
        /// Extra reverse locations
        /// </summary>
        public IList<LocationModel> ExtraReverseLocations
        {
            // Same lazy rule as MainLocations: never null on read.
            get => extraReverseLocations ?? (extraReverseLocations = new List<LocationModel>());
            // Null resets to an empty list on the next read.
            set => extraReverseLocations = value;
        }

        /// <summary>
        /// Is whether the text is bespoke or not
        /// </summary>
        public bool Bespoke { get; set; }

        /// <summary>
        /// The classification of type.
        /// </summary>
        public int ClassificationOfType { get; set; }

        /// <summary>
        /// Defines a Results summary to use
        /// </summary>
        public string ResultSummary { get; set; }

        /// <summary>
        /// Abraviation attributes - if order is originally correct
        /// </summary>
        public bool AbbreviationTermOrderWhenFixed { get; set; }

        /// <summary>
        /// Gets or sets the definition
        /// </summary>
        public string DefinitionText { get; set; }

        /// <summary>
        /// Gets or sets any bespoke definition
        /// </summary>
        public string BespokeDefinitionText { get; set; }

        /// <summary>
        /// Gets or sets the abbreviation
        /// </summary>
        public string AbbreviationText { get; set; }
    }
}
