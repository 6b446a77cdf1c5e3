/*
 * Supplies bitmaps for the custom controls, chosen by DPI and, for some glyphs, by theme and
 * state. DpiImage caches one image per visual state and falls back from pressed to highlight to
 * normal when a subclass supplies fewer variants. DpiImages holds one shared instance per glyph
 * and a current theme, and Initialize clears the caches that depend on the theme. Every subclass
 * maps DPI to a resource with the same thresholds, and the first DPI requested for each state
 * stays cached until Reset.
 */
using System.Windows.Forms;
using System.Drawing;
using TorvoTor.Controls.Properties;

namespace TorvoTor.Controls
{
    public class DpiImage
    {
        /// <summary>
        /// Cache slots, one per state; null means not yet fetched. Each slot is filled lazily by
        /// GetImage.
        /// </summary>
        protected Image image;
		protected Image imageHighlight;
		protected Image imageClicked;

        public DpiImage()
        {
        }

        protected virtual Image GetImageNormal(int dpi)
        {
            return null;
        }

        /// <summary>
        /// The default highlight is the normal image, so subclasses without a hover variant look
        /// the same when focused.
        /// </summary>
        protected virtual Image GetImageHighlight(int dpi)
        {
            return GetImageNormal(dpi);
        }

        /// <summary>
        /// The default pressed image is the highlight, which may itself fall back to normal, so a
        /// subclass that overrides only normal and highlight shows the highlight when pressed.
        /// </summary>
        protected virtual Image GetImageClicked(int dpi)
        {
            return GetImageHighlight(dpi);
        }

        /// <summary>
        /// Shares the normal-state slot with GetImage(state, dpi), so whichever runs first fixes
        /// the image for that DPI.
        /// </summary>
        public Image GetImage(int dpi)
        {
            if (image == null)
                image = GetImageNormal(dpi);

            return image;
        }

        /// <summary>
        /// isFocused maps to highlight, isPressed to clicked, and any other state to normal; each
        /// slot is fetched at most once until Reset, even if a later call passes another dpi.
        /// </summary>
        public Image GetImage(ControlState state, int dpi)
        {
            switch (state)
            {
                case ControlState.isFocused:
                    // A null result leaves the slot empty, so the fetch is repeated on the next
                    // call.
                    if (imageHighlight == null)
                        imageHighlight = GetImageHighlight(dpi);
                    return imageHighlight;

                case ControlState.isPressed:
                    if (imageClicked == null)
                        imageClicked = GetImageClicked(dpi);
                    return imageClicked;

                default:
                    if (image == null)
                        image = GetImageNormal(dpi);
                    return image;
            }
        }

        /// <summary>
        /// Drops the cached references without disposing them, so the next request fetches again
        /// with the current DPI and theme.
        /// </summary>
        public void Reset()
        {
            imageHighlight = null;
            imageClicked = null;
            image = null;
        }
    }

    public static class DpiImages
    {
        /// <summary>
        /// Read by the theme-aware image classes each time they fetch; changing it alone does not
        /// refresh images that are already cached.
        /// </summary>
        public static OfficeTheme CurrentTheme = OfficeTheme.Unknown;
        /// <summary>
        /// One shared instance per glyph; their caches are process-wide, so every control drawing
        /// the same glyph gets the same Image object until Reset.
        /// </summary>
        public static CheckBoxImage CheckBox = new();
        public static ArrowExpandImage ArrowExpand = new();
        public static ArrowDropImage ArrowDrop = new();
        public static ArrowComboImage ArrowCombo = new();
        public static ArrowDownImage ArrowDown = new();
        public static RepeatImage Repeat = new();
        public static RestartImage Restart = new();
        public static QuestionImage Question = new();
		public static RadioButonCheckedImage RadioButonChecked = new();
        public static RadioButonUncheckedImage RadioButonUnchecked = new();
        public static TriangleShowImage TriangleShow = new();
        public static TriangleHideImage TriangleHide = new();

        /// <summary>
        /// Clears only the six instances whose normal image depends on CurrentTheme; the other
        /// glyphs ignore the theme and keep their cached images.
        /// </summary>
        public static void Initialize(OfficeTheme scheme)
        {
            CurrentTheme = scheme;

            Repeat.Reset();
            Restart.Reset();
            Question.Reset();
            ArrowDown.Reset();
			RadioButonChecked.Reset();
			RadioButonUnchecked.Reset();
        }

        public class ArrowComboImage : DpiImage
        {
            public ArrowComboImage()
            {
            }

            /// <summary>
            /// DPI to resource: 192 and above, 168 to 191, 144 to 167, 120 to 143, and below 120
            /// each select one resource; 150 DPI, for example, falls in the 144 band and returns
            /// combo138.
            /// </summary>
            protected override Image GetImageNormal(int dpi)
            {
                if (dpi >= 192)
                    return Resources.combo188;

                if (dpi >= 168)
                    return Resources.combo163;

                if (dpi >= 144)
                    return Resources.combo138;

                if (dpi >= 120)
                    return Resources.combo113;

                // Below 120, including 96 and any lower or zero value, the smallest resource is
                // returned.
                return Resources.combo88;
            }
        }

        public class ArrowDownImage : DpiImage
        {
            public ArrowDownImage()
            {
            }

            protected override Image GetImageNormal(int dpi)
            {
                // Dark variants, with the suffix d, are used for the DarkGray and Black themes
                // only; every other theme, Unknown included, gets the light set.
                bool IsDarkTheme = CurrentTheme == OfficeTheme.DarkGray || CurrentTheme == OfficeTheme.Black;

                if (dpi >= 192)
                    return IsDarkTheme ? Resources.nxgDown188d : Resources.nxgDown188;

                if (dpi >= 168)
                    return IsDarkTheme ? Resources.nxgDown163d : Resources.nxgDown163;

                if (dpi >= 144)
                    return IsDarkTheme ? Resources.nxgDown138d : Resources.nxgDown138;

                if (dpi >= 120)
                    return IsDarkTheme ? Resources.nxgDown113d : Resources.nxgDown113;

                return IsDarkTheme ? Resources.nxgDown88d : Resources.nxgDown88;
            }
        }

        public class ArrowDropImage : DpiImage
        {
            public ArrowDropImage()
            {
            }

            /// <summary>
            /// Same DPI bands as ArrowComboImage; with no theme or state variants, every state
            /// returns this resource, each in its own cache slot.
            /// </summary>
            protected override Image GetImageNormal(int dpi)
            {
                if (dpi >= 192)
                    return Resources.dropdown188;

                if (dpi >= 168)
                    return Resources.dropdown163;

                if (dpi >= 144)
                    return Resources.dropdown138;

                if (dpi >= 120)
                    return Resources.dropdown113;

                return Resources.dropdown88;
            }
        }

        public class ArrowExpandImage : DpiImage
        {
            public ArrowExpandImage()
            {
            }

            /// <summary>
            /// Same bands again: 96 DPI falls below 120 and returns expander88, while exactly 120
            /// DPI returns expander113.
            /// </summary>
            protected override Image GetImageNormal(int dpi)
            {
                if (dpi >= 192)
                    return Resources.expander188;

                if (dpi >= 168)
                    return Resources.expander163;

                if (dpi >= 144)
                    return Resources.expander138;

                if (dpi >= 120)
                    return Resources.expander113;

                return Resources.expander88;
            }
        }

        /// <summary>
        /// The only glyph with distinct normal, highlight and pressed sets, so all three state
        /// slots hold different bitmaps.
        /// </summary>
        public class CheckBoxImage : DpiImage
        {
            public CheckBoxImage()
            {
            }

            protected override Image GetImageNormal(int dpi)
            {
                if (dpi >= 192)
                    return Resources.slc188;

                if (dpi >= 168)
                    return Resources.slc163;

                if (dpi >= 144)
                    return Resources.slc138;

                if (dpi >= 120)
                    return Resources.slc113;

                return Resources.slc88;
            }

            /// <summary>
            /// Hover set, chosen with the same bands as the normal set.
            /// </summary>
            protected override Image GetImageHighlight(int dpi)
            {
                if (dpi >= 192)
                    return Resources.slcH188;

                if (dpi >= 168)
                    return Resources.slcH163;

                if (dpi >= 144)
                    return Resources.slcH138;

                if (dpi >= 120)
                    return Resources.slcH113;

                return Resources.slcH88;
            }

            /// <summary>
            /// Pressed set; overriding this method stops the default fallback to the highlight
            /// image.
            /// </summary>
            protected override Image GetImageClicked(int dpi)
            {
                if (dpi >= 192)
                    return Resources.slcD188;

                if (dpi >= 168)
                    return Resources.slcD163;

                if (dpi >= 144)
                    return Resources.slcD138;

                if (dpi >= 120)
                    return Resources.slcD113;

                return Resources.slcD88;
            }
        }

        public class QuestionImage : DpiImage
        {
            public QuestionImage()
            {
            }

            protected override Image GetImageNormal(int dpi)
            {
                // The theme is read at fetch time, so after a theme change the cached image stays
                // until Initialize or Reset clears it.
                bool IsDarkTheme = CurrentTheme == OfficeTheme.DarkGray || CurrentTheme == OfficeTheme.Black;

                if (dpi >= 192)
                    return IsDarkTheme ? Resources.question188d : Resources.question188;

                if (dpi >= 168)
                    return IsDarkTheme ? Resources.question163d : Resources.question163;

                if (dpi >= 144)
                    return IsDarkTheme ? Resources.question138d : Resources.question138;

                if (dpi >= 120)
                    return IsDarkTheme ? Resources.question113d : Resources.question113;

                return IsDarkTheme ? Resources.question88d : Resources.question88;
            }
        }

        public class RadioButonCheckedImage : DpiImage
        {
            public RadioButonCheckedImage()
            {
            }

            protected override Image GetImageNormal(int dpi)
            {
                bool IsDarkTheme = CurrentTheme == OfficeTheme.DarkGray || CurrentTheme == OfficeTheme.Black;

                // Dark resources here carry a capital D suffix; 200 DPI with the Black theme
                // returns rbc188D.
                if (dpi >= 192)
                    return IsDarkTheme ? Resources.rbc188D : Resources.rbc188;

                if (dpi >= 168)
                    return IsDarkTheme ? Resources.rbc163D : Resources.rbc163;

                if (dpi >= 144)
                    return IsDarkTheme ? Resources.rbc138D : Resources.rbc138;

                if (dpi >= 120)
                    return IsDarkTheme ? Resources.rbc113D : Resources.rbc113;

                return IsDarkTheme ? Resources.rbc88D : Resources.rbc88;
            }
        }

        public class RadioButonUncheckedImage : DpiImage
        {
            public RadioButonUncheckedImage()
            {
            }

            protected override Image GetImageNormal(int dpi)
            {
                bool IsDarkTheme = CurrentTheme == OfficeTheme.DarkGray || CurrentTheme == OfficeTheme.Black;

                // Mirrors RadioButonCheckedImage band for band and theme for theme, so a checked
                // and unchecked pair always comes from the same band.
                if (dpi >= 192)
                    return IsDarkTheme ? Resources.rbu188D : Resources.rbu188;

                if (dpi >= 168)
                    return IsDarkTheme ? Resources.rbu163D : Resources.rbu163;

                if (dpi >= 144)
                    return IsDarkTheme ? Resources.rbu138D : Resources.rbu138;

                if (dpi >= 120)
                    return IsDarkTheme ? Resources.rbu113D : Resources.rbu113;

                return IsDarkTheme ? Resources.rbu88D : Resources.rbu88;
            }
        }

        public class RepeatImage : DpiImage
        {
            public RepeatImage()
            {
            }

            protected override Image GetImageNormal(int dpi)
            {
                bool IsDarkTheme = CurrentTheme == OfficeTheme.DarkGray || CurrentTheme == OfficeTheme.Black;

                // With dpi 168 and a light theme this returns repeat163; at 167 it drops to
                // repeat138.
                if (dpi >= 192)
                    return IsDarkTheme ? Resources.repeat188D : Resources.repeat188;

                if (dpi >= 168)
                    return IsDarkTheme ? Resources.repeat163D : Resources.repeat163;

                if (dpi >= 144)
                    return IsDarkTheme ? Resources.repeat138D : Resources.repeat138;

                if (dpi >= 120)
                    return IsDarkTheme ? Resources.repeat113D : Resources.repeat113;

                return IsDarkTheme ? Resources.repeat88D : Resources.repeat88;
            }
        }

        public class RestartImage : DpiImage
        {
            public RestartImage()
            {
            }

            protected override Image GetImageNormal(int dpi)
            {
                bool IsDarkTheme = CurrentTheme == OfficeTheme.DarkGray || CurrentTheme == OfficeTheme.Black;

                // Uses the rerun resources; as a theme-aware glyph it is among those that
                // Initialize resets.
                if (dpi >= 192)
                    return IsDarkTheme ? Resources.rerun188D : Resources.rerun188;

                if (dpi >= 168)
                    return IsDarkTheme ? Resources.rerun163D : Resources.rerun163;

                if (dpi >= 144)
                    return IsDarkTheme ? Resources.rerun138D : Resources.rerun138;

                if (dpi >= 120)
                    return IsDarkTheme ? Resources.rerun113D : Resources.rerun113;

                return IsDarkTheme ? Resources.rerun88D : Resources.rerun88;
            }
        }

        /// <summary>
        /// Overrides normal and highlight only, so the pressed state falls back to the highlight
        /// image through GetImageClicked.
        /// </summary>
        public class TriangleHideImage : DpiImage
        {
            public TriangleHideImage()
            {
            }

            protected override Image GetImageNormal(int dpi)
            {
                // Used for any state other than focused or pressed, for example isUp.
                if (dpi >= 192)
                    return Resources.triangleHideN188;

                if (dpi >= 168)
                    return Resources.triangleHideN163;

                if (dpi >= 144)
                    return Resources.triangleHideN138;

                if (dpi >= 120)
                    return Resources.triangleHideN113;

                return Resources.triangleHideN88;
            }

            protected override Image GetImageHighlight(int dpi)
            {
                if (dpi >= 192)
                    return Resources.triangleHideH188;

                if (dpi >= 168)
                    return Resources.triangleHideH163;

                if (dpi >= 144)
                    return Resources.triangleHideH138;

                if (dpi >= 120)
                    return Resources.triangleHideH113;

                return Resources.triangleHideH88;
            }
        }

        /// <summary>
        /// Same arrangement as TriangleHideImage with the show resources: the pressed state reuses
        /// the highlight set.
        /// </summary>
        public class TriangleShowImage : DpiImage
        {
            public TriangleShowImage()
            {
            }

            protected override Image GetImageNormal(int dpi)
            {
                if (dpi >= 192)
                    return Resources.triangleShowN188;

                if (dpi >= 168)
                    return Resources.triangleShowN163;

                if (dpi >= 144)
                    return Resources.triangleShowN138;

                if (dpi >= 120)
                    return Resources.triangleShowN113;

                return Resources.triangleShowN88;
            }

            /// <summary>
            /// At 120 DPI this returns triangleShowH113 for both the focused and the pressed state.
            /// </summary>
            protected override Image GetImageHighlight(int dpi)
            {
                if (dpi >= 192)
                    return Resources.triangleShowH188;

                if (dpi >= 168)
                    return Resources.triangleShowH163;

                if (dpi >= 144)
                    return Resources.triangleShowH138;

                if (dpi >= 120)
                    return Resources.triangleShowH113;

                return Resources.triangleShowH88;
            }
        }
    }
}
