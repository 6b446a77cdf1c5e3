/*
 * Maps the screen DPI to one of several bitmap resources for each add-in image, so icons and logos
 * are picked at a size suited to the display scale. The static properties on the outer class hand
 * out a wrapper object on every read. Each nested wrapper derives from DpiImage and overrides
 * GetImageNormal, which walks a descending chain of DPI thresholds and returns the first resource
 * whose threshold the requested DPI meets. Any DPI below 120 falls through to the smallest
 * resource.
 */
using TorvoTor.Controls;
using PerfectIt.Shared;
using System.Drawing;

namespace PerfectIt
{
    internal class AddinDPIImages
    {
        /// <summary>
        /// Each of these properties constructs a new instance on every get, so callers that compare
        /// or cache the returned object get a different reference each time.
        /// </summary>
        public static FoundMistakeImage FoundMistake
        {
            get { return new FoundMistakeImage(); }
        }
        public static FixedMistakeImage FixedMistake
        {
            get { return new FixedMistakeImage(); }
        }
        public static PerfectItBigImage PerfectItBig
        {
            get { return new PerfectItBigImage(); }
        }
        public static PerfectItTextImage PerfectItText
        {
            get { return new PerfectItTextImage(); }
        }
        public static PerfectItWhiteTextImage PerfectItWhiteText
        {
            get { return new PerfectItWhiteTextImage(); }
        }

        public class FoundMistakeImage : DpiImage
        {
            /// <summary>
            /// Normal version for this image at the requested DPI
            /// </summary>
            /// <param name="dpi">DPI value</param>
            /// <returns>image</returns>
            protected override Image GetImageNormal(int dpi)
            {
                // Thresholds are tested from highest to lowest, so their order matters: for dpi
                // 150 the 192 and 168 tests fail and 144 passes, returning found_mistake_24, while
                // moving a lower test above a higher one would shadow it.
                return
                    dpi >= 192 ? AddinImages.found_mistake_32 :
                    dpi >= 168 ? AddinImages.found_mistake_28 :
                    dpi >= 144 ? AddinImages.found_mistake_24 :
                    dpi >= 120 ? AddinImages.found_mistake_20 :
                    AddinImages.found_mistake_16;
            }
        }

        public class FixedMistakeImage : DpiImage
        {
            /// <summary>
            /// Normal version for this image at the requested DPI
            /// </summary>
            /// <param name="dpi">DPI value</param>
            /// <returns>image</returns>
            protected override Image GetImageNormal(int dpi)
            {
                return
                    dpi >= 192 ? AddinImages.fixed_mistake_32 :
                    dpi >= 168 ? AddinImages.fixed_mistake_28 :
                    dpi >= 144 ? AddinImages.fixed_mistake_24 :
                    dpi >= 120 ? AddinImages.fixed_mistake_20 :
                    AddinImages.fixed_mistake_16;
            }
        }

        public class PerfectItBigImage : DpiImage
        {
            /// <summary>
            /// Normal version for this image at the requested DPI
            /// </summary>
            /// <param name="dpi">DPI value</param>
            /// <returns>image</returns>
            protected override Image GetImageNormal(int dpi)
            {
                // Unlike the other images this chain has no 168 step, so any dpi from 144 through
                // 191 returns Icon_96.
                return
                    dpi >= 192 ? AddinImages.Icon_128 :
                    dpi >= 144 ? AddinImages.Icon_96 :
                    dpi >= 120 ? AddinImages.Icon_80 :
                    AddinImages.Icon_64;
            }
        }

        public class PerfectItTextImage : DpiImage
        {
            /// <summary>
            /// Normal version for this image at the requested DPI
            /// </summary>
            /// <param name="dpi">DPI value</param>
            /// <returns>image</returns>
            protected override Image GetImageNormal(int dpi)
            {
                // Every value at or above 192 returns the _300 resource, because the chain has no
                // higher step, so dpi 288 gives the same image as 192.
                return
                    dpi >= 192 ? AddinImages.PerfectItDarkText_300 :
                    dpi >= 168 ? AddinImages.PerfectItDarkText_275 :
                    dpi >= 144 ? AddinImages.PerfectItDarkText_225 :
                    dpi >= 120 ? AddinImages.PerfectItDarkText_200 :
                    AddinImages.PerfectItDarkText_150;
            }
        }

        public class PerfectItWhiteTextImage : DpiImage
        {
            /// <summary>
            /// Normal version for this image at the requested DPI
            /// </summary>
            /// <param name="dpi">DPI value</param>
            /// <returns>image</returns>
            protected override Image GetImageNormal(int dpi)
            {
                return
                    dpi >= 192 ? AddinImages.PerfectItWhiteText_300 :
                    dpi >= 168 ? AddinImages.PerfectItWhiteText_275 :
                    dpi >= 144 ? AddinImages.PerfectItWhiteText_225 :
                    dpi >= 120 ? AddinImages.PerfectItWhiteText_200 :
                    AddinImages.PerfectItWhiteText_150;
            }
        }
    }
}
