using TorvoTor.DataTypes.Json;
using LanguageExt;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    /// A PerfectIt style note.
    /// </summary>
    /// <seealso cref="LanguageExt.NewType{StyleNotes,string}" />
    [JsonConverter(typeof(JsonStringConverter<StyleNotes>))]
    public class StyleNotes : NewType<StyleNotes, string>
    {
        /// <summary>
        /// Shared empty notes. The constructor turns null into an empty string, so notes built from
        /// null hold the same value as these.
        /// </summary>
        public static readonly StyleNotes Empty = New(string.Empty);

        /// <summary>
        /// Initializes a new instance of the <see cref="StyleNotes"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public StyleNotes(string value)
            : base(value ?? string.Empty)
        {
        }
    }
}
