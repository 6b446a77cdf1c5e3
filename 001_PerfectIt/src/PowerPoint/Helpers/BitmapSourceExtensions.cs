using System.Linq;
using System.Windows.Media.Imaging;

namespace PerfectIt.PowerPoint.Helpers
{
    public static class BitmapSourceExtensions
    {
        /// <summary>
        /// This method is used to check whether two <see cref="BitmapSource"/> are identical
        /// (the start page compares its logos with the view model's EmptyImage).
        /// </summary>
        public static bool IsEqual(this BitmapSource image1, BitmapSource image2)
        {
            if (image1 == null || image2 == null)
            {
                return false;
            }

            if (object.Equals(image1, image2))
            {
                return true;
            }

            if (image1.PixelWidth != image2.PixelWidth || image1.PixelHeight != image2.PixelHeight || image1.Format != image2.Format)
            {
                return false;
            }

            return Pixels(image1).SequenceEqual(Pixels(image2));
        }

        private static byte[] Pixels(BitmapSource image)
        {
            var stride = (image.PixelWidth * image.Format.BitsPerPixel + 7) / 8;
            var pixels = new byte[stride * image.PixelHeight];
            image.CopyPixels(pixels, stride, 0);
            return pixels;
        }
    }
}
