/*
 * Picks one small, one medium and one large image by the screen's DPI when the single shared
 * instance is built, then hands them out through getters. The private setters are only called
 * during that choice.
 */
using System.Drawing;
using TorvoTor.Controls.Utilities;

/// <summary>
/// Holds the small, medium and large images that suit the screen's DPI.
/// </summary>
internal sealed class ImageSet
{
    private Image smallImage;
    private Image mediumImage;
    private Image largeImage;

    /// <summary>
    /// Built once at type initialization, so the DPI is read a single time and later DPI changes do
    /// not swap the images.
    /// </summary>
    internal static ImageSet Instance = new ImageSet();

    private ImageSet()
    {
        int dpi = Utils.DPI;

        // Thresholds are checked from highest down, so a DPI of 150 takes the 144 branch and
        // anything below 120 falls to the last set.
        if (dpi >= 192)
        {
            SetSmallImage(ImageResources.LoadImage77());
            SetMediumImage(ImageResources.LoadImage37());
            SetLargeImage(ImageResources.LoadImage87());
        }
        else if (dpi >= 144)
        {
            SetSmallImage(ImageResources.LoadImage76());
            SetMediumImage(ImageResources.LoadImage36());
            SetLargeImage(ImageResources.LoadImage86());
        }
        else if (dpi >= 120)
        {
            SetSmallImage(ImageResources.LoadImage75());
            SetMediumImage(ImageResources.LoadImage35());
            SetLargeImage(ImageResources.LoadImage85());
        }
        else
        {
            SetSmallImage(ImageResources.LoadImage74());
            SetMediumImage(ImageResources.LoadImage34());
            SetLargeImage(ImageResources.LoadImage84());
        }
    }

    internal Image GetSmallImage() => smallImage;

    private void SetSmallImage(Image image) => smallImage = image;

    internal Image GetMediumImage() => mediumImage;

    private void SetMediumImage(Image image) => mediumImage = image;

    internal Image GetLargeImage() => largeImage;

    private void SetLargeImage(Image image) => largeImage = image;
}
