using System;
using TorvoTor.DataTypes.Json;
using LanguageExt;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /* ********************************************************************** *
     *            A U T O   G E N E R A T E D   C O D E    B E L O W            *
     *                                                                        *
     *                   C H A N G E S   W I L L   B E   L O S T              *
     * ********************************************************************** */

    /// <summary>Uniquely tags the frame within the document's text stream.</summary>
    [JsonConverter(typeof(JsonGuidConverter<TextFrameMarker>))]
    [NoChecksumHash]
    public class TextFrameMarker : NewType<TextFrameMarker, Guid>, IMarker
    {
        /// <summary>
        /// Private so that code only makes new markers through New(); Json.NET can still rebuild a
        /// marker from a stored Guid.
        /// </summary>
        [JsonConstructor]
        TextFrameMarker(Guid value) : base(value)
        { }
        /// <summary>
        /// A fresh random Guid on every call, so two markers made this way are practically never
        /// equal.
        /// </summary>
        public static TextFrameMarker New() =>
            new TextFrameMarker(Guid.NewGuid());
    }
}
