/*
 * Immutable view model for one style's details: its id, description, optional logo bitmap, a flag
 * for a remove icon, and a flag-plus-style pair for a parent-branding balloon.
 */
using System.Drawing;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Models
{
  public class StyleDetailsModel : LanguageExt.Record<StyleDetailsModel>
  {
    private readonly StyleId name;
    private readonly StyleDescription description;
    private readonly Option<Bitmap> logo;
    private readonly bool showRemoveIcon;
    private readonly (bool, StyleId) showParentBrandingBalloon;

    /// <summary>
    /// Private, so instances come only from New, which supplies the balloon default.
    /// </summary>
    private StyleDetailsModel(StyleId name, StyleDescription description, Option<Bitmap> logo, (bool, StyleId) showParentBrandingBalloon, bool showRemoveIcon = false)
    {
      this.name = name;
      this.description = description;
      this.logo = logo;
      this.showRemoveIcon = showRemoveIcon;
      this.showParentBrandingBalloon = showParentBrandingBalloon;
    }

    public StyleId Name => this.name;

    public StyleDescription Description => this.description;

    public Option<Bitmap> Logo => this.logo;

    public bool ShowRemoveIcon => this.showRemoveIcon;

    public (bool, StyleId) ShowParentBrandingBalloon => this.showParentBrandingBalloon;

    public static StyleDetailsModel New(
      StyleId styleId,
      StyleDescription styleDescription,
      Option<Bitmap> branding,
      bool enableRemoveIcon = false,
      (bool, StyleId)? showParentBrandingBalloon = null)
    {
      // A missing balloon argument becomes (false, StyleId.Empty), so ShowParentBrandingBalloon is
      // never null and its flag reads false unless the caller turns it on.
      return new StyleDetailsModel(
        styleId,
        styleDescription,
        branding,
        showParentBrandingBalloon ?? (false, StyleId.Empty),
        enableRemoveIcon);
    }
  }
}
