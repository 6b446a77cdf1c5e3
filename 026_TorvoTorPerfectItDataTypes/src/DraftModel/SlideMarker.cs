using TorvoTor.DataTypes.Json;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// A marker that identifies a slide by a unique id
    /// </summary>
    [JsonConverter(typeof(JsonGuidConverter<SlideMarker>))]
    [NoChecksumHash]
    public class SlideMarker : LanguageExt.NewType<SlideMarker, System.Guid>, IMarker
    {
        #region Constructors
        
        /// <summary>
        /// Private, so instances only come from New, which always supplies a freshly generated
        /// Guid.
        /// </summary>
        private SlideMarker(System.Guid value) : base(value)
        {
        }

        #endregion
        
        #region New

        /// <summary>
        /// Creates a SlideMarker with a new unique id
        /// </summary>
        public new static SlideMarker New() => new SlideMarker(System.Guid.NewGuid());
        #endregion
    }
}
