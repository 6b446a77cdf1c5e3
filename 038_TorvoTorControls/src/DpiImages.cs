/*
 * Supplies per-DPI, per-state images from the resources and caches them. DpiImage is the base:
 * GetImage picks the normal, highlight or pressed image for a ControlState and fills a cache field
 * on first use through a virtual getter. It keeps returning that object until Reset clears the
 * fields. Each nested class overrides the getters to map a DPI value onto one of five resource
 * sizes, and some also pick a dark variant from the shared CurrentTheme. DpiImages holds one
 * shared instance per image, and Initialize sets the theme and then resets the instances that read
 * it.
 */
using System.Windows.Forms;
using System.Drawing;

using TorvoTor.Controls.Properties;
using TorvoTor.Controls.Utilities;

namespace TorvoTor.Controls
{
	/// <summary>
	/// Class of Image description
	/// </summary>
	public class DpiImage
	{
		/// <summary>
		/// Var of virtual image
		/// </summary>
		protected Image image;
		/// <summary>
		/// Var of image when highlite
		/// </summary>
		protected Image imageHighlight;
		/// <summary>
		/// Var of image when clicked
		/// </summary>
		protected Image imageClicked;

		/// <summary>
		/// Constructor DpiImage
		/// </summary>
		public DpiImage()
		{
		}

		/// <summary>
		/// GetImageNormal
		/// </summary>
		/// <param name="dpi"></param>
		/// <returns></returns>
		protected virtual Image GetImageNormal(int dpi)
		{
			// The base returns null, so a DpiImage that overrides nothing yields null from every
			// GetImage call. Because the cache checks for null, the getter is run again on each
			// call.
			return null;
		}

		/// <summary>
		/// GetImageHighlight
		/// </summary>
		/// <param name="dpi"></param>
		/// <returns></returns>
		protected virtual Image GetImageHighlight(int dpi)
		{
			// The default highlight falls back to the normal image, so a subclass that overrides
			// only GetImageNormal shows the same picture on hover.
			return GetImageNormal(dpi);
		}

		/// <summary>
		/// GetImageClicked
		/// </summary>
		/// <param name="dpi"></param>
		/// <returns></returns>
		protected virtual Image GetImageClicked(int dpi)
		{
			// Pressed falls back to the highlight getter, which may itself be overridden
			// (TriangleHideImage shows its active image when pressed) or may fall back further to
			// normal.
			return GetImageHighlight(dpi);
		}

		/// <summary>
		/// GetImage
		/// </summary>
		/// <param name="dpi"></param>
		/// <returns></returns>
		public Image GetImage(int dpi)
		{
			// The dpi argument only matters on the first call after construction or Reset; later
			// calls return the cached image even if dpi differs, so a DPI change needs a Reset
			// first.
			if (image == null)
			{
				// This field is shared with the default branch of the state overload, so whichever
				// overload runs first decides the cached normal image.
				image = GetImageNormal(dpi);
			}
			return image;
		}

		/// <summary>
		/// GetImage
		/// </summary>
		/// <param name="state"></param>
		/// <param name="dpi"></param>
		/// <returns></returns>
		public Image GetImage(ControlState state, int dpi)
		{
			// Each state has its own lazily filled cache slot; for example, a CheckBoxImage
			// hovered at dpi 144 returns CheckBoxHover_150 and keeps it in imageHighlight.
			switch (state)
			{
				case ControlState.isFocused:
					if (imageHighlight == null)
					{
						imageHighlight = GetImageHighlight(dpi);
					}
					return imageHighlight;
				case ControlState.isPressed:
					if (imageClicked == null)
					{
						imageClicked = GetImageClicked(dpi);
					}
					return imageClicked;
				// Every state other than isFocused and isPressed, including isUp and isNormal,
				// draws the normal image.
				default:
					if (image == null)
					{
						image = GetImageNormal(dpi);
					}
					return image;
			}
		}

		/// <summary>
		/// Reset
		/// </summary>
		public void Reset()
		{
			// Only the references are cleared; the next GetImage call re-runs the getters with
			// whatever dpi and CurrentTheme apply at that time.
			imageHighlight = null;
			imageClicked = null;
			image = null;
		}
	}

	/// <summary>
	/// Base class Images Description
	/// </summary>
	public static class DpiImages
	{
		/// <summary>
        /// Current theme
        /// </summary>
		public static OfficeTheme CurrentTheme = OfficeTheme.Unknown;

		/// <summary>
		/// Read Only CheckBox
		/// </summary>
		public static CheckBoxImage CheckBox = new CheckBoxImage();
		/// <summary>
		/// Read Only ArrowExpand
		/// </summary>
		public static ArrowExpandImage ArrowExpand = new ArrowExpandImage();
		/// <summary>
		/// Read Only ArrowDrop
		/// </summary>
		public static ArrowDropImage ArrowDrop = new ArrowDropImage();
		/// <summary>
		/// Read Only ArrowCombo
		/// </summary>
		public static ArrowComboImage ArrowCombo = new ArrowComboImage();
		/// <summary>
		/// Read Only ArrowDown
		/// </summary>
		public static ArrowDownImage ArrowDown = new ArrowDownImage();
		/// <summary>
		/// Read Only Repeat
		/// </summary>
		public static RepeatImage Repeat = new RepeatImage();
		/// <summary>
		/// Read Only Restart
		/// </summary>
		public static RestartImage Restart = new RestartImage();
		/// <summary>
		/// Read Only Question
		/// </summary>
		public static QuestionImage Question = new QuestionImage();
		/// <summary>
		/// Read Only RadioButonChecked
		/// </summary>
		public static RadioButonCheckedImage RadioButonChecked = new RadioButonCheckedImage();
		/// <summary>
		/// Read Only RadioButonUnchecked
		/// </summary>
		public static RadioButonUncheckedImage RadioButonUnchecked = new RadioButonUncheckedImage();
		/// <summary>
		/// Read Only TriangleShow
		/// </summary>
		public static TriangleShowImage TriangleShow = new TriangleShowImage();
		/// <summary>
		/// Read Only TriangleHide
		/// </summary>
		public static TriangleHideImage TriangleHide = new TriangleHideImage();

		/// <summary>
		/// Initialize
		/// </summary>
        /// <param name="scheme"></param>
		public static void Initialize(OfficeTheme scheme)
        {
            // The theme is set before the resets so that the lazily refilled caches read the new
            // value.
            CurrentTheme = scheme;
			// These six resets cover exactly the images whose getters read CurrentTheme; the other
			// shared images give the same picture in any theme and keep their caches.
			Repeat.Reset();
			Restart.Reset();
			Question.Reset();
			ArrowDown.Reset();
			RadioButonChecked.Reset();
			RadioButonUnchecked.Reset();
		}

		/// <summary>
		/// ArrowCombo Image
		/// </summary>
		public class ArrowComboImage : DpiImage
		{
            /// <summary>
            /// ArrowCombo Constructor
            /// </summary>
			public ArrowComboImage()
			{
			}

            /// <summary>
            /// GetImageNormal
            /// </summary>
            /// <param name="dpi"></param>
            /// <returns></returns>
			protected override Image GetImageNormal(int dpi)
			{
                // The thresholds 120, 144, 168 and 192 are 96 times 1.25, 1.5, 1.75 and 2, and
                // each range maps to the resource for the nearest lower scale. For example, dpi
                // 130 fails the 192, 168 and 144 tests and returns ComboArrow_125. Any dpi under
                // 120, including 0 or a negative value, gets the unsuffixed resource.
                if (dpi >= 192)
                {
                    return Resources.ComboArrow_200;
                }
                else if (dpi >= 168)
                {
                    return Resources.ComboArrow_175;
                }
                else if (dpi >= 144)
				{
					return Resources.ComboArrow_150;
				}
				else if (dpi >= 120)
				{
					return Resources.ComboArrow_125;
				}
				else
				{
					return Resources.ComboArrow;
				}
			}
		}

		/// <summary>
		/// ArrowDown Image
		/// </summary>
		public class ArrowDownImage : DpiImage
		{
            /// <summary>
            /// ArrowDown Constructor
            /// </summary>
			public ArrowDownImage()
			{
			}

            /// <summary>
            /// GetImageNormal
            /// </summary>
            /// <param name="dpi"></param>
            /// <returns></returns>
			protected override Image GetImageNormal(int dpi)
			{
                // Only DarkGray and Black count as dark; every other theme, including Unknown (the
                // starting value of CurrentTheme), uses the light resource.
                bool dark_theme = CurrentTheme == OfficeTheme.DarkGray || CurrentTheme == OfficeTheme.Black;
                if (dpi >= 192)
                {
                    // For example, dpi 192 with the Black theme returns DropdownArrowTheme_200,
                    // and the same dpi with any other theme returns DropdownArrow_200.
                    return dark_theme ? Resources.DropdownArrowTheme_200 : Resources.DropdownArrow_200;
                }
                else if (dpi >= 168)
                {
                    return dark_theme ? Resources.DropdownArrowTheme_175 : Resources.DropdownArrow_175;
                }
                else if (dpi >= 144)
                {
                    return dark_theme ? Resources.DropdownArrowTheme_150 : Resources.DropdownArrow_150;
                }
                else if (dpi >= 120)
				{
                    return dark_theme ? Resources.DropdownArrowTheme_125 : Resources.DropdownArrow_125;
				}
				else
				{
                    return dark_theme ? Resources.DropdownArrowTheme : Resources.DropdownArrow;
				}
			}
		}

		/// <summary>
		/// ArrowDrop Image
		/// </summary>
		public class ArrowDropImage : DpiImage
		{
			/// <summary>
			/// ArrowDrop Constructor
			/// </summary>
			public ArrowDropImage()
			{
			}

			/// <summary>
			/// GetImageNormal
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageNormal(int dpi)
			{
                // This uses the same five-step DPI ladder with no theme check, so the result
                // depends only on dpi; DropDownButton draws it while open.
                if (dpi >= 192)
                {
                    return Resources.DropDown_200;
                }
                else if (dpi >= 168)
                {
                    return Resources.DropDown_175;
                }
                else if (dpi >= 144)
				{
					return Resources.DropDown_150;
				}
				else if (dpi >= 120)
				{
					return Resources.DropDown_125;
				}
				else
				{
					return Resources.DropDown;
				}
			}
		}

		/// <summary>
		/// ArrowExpand Image
		/// </summary>
		public class ArrowExpandImage : DpiImage
		{
			/// <summary>
			/// ArrowExpand Constructor
			/// </summary>
			public ArrowExpandImage()
			{
			}

			/// <summary>
			/// GetImageNormal
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageNormal(int dpi)
			{
                // DropDownButton draws this image while closed and resets its cache when its own
                // DPI changes.
                if (dpi >= 192)
                {
                    return Resources.ArrowExpand_200;
                }
                else if (dpi >= 168)
                {
                    return Resources.ArrowExpand_175;
                }
                else if (dpi >= 144)
				{
					return Resources.ArrowExpand_150;
				}
				else if (dpi >= 120)
				{
					return Resources.ArrowExpand_125;
				}
				else
				{
					return Resources.ArrowExpand;
				}
			}
		}

		/// <summary>
		/// CheckBox Image
		/// </summary>
		public class CheckBoxImage : DpiImage
		{
			/// <summary>
			/// CheckBox Constructor
			/// </summary>
			public CheckBoxImage()
			{
			}

			/// <summary>
			/// GetImageNormal
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageNormal(int dpi)
			{
                // Normal, hover and pressed each have their own resource set, so GetImage(state,
                // dpi) fills three separate cache slots for this image.
                if (dpi >= 192)
                {
                    return Resources.CheckBoxNormal_200;
                }
                else if (dpi >= 168)
                {
                    return Resources.CheckBoxNormal_175;
                }
                else if (dpi >= 144)
				{
					return Resources.CheckBoxNormal_150;
				}
				else if (dpi >= 120)
				{
					return Resources.CheckBoxNormal_125;
				}
				else
				{
					return Resources.CheckBoxNormal;
				}
			}

			/// <summary>
			/// GetImageHighlight
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageHighlight(int dpi)
			{
				// This is picked for isFocused, which CustomControl sets when the mouse moves over
				// it with no button held.
				if (dpi >= 192)
				{
					return Resources.CheckBoxHover_200;
				}
                else if (dpi >= 168)
                {
                    return Resources.CheckBoxHover_175;
                }
                else if (dpi >= 144)
				{
					return Resources.CheckBoxHover_150;
				}
				else if (dpi >= 120)
				{
					return Resources.CheckBoxHover_125;
				}
				else
				{
					return Resources.CheckBoxHover;
				}
			}

			/// <summary>
			/// GetImageClicked
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageClicked(int dpi)
			{
                // This is picked for isPressed; the override replaces the base fallback to the
                // hover image.
                if (dpi >= 192)
                {
                    return Resources.CheckBoxClicked_200;
                }
                else if (dpi >= 168)
                {
                    return Resources.CheckBoxClicked_175;
                }
                else if (dpi >= 144)
				{
					return Resources.CheckBoxClicked_150;
				}
				else if (dpi >= 120)
				{
					return Resources.CheckBoxClicked_125;
				}
				else
				{
					return Resources.CheckBoxClicked;
				}
			}
		}

		/// <summary>
		/// Question Image
		/// </summary>
		public class QuestionImage : DpiImage
		{
			/// <summary>
			/// Question Constructor
			/// </summary>
			public QuestionImage()
			{
			}

			/// <summary>
			/// GetImageNormal
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageNormal(int dpi)
			{
                // The _theme suffix marks the dark variant at each size; for example, dpi 150 in
                // DarkGray returns help_150_theme.
                bool dark_theme = CurrentTheme == OfficeTheme.DarkGray || CurrentTheme == OfficeTheme.Black;
                if (dpi >= 192)
                {
                    return dark_theme ? Resources.help_200_theme : Resources.help_200;
                }
                else if (dpi >= 168)
                {
                    return dark_theme ? Resources.help_175_theme : Resources.help_175;
                }
                else if (dpi >= 144)
                {
                    return dark_theme ? Resources.help_150_theme : Resources.help_150;
                }
                else if (dpi >= 120)
                {
                    return dark_theme ? Resources.help_125_theme : Resources.help_125;
                }
                else
                {
                    return dark_theme ? Resources.help_theme : Resources.help;
                }
			}
		}

		/// <summary>
		/// RadioButonChecked Image
		/// </summary>
		public class RadioButonCheckedImage : DpiImage
		{
			/// <summary>
			/// RadioButonChecked Constructor
			/// </summary>
			public RadioButonCheckedImage()
			{
			}

			/// <summary>
			/// GetImageNormal
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageNormal(int dpi)
			{
                // The checked and unchecked radio images are separate shared instances, each with
                // its own cache, and Initialize resets both.
                bool dark_theme = CurrentTheme == OfficeTheme.DarkGray || CurrentTheme == OfficeTheme.Black;
                if (dpi >= 192)
                {
                    return dark_theme ? Resources.RadioButon_Checked_200_theme : Resources.RadioButon_Checked_200;
                }
                else if (dpi >= 168)
                {
                    return dark_theme ? Resources.RadioButon_Checked_175_theme : Resources.RadioButon_Checked_175;
                }
                else if (dpi >= 144)
                {
                    return dark_theme ? Resources.RadioButon_Checked_150_theme : Resources.RadioButon_Checked_150;
                }
                else if (dpi >= 120)
                {
                    return dark_theme ? Resources.RadioButon_Checked_125_theme : Resources.RadioButon_Checked_125;
                }
                else
                {
                    return dark_theme ? Resources.RadioButon_Checked_theme : Resources.RadioButon_Checked;
                }
            }
		}

		/// <summary>
		/// RadioButonUnchecked Image
		/// </summary>
		public class RadioButonUncheckedImage : DpiImage
		{
			/// <summary>
			/// RadioButonUnchecked Constructor
			/// </summary>
			public RadioButonUncheckedImage()
			{
			}

			/// <summary>
			/// GetImageNormal
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageNormal(int dpi)
			{
                // This follows the same theme and DPI selection as the checked image, so both
                // radio states switch variants together after Initialize.
                bool dark_theme = CurrentTheme == OfficeTheme.DarkGray || CurrentTheme == OfficeTheme.Black;
                if (dpi >= 192)
                {
                    return dark_theme ? Resources.RadioButon_Unchecked_200_theme : Resources.RadioButon_Unchecked_200;
                }
                else if (dpi >= 168)
                {
                    return dark_theme ? Resources.RadioButon_Unchecked_175_theme : Resources.RadioButon_Unchecked_175;
                }
                else if (dpi >= 144)
                {
                    return dark_theme ? Resources.RadioButon_Unchecked_150_theme : Resources.RadioButon_Unchecked_150;
                }
                else if (dpi >= 120)
				{
                    return dark_theme ? Resources.RadioButon_Unchecked_125_theme : Resources.RadioButon_Unchecked_125;
                }
                else
                {
                    return dark_theme ? Resources.RadioButon_Unchecked_theme : Resources.RadioButon_Unchecked;
                }
			}
		}

		/// <summary>
		/// Repeat Image
		/// </summary>
		public class RepeatImage : DpiImage
		{
			/// <summary>
			/// Repeat Constructor
			/// </summary>
			public RepeatImage()
			{
			}

			/// <summary>
			/// GetImageNormal
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageNormal(int dpi)
			{
                // In a dark theme this picks the matching size from the _theme set; for example,
                // dpi 120 returns repeat_125_theme.
                bool dark_theme = CurrentTheme == OfficeTheme.DarkGray || CurrentTheme == OfficeTheme.Black;
                if (dpi >= 192)
                {
                    return dark_theme ? Resources.repeat_200_theme : Resources.repeat_200;
                }
                else if (dpi >= 168)
                {
                    return dark_theme ? Resources.repeat_175_theme : Resources.repeat_175;
                }
                else if (dpi >= 144)
                {
                    return dark_theme ? Resources.repeat_150_theme : Resources.repeat_150;
                }
                else if (dpi >= 120)
                {
                    return dark_theme ? Resources.repeat_125_theme : Resources.repeat_125;
                }
                else
                {
                    return dark_theme ? Resources.repeat_theme : Resources.repeat;
                }
			}
		}

		/// <summary>
		/// Restart Image
		/// </summary>
		public class RestartImage : DpiImage
		{
			/// <summary>
			/// Restart Constructor
			/// </summary>
			public RestartImage()
			{
			}

			/// <summary>
			/// GetImageNormal
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageNormal(int dpi)
			{
                // This image is theme-aware like Repeat, so only the next fill after Initialize
                // reflects a theme change.
                bool dark_theme = CurrentTheme == OfficeTheme.DarkGray || CurrentTheme == OfficeTheme.Black;
                if (dpi >= 192)
                {
                    return dark_theme ? Resources.restart_200_theme : Resources.restart_200;
                }
                else if (dpi >= 168)
                {
                    return dark_theme ? Resources.restart_170_theme : Resources.restart_175;
                }
                else if (dpi >= 144)
                {
                    return dark_theme ? Resources.restart_150_theme : Resources.restart_150;
                }
                else if (dpi >= 120)
                {
                    return dark_theme ? Resources.restart_125_theme : Resources.restart_125;
                }
                else
                {
                    return dark_theme ? Resources.restart_theme : Resources.restart;
                }
			}
		}

		/// <summary>
		/// TriangleHide Image
		/// </summary>
		public class TriangleHideImage : DpiImage
		{
			/// <summary>
			/// TriangleHide Constructor
			/// </summary>
			public TriangleHideImage()
			{
			}

			/// <summary>
			/// GetImageNormal
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageNormal(int dpi)
			{
                // This is the idle image; the highlight override below supplies the other one,
                // which the pressed state also uses through the base fallback.
                if (dpi >= 192)
                {
                    return Resources.expandNormalMaximized_200;
                }
                else if (dpi >= 168)
                {
                    return Resources.expandNormalMaximized_175;
                }
                else if (dpi >= 144)
				{
					return Resources.expandNormalMaximized_150;
				}
				else if (dpi >= 120)
				{
					return Resources.expandNormalMaximized_125;
				}
				else
				{
					return Resources.expandNormalMaximized;
				}
			}

			/// <summary>
			/// GetImageHighlight
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageHighlight(int dpi)
			{
				// With no GetImageClicked override, the pressed state resolves here too; for
				// example, at dpi 96 both hover and pressed return expandActiveMaximized.
				if (dpi >= 192)
				{
					return Resources.expandActiveMaximized_200;
				}
                else if (dpi >= 168)
                {
                    return Resources.expandActiveMaximized_175;
                }
                else if (dpi >= 144)
				{
					return Resources.expandActiveMaximized_150;
				}
				else if (dpi >= 120)
				{
					return Resources.expandActiveMaximized_125;
				}
				else
				{
					return Resources.expandActiveMaximized;
				}
			}
		}

		/// <summary>
		/// TriangleShow Image
		/// </summary>
		public class TriangleShowImage : DpiImage
		{
			/// <summary>
			/// TriangleShow Constructor
			/// </summary>
			public TriangleShowImage()
			{
			}

			/// <summary>
			/// GetImageNormal
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageNormal(int dpi)
			{
                // This image is not theme-aware and Initialize does not reset it, so its cache
                // changes only through an explicit Reset.
                if (dpi >= 192)
                {
                    return Resources.shrinkNormal_200;
                }
                else if (dpi >= 168)
                {
                    return Resources.shrinkNormal_175;
                }
                else if (dpi >= 144)
				{
					return Resources.shrinkNormal_150;
				}
				else if (dpi >= 120)
				{
					return Resources.shrinkNormal_125;
				}
				else
				{
					return Resources.shrinkNormal;
				}
			}

			/// <summary>
			/// GetImageHighlight
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Image GetImageHighlight(int dpi)
			{
				// Hover and pressed share this set through the base fallback; for example, dpi 200
				// returns shrink_200 for both.
				if (dpi >= 192)
				{
					return Resources.shrink_200;
				}
                else if (dpi >= 168)
                {
                    return Resources.shrink_175;
                }
                else if (dpi >= 144)
				{
					return Resources.shrink_150;
				}
				else if (dpi >= 120)
				{
					return Resources.shrink_125;
				}
				else
				{
					return Resources.shrink;
				}
			}
		}
	}
}
