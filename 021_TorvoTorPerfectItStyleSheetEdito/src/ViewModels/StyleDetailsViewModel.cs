namespace TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;

using PerfectIt.DataTypes.Styles;

using LanguageExt;
using LanguageExt.ClassInstances;

using System;
using System.Drawing;
using System.Runtime.Serialization;

/// <summary>Represents a view model for <see cref="StyleDefinition"/> objects for binding in the UI.</summary>
[Serializable]
public sealed class StyleDetailsViewModel : IEquatable<StyleDetailsViewModel>, IComparable<StyleDetailsViewModel>, IComparable
{
    /// <summary>Initializes a new instance of the <see cref="StyleDetailsViewModel"/> class.</summary>
    /// <param name="Style">The user's chosen style (possibly with their custom changes added).</param>
    /// <param name="Logo">An <see cref="Option{T}"/> containing a the logo that was specified by the style, if it is available.</param>
    /// <param name="ShowRemoveIcon">A value indicating whether to show the destructive action of removing part or whole of a style.</param>
    /// <param name="StyleUpgradeText">Custom plain-text to be displayed above the style name if applicable, or the empty string.</param>
    public StyleDetailsViewModel(
        StyleDefinition Style,
        Option<Bitmap> Logo,
        bool ShowRemoveIcon,
        string StyleUpgradeText)
        => (this.Style, this.Logo, this.ShowRemoveIcon, this.StyleUpgradeText) = (Style, Logo, ShowRemoveIcon, StyleUpgradeText);
    /// <summary>Initializes a new instance of the <see cref="StyleDetailsViewModel"/> class during deserialization.</summary>
    /// <param name="info">The <see cref="SerializationInfo"/> containing the context of the deserialization.</param>
    /// <param name="context">The <see cref="StreamingContext"/> containing the context of the deserialization.</param>
    private StyleDetailsViewModel(SerializationInfo info, StreamingContext context)
    {
        // The names read here must match the names written in GetObjectData, because both sides
        // use nameof on the same properties. Renaming a property therefore breaks deserialization
        // of data saved under the old name.
        Style = (StyleDefinition)info.GetValue(nameof(Style), typeof(StyleDefinition))!;
        Logo = (Option<Bitmap>)info.GetValue(nameof(Logo), typeof(Option<Bitmap>))!;
        ShowRemoveIcon = (bool)info.GetValue(nameof(ShowRemoveIcon), typeof(bool))!;
        StyleUpgradeText = (string)info.GetValue(nameof(StyleUpgradeText), typeof(string))!;
    }
    /// <summary>Gets the user's chosen style (possibly with their custom changes added).</summary>
    public StyleDefinition Style { get; }
    /// <summary>Gets the name of the chosen style.</summary>
    public StyleId Name => Style.Id;
    /// <summary>Gets a value indicating whether the style name can be edited by the user.</summary>
    public bool CanEditName => !Style.IsBuiltInStyle;
    /// <summary>Gets the name of the parent style, if it has one.</summary>
    public Option<StyleId> Parent => Style.ParentStyleId;
    /// <summary>Gets the description of this style.</summary>
    public StyleDescription Description => Style.Description;
    /// <summary>
    /// Gets an <see cref="Option{T}"/> containing a the logo that was specified by the style, if it is available.
    /// </summary>
    public Option<Bitmap> Logo { get; }
    /// <summary>Gets a value indicating whether to show the destructive action of removing part or whole of a style.</summary>
    public bool ShowRemoveIcon { get; }
    /// <summary>Gets a value indicating whether to show the parent styles's branding.</summary>
    public (bool BalloonVisible, StyleId ParentStyleName) ShowParentBrandingBalloon =>
        Parent.Match(
            m => (BalloonVisible: true, ParentStyleName: m),
            () => (BalloonVisible: false, ParentStyleName: null));
    /// <summary>Gets a value indicating whether to show the style update balloon.</summary>
    public bool ShowStyleUpgradeNotice => StyleUpgradeText != string.Empty;
    /// <summary>Gets custom plain-text to be displayed above the style name if applicable, or the empty string.</summary>
    public string StyleUpgradeText { get; }
    /// <summary>Creates an instance of the <see cref="StyleDetailsViewModel"/> class.</summary>
    /// <param name="Style">The user's chosen style (possibly with their custom changes added).</param>
    /// <param name="Logo">An <see cref="Option{T}"/> containing a the logo that was specified by the style, if it is available.</param>
    /// <param name="ShowRemoveIcon">A value indicating whether to show the destructive action of removing part or whole of a style.</param>
    /// <param name="StyleUpgradeText">Custom plain-text to be displayed above the style name if applicable, or the empty string.</param>
    /// <returns>A new <see cref="StyleDetailsViewModel"/>.</returns>
    public static StyleDetailsViewModel New(
        StyleDefinition Style,
        Option<Bitmap> Logo,
        bool ShowRemoveIcon,
        string StyleUpgradeText) => new(Style, Logo, ShowRemoveIcon, StyleUpgradeText);
    /// <summary>
    /// Populates a serialization information object with the data needed to serialize this <see cref="StyleDetailsViewModel"/>.
    /// </summary>
    /// <param name="info">The serialization data.</param>
    /// <param name="context">The streaming context.</param>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        // Logo is serialized inside its Option wrapper, so the Bitmap within it has to be
        // serializable for a stored Some value to round-trip.
        info.AddValue(nameof(Style), Style);
        info.AddValue(nameof(Logo), Logo);
        info.AddValue(nameof(ShowRemoveIcon), ShowRemoveIcon);
        info.AddValue(nameof(StyleUpgradeText), StyleUpgradeText);
    }
    /// <inheritdoc/>
    /// <remarks>Generated equality operator is implemented by LanguageExt.</remarks>
    public static bool operator ==(StyleDetailsViewModel x, StyleDetailsViewModel y) => x?.Equals(y) ?? x is null && y is null;
    /// <inheritdoc/>
    /// <remarks>Generated equality operator is implemented by LanguageExt.</remarks>
    public static bool operator !=(StyleDetailsViewModel x, StyleDetailsViewModel y) => !(x == y);
    /// <inheritdoc/>
    /// <remarks>Generated comparison operator is implemented by LanguageExt.</remarks>
    public static bool operator >(StyleDetailsViewModel x, StyleDetailsViewModel y) => !ReferenceEquals(x, y) && x is object && x.CompareTo(y) > 0;
    /// <inheritdoc/>
    /// <remarks>Generated comparison operator is implemented by LanguageExt.</remarks>
    public static bool operator <(StyleDetailsViewModel x, StyleDetailsViewModel y) => !ReferenceEquals(x, y) && (x is null || x.CompareTo(y) < 0);
    /// <inheritdoc/>
    /// <remarks>Generated comparison operator is implemented by LanguageExt.</remarks>
    public static bool operator >=(StyleDetailsViewModel x, StyleDetailsViewModel y) => ReferenceEquals(x, y) || x is object && x.CompareTo(y) >= 0;
    /// <inheritdoc/>
    /// <remarks>Generated comparison operator is implemented by LanguageExt.</remarks>
    public static bool operator <=(StyleDetailsViewModel x, StyleDetailsViewModel y) => ReferenceEquals(x, y) || x is null || x.CompareTo(y) <= 0;
    /// <inheritdoc/>
    /// <remarks>Generated equality operator is implemented by LanguageExt.</remarks>
    public bool Equals(StyleDetailsViewModel other) =>
        !(other is null) &&
        new EqDefault<StyleDefinition>().Equals(Style, other.Style) &&
        new EqDefault<Option<Bitmap>>().Equals(Logo, other.Logo) &&
        new EqDefault<bool>().Equals(ShowRemoveIcon, other.ShowRemoveIcon) &&
        new EqDefault<string>().Equals(StyleUpgradeText, other.StyleUpgradeText);
    /// <inheritdoc/>
    /// <remarks>Generated equality operator is implemented in <see cref="Equals(StyleDetailsViewModel)"/> and called by LanguageExt.</remarks>
    public override bool Equals(object obj) => obj is StyleDetailsViewModel x && Equals(x);
    /// <inheritdoc/>
    /// <remarks>Generated comparison operator is implemented by LanguageExt.</remarks>
    public int CompareTo(object obj) => obj is StyleDetailsViewModel x ? CompareTo(x) : 1;
    /// <inheritdoc/>
    /// <remarks>Generated comparison operator is implemented by LanguageExt.</remarks>
    public int CompareTo(StyleDetailsViewModel other)
    {
        // A null other sorts before this instance, so any instance compares greater than null. The
        // fields are then compared in declaration order and the first nonzero result decides,
        // which makes Style the primary sort key and StyleUpgradeText the last tie-breaker.
        if (other is null) return 1;
        // This initial zero is overwritten at once by the first comparison and only documents the
        // result when every field is equal.
        var cmp = 0;
        cmp = new OrdDefault<StyleDefinition>().Compare(Style, other.Style);
        if (cmp != 0) return cmp;
        cmp = new OrdDefault<Option<Bitmap>>().Compare(Logo, other.Logo);
        if (cmp != 0) return cmp;
        cmp = new OrdDefault<bool>().Compare(ShowRemoveIcon, other.ShowRemoveIcon);
        if (cmp != 0) return cmp;
        // A string with text and an empty upgrade text compare as unequal here, even though both
        // may be shown the same way when no notice is displayed.
        cmp = new OrdDefault<string>().Compare(StyleUpgradeText, other.StyleUpgradeText);
        if (cmp != 0) return cmp;
        return 0;
    }
    /// <inheritdoc/>
    /// <remarks>Generated hash-code is implemented by LanguageExt.</remarks>
    public override int GetHashCode()
    {
        // The unchecked block lets the multiplications overflow and wrap instead of throwing when
        // checked arithmetic is enabled for the build.
        unchecked
        {
            // This starting value is the FNV-1 32-bit offset basis 2166136261 reinterpreted as a
            // signed int.
            var hash = -2128831035;
            hash = (new HashableDefault<StyleDefinition>().GetHashCode(Style) ^ hash) * 16777619;
            hash = (new HashableDefault<Option<Bitmap>>().GetHashCode(Logo) ^ hash) * 16777619;
            hash = (new HashableDefault<bool>().GetHashCode(ShowRemoveIcon) ^ hash) * 16777619;
            // Each field's hash is XORed into the running value and then multiplied by the FNV
            // prime 16777619, starting from the FNV offset basis written as a signed int. Overflow
            // wraps because of the unchecked block, so the result may be negative. The fields are
            // mixed in declaration order, so reordering these lines changes every hash without
            // changing equality.
            hash = (new HashableDefault<string>().GetHashCode(StyleUpgradeText) ^ hash) * 16777619;
            return hash;
        }
    }
    /// <inheritdoc/>
    /// <remarks>Generated toString is implemented by LanguageExt.</remarks>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder("{ ");
        // Prelude.isnull is applied to the value-type fields too, so for ShowRemoveIcon the null
        // branch cannot be taken. The output opens with "{ " but closes with ")", for example "{
        // Style = ..., Logo = None, ShowRemoveIcon = True, StyleUpgradeText = )".
        sb.Append(Prelude.isnull(Style) ? "null" : $"Style = {Style}");
        sb.Append(", ");
        sb.Append(Prelude.isnull(Logo) ? "null" : $"Logo = {Logo}");
        sb.Append(", ");
        sb.Append(Prelude.isnull(ShowRemoveIcon) ? "null" : $"ShowRemoveIcon = {ShowRemoveIcon}");
        sb.Append(", ");
        sb.Append(Prelude.isnull(StyleUpgradeText) ? "null" : $"StyleUpgradeText = {StyleUpgradeText}");
        // The closing character does not match the opening brace, so code that parses this text
        // must not expect balanced brackets.
        sb.Append(')');
        return sb.ToString();
    }
    /// <inheritdoc/>
    /// <remarks>Generated copy function is implemented by LanguageExt.</remarks>
    public StyleDetailsViewModel With(
        StyleDefinition Style = null,
        Option<Bitmap>? Logo = null,
        bool? ShowRemoveIcon = null,
        string StyleUpgradeText = null) =>
        new(
            Style ?? this.Style,
            Logo ?? this.Logo,
            ShowRemoveIcon ?? this.ShowRemoveIcon,
            StyleUpgradeText ?? this.StyleUpgradeText);
    /// <inheritdoc/>
    /// <remarks>Generated setter is implemented by LanguageExt.</remarks>
    public static Lens<StyleDetailsViewModel, StyleDefinition> style => Lens<StyleDetailsViewModel, StyleDefinition>.New(m => m.Style, m => x => x.With(Style: m));
    /// <inheritdoc/>
    /// <remarks>Generated setter is implemented by LanguageExt.</remarks>
    public static Lens<StyleDetailsViewModel, Option<Bitmap>> logo => Lens<StyleDetailsViewModel, Option<Bitmap>>.New(m => m.Logo, m => x => x.With(Logo: m));
    /// <inheritdoc/>
    /// <remarks>Generated setter is implemented by LanguageExt.</remarks>
    public static Lens<StyleDetailsViewModel, bool> showRemoveIcon => Lens<StyleDetailsViewModel, bool>.New(m => m.ShowRemoveIcon, m => x => x.With(ShowRemoveIcon: m));
    /// <inheritdoc/>
    /// <remarks>Generated setter is implemented by LanguageExt.</remarks>
    public static Lens<StyleDetailsViewModel, string> styleUpgradeText => Lens<StyleDetailsViewModel, string>.New(m => m.StyleUpgradeText, m => x => x.With(StyleUpgradeText: m));
}
