using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
	/// <summary>
	/// Uses the prefix presenter with an identity transform, so values pass through unaltered.
	/// </summary>
	public class ItalicStyleSheetEditorPresenter:
		PrefixStyleSheetEditorPresenter
	{
		public ItalicStyleSheetEditorPresenter(IStyleService styleService, StyleId styleId)
			: base(styleService, styleId, s => s)
		{
		}
	}
}
