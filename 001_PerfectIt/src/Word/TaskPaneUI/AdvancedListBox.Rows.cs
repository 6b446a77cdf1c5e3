// Written new: members of the advanced list box that the Word task pane calls and the first
// commit does not hold.
using System.Collections.Generic;
using System.Linq;
using PerfectIt.DataTypes;

namespace PerfectIt.Word.TaskPaneUI
{
	public partial class AdvancedListBox
	{
		/// <summary>
		/// Fills the list with the given rows, replacing any it held.
		/// </summary>
		internal void Initialize(IEnumerable<ErrorItem> items)
		{
			Items.Clear();
			Items.AddRange(items.Cast<object>().ToArray());
		}

		/// <summary>
		/// Drops the highlight of the row under the pointer, so no row is left drawn as focused.
		/// </summary>
		internal void ClearSelectedHeadings()
		{
			FocusedItem = null;
		}
	}
}
