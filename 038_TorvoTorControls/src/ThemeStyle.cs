/*
 * Holds one shared Appearance per kind of control plus the pane background. All of them are
 * created empty and are filled in place by Initialize. Controls read these same instances when
 * they paint, so a control picks up the palette only at a paint after Initialize has run. A later
 * call rewrites the colours without repainting anything itself. In each Set call the fourth
 * argument is the slot that takes the disabled colour in every text set.
 */
using System.Drawing;

namespace TorvoTor.Controls
{
	/// <summary>
	/// Colours of the owner-drawn controls, one Appearance per kind of control, chosen from the
	/// host's Office theme. Until Initialize runs every colour is empty and the controls use their
	/// own.
	/// </summary>
	public static class ThemeStyle
	{
		/// <summary>
		/// Holds the theme given to the last Initialize call, and Unknown before any call.
		/// </summary>
		public static OfficeTheme Theme { get; private set; } = OfficeTheme.Unknown;

		public static Appearance SimpleButton { get; } = new Appearance();
		public static Appearance BlueButton { get; } = new Appearance();
		public static Appearance TopMenuButton { get; } = new Appearance();
		public static Appearance TaskButton { get; } = new Appearance();
		public static Appearance TaskList { get; } = new Appearance();
		public static Appearance TaskListItem { get; } = new Appearance();
		public static Appearance CheckBox { get; } = new Appearance();
		public static Appearance LinkLabel { get; } = new Appearance();
		public static Appearance Static { get; } = new Appearance();
		/// <summary>The task pane's background: one colour.</summary>
		public static RegionStyle Region { get; } = new RegionStyle();

		/// <summary>
		/// DarkGray and Black are the dark themes; Office 2013 and older (major version below 16)
		/// have no dark theme, so they always get the light colours.
		/// </summary>
		public static void Initialize(OfficeTheme theme, int hostMajorVersion)
		{
			Theme = theme;
			// With major version 15 and Black, dark is false and the light palette is used; with
			// 16 and DarkGray, dark is true. Any theme other than DarkGray or Black is light at
			// every version.
			bool dark = hostMajorVersion >= 16 && (theme == OfficeTheme.DarkGray || theme == OfficeTheme.Black);

			// Each of these lines picks the dark or light value for one colour role once, so every
			// control below shares the same few values.
			Color back = dark ? Color.FromArgb(68, 68, 68) : Color.White;
			Color text = dark ? Color.FromArgb(240, 240, 240) : Color.FromArgb(68, 68, 68);
			Color border = dark ? Color.FromArgb(120, 120, 120) : Color.FromArgb(171, 171, 171);
			Color hover = dark ? Color.FromArgb(90, 90, 90) : Color.FromArgb(213, 225, 242);
			Color pressed = dark ? Color.FromArgb(110, 110, 110) : Color.FromArgb(163, 189, 227);
			Color disabled = dark ? Color.FromArgb(140, 140, 140) : Color.FromArgb(160, 160, 160);
			Color link = dark ? Color.FromArgb(125, 180, 255) : Color.FromArgb(43, 87, 154);
			Color linkFocused = dark ? Color.FromArgb(170, 205, 255) : Color.FromArgb(30, 60, 110);

			SimpleButton.BackColor.Set(back, hover, pressed, back);
			SimpleButton.BorderColor.Set(border, link, link, border);
			SimpleButton.TextColor.Set(text, text, text, disabled);

			// The blue button's fill, border and text are fixed in both palettes; only its
			// disabled fill follows the dark flag.
			BlueButton.BackColor.Set(Color.FromArgb(43, 87, 154), Color.FromArgb(62, 109, 181), Color.FromArgb(25, 71, 138), disabled);
			BlueButton.BorderColor.Set(Color.FromArgb(43, 87, 154), Color.FromArgb(62, 109, 181), Color.FromArgb(25, 71, 138), disabled);
			BlueButton.TextColor.Set(Color.White, Color.White, Color.White, Color.FromArgb(230, 230, 230));

			TopMenuButton.BackColor.Set(back, hover, pressed, back);
			// The border repeats the background in every state, so no separate frame shows.
			TopMenuButton.BorderColor.Set(back, hover, pressed, back);
			TopMenuButton.TextColor.Set(text, link, link, disabled);

			TaskButton.BackColor.Set(back, hover, pressed, back);
			TaskButton.BorderColor.Set(border, link, link, border);
			TaskButton.TextColor.Set(text, text, text, disabled);

			// The list keeps one background and one border in all four slots, so its look does not
			// change with state.
			TaskList.BackColor.Set(back, back, back, back);
			TaskList.BorderColor.Set(border, border, border, border);
			TaskList.TextColor.Set(text, text, text, disabled);

			TaskListItem.BackColor.Set(back, hover, pressed, back);
			TaskListItem.BorderColor.Set(back, hover, pressed, back);
			TaskListItem.TextColor.Set(text, text, text, disabled);

			CheckBox.BackColor.Set(back, back, back, back);
			CheckBox.BorderColor.Set(border, link, link, border);
			CheckBox.TextColor.Set(text, text, text, disabled);

			LinkLabel.BackColor.Set(back, back, back, back);
			LinkLabel.BorderColor.Set(back, back, back, back);
			// Link text never uses the plain text colour. It uses link normally and linkFocused in
			// the next two slots.
			LinkLabel.TextColor.Set(link, linkFocused, linkFocused, disabled);

			Static.BackColor.Set(back, back, back, back);
			Static.BorderColor.Set(border, border, border, border);
			Static.TextColor.Set(text, text, text, disabled);

			// The pane background equals the controls' normal background.
			Region.BackColor = back;
		}
	}

	/// <summary>
	/// BackColor stays Color.Empty, the default of the struct, until Initialize sets it.
	/// </summary>
	public class RegionStyle
	{
		public Color BackColor { get; set; }
	}
}
