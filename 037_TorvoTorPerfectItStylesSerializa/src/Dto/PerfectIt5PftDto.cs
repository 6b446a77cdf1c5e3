using System;
using System.Xml.Serialization;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions;
using LanguageExt;
using Style = TorvoTor.PerfectIt.Styles.Legacy.DataTypes.Style;

namespace TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt5.Dto
{
    /// <summary>
    /// The "style" element of a PerfectIt 5 style sheet: name, version, parent and built-in flag
    /// are attributes and the rules, global settings and custom checks are StyleItem elements, as in
    /// the <see cref="Style"/> it extends; the description is an attribute of its own.
    /// </summary>
    public class PerfectIt5PftDto : Style
    {
        [XmlAttribute("description")]
        public string Description { get; set; }

        public static Either<Failure, PerfectIt5PftDto> FromDomain(StyleDefinition style) =>
            style.ToStyle()
                .Map(s => new PerfectIt5PftDto
                {
                    Name = s.Name,
                    Version = s.Version,
                    Parent = s.Parent,
                    IsBuiltInStyle = s.IsBuiltInStyle,
                    Items = s.Items,
                    Description = style.Description.Value
                })
                .ToEither(Failure.New("Style cannot be written as a PerfectIt 5 style sheet"));

        public StyleDefinition ToDomain() =>
            this.ToStyleDefinition()
                .Map(s => s.With(Description: StyleDescription.New(Description ?? string.Empty)))
                .IfNone(() => throw new InvalidOperationException("Style sheet holds no valid style"));
    }
}
