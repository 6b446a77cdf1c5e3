using TorvoTor.DataTypes.Json;
using LanguageExt;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    /// A PerfectIt style comment.
    /// </summary>
    /// <seealso cref="LanguageExt.NewType{StyleComment,string}" />
    [JsonConverter(typeof(JsonStringConverter<StyleComment>))]
    public class StyleComment : NewType<StyleComment, string>
    {
        /// <summary>
        /// Shared empty comment. The constructor turns null into an empty string, so a comment
        /// built from null holds the same value as this one.
        /// </summary>
        public static readonly StyleComment Empty = New(string.Empty);

        /// <summary>
        /// Initializes a new instance of the <see cref="StyleComment"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public StyleComment(string value)
            : base(value ?? string.Empty)
        {
        }
    }
}
