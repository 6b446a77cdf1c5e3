/*
 * Italic editing reuses the prefix editor's behaviour, giving the base constructor s => s, which
 * returns its input unchanged.
 */
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
	public class ItalicStyleSheetEditorPresenter:
		PrefixStyleSheetEditorPresenter
	{
		public ItalicStyleSheetEditorPresenter(IStyleReaderWriterService styleService, StyleId styleId)
			: base(styleService, styleId, s => s)
		{
		}
	}
}
