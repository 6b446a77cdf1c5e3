using System.Runtime.CompilerServices;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;

#pragma warning disable 1591 // Ignore exported type doc comments warnings

namespace PerfectIt.PowerPoint.Models
{
    /// <summary>
    /// A model for locations
    /// </summary>
    public class LocationModel
    {
        /// <summary>
        /// Range of the location
        /// </summary>
        public IRange Range { get; set; }

        /// <summary>
        /// Start and end of the location range
        /// </summary>
        public (int Start, int End) LocationRangePosition { get; set; }

        /// <summary>
        /// Fix status
        /// </summary>
        public FixStatusTypes FixStatus { get; set; }

        /// <summary>
        /// Text for the top option button
        /// </summary>
        public string TopOptionButtonText { get; set; }

        /// <summary>
        /// Text for the bottom dual option button
        /// </summary>
        public string BottomOptionButtonText { get; set; }

        /// <summary>
        /// Textual description
        /// </summary>
        public string TextDescription { get; set; }

        /// <summary>
        /// Text to use to fix
        /// </summary>
        public string FixText { get; set; }

        /// <summary>
        /// Text from the fix description
        /// </summary>
        public string FixDescriptionText { get; set; }

        /// <summary>
        /// Text that this model originates from
        /// </summary>
        public string OriginalText { get; set; }

        /// <summary>
        /// Type of location
        /// </summary>
        public LocationTypes LocationType { get; set; }

        /// <summary>
        /// Check type id associated with this location
        /// </summary>
        public CheckId LocationCheckTypeId { get; set; }

        /// <summary>
        /// Used to determine if this location is an Abbreviation and was found before its Definition (and so is before in the document)
        /// </summary>
        public bool AbbreviationBeforeDefinition { get; set; }

        /// <summary>
        /// Location hash code
        /// </summary>
        public int LocationHashCode { get; internal set; }
        
        /// <summary>
        /// Parent issue
        /// </summary>
        public Issue ParentIssue { get; internal set; }
    }
}
