/*
 * Holds one shared set of large images chosen once by screen DPI. The private constructor reads
 * Utils.DPI a single time and fills every property from one size band of AddinImages, so all icons
 * in the set share a pixel size. Callers reach the images only through Instance, and the setters
 * are private, so the choice cannot change after construction.
 */
using System.Drawing;
using TorvoTor.Controls.Utilities;
using PerfectIt.Shared;

namespace PerfectIt
{
    internal class LargeIcons
    {
        /// <summary>
        /// Built when the type is first initialized, so it uses whatever Utils.DPI reports at that
        /// moment; a later DPI change does not swap the images.
        /// </summary>
        internal static readonly LargeIcons Instance = new LargeIcons();

        internal Image IeIcon            { get; private set; }
        internal Image ChooseChecks      { get; private set; }
        internal Image ManageStyles      { get; private set; }
        internal Image About             { get; private set; }
        internal Image GettingStarted    { get; private set; }
        internal Image UsingPerfectIt    { get; private set; }
        internal Image RegisterPerfectIt { get; private set; }
        internal Image Cog               { get; private set; }
        internal Image Play              { get; private set; }

        private LargeIcons()
        {
            // Read once into a local so that every band test compares the same value.
            var dpi = Utils.DPI;

            // Bands are tested from the highest threshold down, and the first match wins; for
            // example, a DPI of 168 fails 192, passes 144 and gets the 48 images, while exactly
            // 192 gets the 64 images.
            if (dpi >= 192)
            {
                IeIcon            = AddinImages.Icon_64;
                ChooseChecks      = AddinImages.chooseChecks_64;
                ManageStyles      = AddinImages.manageStyles_64;
                About             = AddinImages.about_64;
                GettingStarted    = AddinImages.gettingStarted_64;
                UsingPerfectIt    = AddinImages.usingPerfectIt_64;
                RegisterPerfectIt = AddinImages.activatePerfectIt_64;
                Cog               = AddinImages.cog_64;
                Play              = AddinImages.play_64;
            }
            else if (dpi >= 144)
            {
                IeIcon            = AddinImages.Icon_48;
                ChooseChecks      = AddinImages.chooseChecks_48;
                ManageStyles      = AddinImages.manageStyles_48;
                About             = AddinImages.about_48;
                GettingStarted    = AddinImages.gettingStarted_48;
                UsingPerfectIt    = AddinImages.usingPerfectIt_48;
                RegisterPerfectIt = AddinImages.activatePerfectIt_48;
                Cog               = AddinImages.cog_48;
                Play              = AddinImages.play_48;
            }
            else if (dpi >= 120)
            {
                IeIcon            = AddinImages.Icon_40;
                ChooseChecks      = AddinImages.chooseChecks_40;
                ManageStyles      = AddinImages.manageStyles_40;
                About             = AddinImages.about_40;
                GettingStarted    = AddinImages.gettingStarted_40;
                UsingPerfectIt    = AddinImages.usingPerfectIt_40;
                RegisterPerfectIt = AddinImages.activatePerfectIt_40;
                Cog               = AddinImages.cog_40;
                Play              = AddinImages.play_40;
            }
            else
            {
                // Any DPI below 120, including zero or a negative value, falls through to the 32
                // images, so every property is assigned on every path.
                IeIcon            = AddinImages.Icon_32;
                ChooseChecks      = AddinImages.chooseChecks_32;
                ManageStyles      = AddinImages.manageStyles_32;
                About             = AddinImages.about_32;
                GettingStarted    = AddinImages.gettingStarted_32;
                UsingPerfectIt    = AddinImages.usingPerfectIt_32;
                RegisterPerfectIt = AddinImages.activatePerfectIt_32;
                Cog               = AddinImages.cog_32;
                Play              = AddinImages.play_32;
            }
        }
    }
   
}
