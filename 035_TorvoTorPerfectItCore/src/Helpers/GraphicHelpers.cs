/*
 * Scales bitmaps to fit a size, converts them to and from byte sequences, and compares them pixel
 * by pixel. Resize keeps the aspect ratio, ToSeq always writes PNG bytes, and IsEqual does cheap
 * checks for null, the same instance, size and pixel format before it scans any pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using LanguageExt;

using static LanguageExt.List;
using static LanguageExt.Prelude;


namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class GraphicHelpers
    {
        public static Bitmap Resize(this Bitmap image, Size size)
        {
            var (canvasWidth, canvasHeight) = (size.Width, size.Height);

            var heightRatio = (float)canvasHeight / image.Height;

            var widthRatio = (float)canvasWidth / image.Width;

            // The smaller ratio makes both sides fit, e.g. 200x100 into a 100x100 canvas gives
            // ratios 1.0 and 0.5, so 0.5 and a 100x50 result.
            var ratio = Math.Min(heightRatio, widthRatio);

            // The int casts truncate, so fractional sizes round down.
            return new Bitmap(image, (int)(image.Width * ratio), (int)(image.Height * ratio));
        }

        public static Bitmap ToBitmap(this Seq<byte> bytes)
        {
            // The bitmap reads from its stream for its whole lifetime, so the stream stays open.
            var stream = new MemoryStream(bytes.ToArray());
            return new Bitmap(stream);
        }

        public static Seq<byte> ToSeq(this Bitmap bitmap)
        {
            using (var ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);

                return ms.ToArray().ToSeq();
            }
        }

        /// <summary>
        /// This method is used to check whether two <see cref="Bitmap"/> are identical.
        /// </summary>
        public static bool IsEqual(this Bitmap bmp1, Bitmap bmp2)
        {
            if (bmp1 == null || bmp2 == null)
            {
                return false;
            }

            // Equal instances return true without a pixel scan.
            if (object.Equals(bmp1, bmp2))
            {
                return true;
            }

            // The loops below use bmp1's bounds, so matching sizes keep bmp2 reads in range.
            if (bmp1.Size.Equals(bmp2.Size) == false || bmp1.PixelFormat.Equals(bmp2.PixelFormat) == false)
            {
                return false;
            }

            for (int column = 0; column < bmp1.Width; ++column)
            {
                for (int row = 0; row < bmp1.Height; ++row)
                {
                    // The scan stops at the first pixel that differs.
                    if (bmp1.GetPixel(column, row).Equals(bmp2.GetPixel(column, row)) == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
