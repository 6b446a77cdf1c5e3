/*
 * Reuses the prefix presenter, passing an identity function as the text mapping so each mapped
 * text equals its input.
 */
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
	public class SuperscriptStyleSheetEditorPresenter : PrefixStyleSheetEditorPresenter
	{
		public SuperscriptStyleSheetEditorPresenter(IStyleReaderWriterService styleService, StyleId styleId) :
			base(styleService, styleId, (textMapping) => textMapping)
		{ }
	}
}
