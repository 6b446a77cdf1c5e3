using System;

/// <summary>
/// EventArgs class for use with an ErrorItem
/// </summary>
internal sealed class ItemSelectedEventArgs : EventArgs
{
	#region Instance Variables
	/// <summary>
	/// Defaults to 0 until SetItemIndex is called; the index is not checked against the issue list.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int issueindex;

	/// <summary>
	/// Null until SetItem is called; index and item are set separately and nothing keeps them
	/// consistent.
	/// </summary>
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private PerfectIt.ErrorItem erroritem;
	#endregion
	#region Constructor
	/// <summary>
	/// Initializes a new instance of the <see cref="ItemSelectedEventArgs"/> class.
	/// </summary>
	public ItemSelectedEventArgs() : base()
	{

	}
	#endregion
	#region Methods

	/// <summary>
	/// Gets index of the issue in the issue list.
	/// </summary>
	public int GetItemIndex()
	{
		return issueindex;
	}

	/// <summary>
	/// Sets index of the issue in the issue list.
	/// </summary>
	public void SetItemIndex(int index)
	{
		issueindex = index;
	}

	/// <summary>
	/// Gets issue referred to by the index.
	/// </summary>
	public PerfectIt.ErrorItem GetItem()
	{
		return erroritem;
	}

	/// <summary>
	/// Sets issue referred to by the index.
	/// </summary>
	public void SetItem(PerfectIt.ErrorItem item)
	{
		erroritem = item;
	}
	#endregion
} // ItemSelectedEventArgs
