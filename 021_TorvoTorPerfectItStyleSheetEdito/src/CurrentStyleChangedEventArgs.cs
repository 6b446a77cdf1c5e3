namespace TorvoTor.PerfectIt.StyleSheetEditor {
	/// <summary>Carries information for an event about changing the current style.</summary>
	public class CurrentStyleChangedEventArgs: System.EventArgs {
		/// <summary>Initializes a new instance of the CurrentStyleChangedEventArgs class.</summary>
		public CurrentStyleChangedEventArgs() {
		}

		/// <summary>Gets details of the new current style.</summary>
		/// <returns>Details of the new current style.</returns>
		public TorvoTor.PerfectIt.DataTypes.Styles.StyleId CurrentStyle {
			// Returns the field's default until SetCurrentStyle is called.
			get { return currentStyle; }
		}

		private TorvoTor.PerfectIt.DataTypes.Styles.StyleId currentStyle;
		/// <summary>
		/// Internal, so only this assembly can set the style; handlers elsewhere can only read it.
		/// </summary>
		internal void SetCurrentStyle(TorvoTor.PerfectIt.DataTypes.Styles.StyleId currentStyle) {
			this.currentStyle = currentStyle;
		}
	}
}
