using System.Text;

internal sealed class DpiIconSet
{
	#region Static Variables

	internal static DpiIconSet Instance = new DpiIconSet();

	#endregion
	#region Instance Variables

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Drawing.Image m_NewIcon;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Drawing.Image m_OpenIcon;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Drawing.Image m_SaveIcon;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Drawing.Image m_PrintIcon;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Drawing.Image m_UndoIcon;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Drawing.Image m_RedoIcon;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Drawing.Image m_CutIcon;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Drawing.Image m_CopyIcon;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Drawing.Image m_PasteIcon;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Drawing.Image m_FindIcon;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private System.Drawing.Image m_HelpIcon;

	#endregion
	#region Constructor

	private DpiIconSet()
	{
		int dpi = TorvoTor.Controls.Utilities.Utils.DPI;

		if (dpi <= 96)
		{
			SetNewIcon(ImageResources.LoadImage1());
			SetOpenIcon(ImageResources.LoadImage6());
			SetSaveIcon(ImageResources.LoadImage25());
			SetPrintIcon(ImageResources.LoadImage30());
			SetUndoIcon(ImageResources.LoadImage38());
			SetRedoIcon(ImageResources.LoadImage43());
			SetCutIcon(ImageResources.LoadImage48());
			SetCopyIcon(ImageResources.LoadImage63());
			SetPasteIcon(ImageResources.LoadImage69());
			SetFindIcon(ImageResources.LoadImage80());
			SetHelpIcon(ImageResources.LoadImage105());
		}
		else if (dpi >= 192)
		{
			SetNewIcon(ImageResources.LoadImage5());
			SetOpenIcon(ImageResources.LoadImage10());
			SetSaveIcon(ImageResources.LoadImage29());
			SetPrintIcon(ImageResources.LoadImage34());
			SetUndoIcon(ImageResources.LoadImage42());
			SetRedoIcon(ImageResources.LoadImage47());
			SetCutIcon(ImageResources.LoadImage52());
			SetCopyIcon(ImageResources.LoadImage67());
			SetPasteIcon(ImageResources.LoadImage74());
			SetFindIcon(ImageResources.LoadImage84());
			SetHelpIcon(ImageResources.LoadImage109());
		}
		else if (dpi >= 144)
		{
			SetNewIcon(ImageResources.LoadImage4());
			SetOpenIcon(ImageResources.LoadImage9());
			SetSaveIcon(ImageResources.LoadImage28());
			SetPrintIcon(ImageResources.LoadImage33());
			SetUndoIcon(ImageResources.LoadImage41());
			SetRedoIcon(ImageResources.LoadImage46());
			SetCutIcon(ImageResources.LoadImage51());
			SetCopyIcon(ImageResources.LoadImage66());
			SetPasteIcon(ImageResources.LoadImage72());
			SetFindIcon(ImageResources.LoadImage83());
			SetHelpIcon(ImageResources.LoadImage108());
		}
		else if (dpi >= 120)
		{
			SetNewIcon(ImageResources.LoadImage3());
			SetOpenIcon(ImageResources.LoadImage8());
			SetSaveIcon(ImageResources.LoadImage27());
			SetPrintIcon(ImageResources.LoadImage32());
			SetUndoIcon(ImageResources.LoadImage40());
			SetRedoIcon(ImageResources.LoadImage45());
			SetCutIcon(ImageResources.LoadImage50());
			SetCopyIcon(ImageResources.LoadImage65());
			SetPasteIcon(ImageResources.LoadImage71());
			SetFindIcon(ImageResources.LoadImage82());
			SetHelpIcon(ImageResources.LoadImage107());
		}
	}

	#endregion
	#region Methods

	internal System.Drawing.Image GetNewIcon()
	{
		return this.m_NewIcon;
	}
	private void SetNewIcon(System.Drawing.Image image)
	{
		this.m_NewIcon = image;
	}
	internal System.Drawing.Image GetOpenIcon()
	{
		return this.m_OpenIcon;
	}
	private void SetOpenIcon(System.Drawing.Image image)
	{
		this.m_OpenIcon = image;
	}
	internal System.Drawing.Image GetSaveIcon()
	{
		return this.m_SaveIcon;
	}
	private void SetSaveIcon(System.Drawing.Image image)
	{
		this.m_SaveIcon = image;
	}
	internal System.Drawing.Image GetPrintIcon()
	{
		return this.m_PrintIcon;
	}
	private void SetPrintIcon(System.Drawing.Image image)
	{
		this.m_PrintIcon = image;
	}
	internal System.Drawing.Image GetUndoIcon()
	{
		return this.m_UndoIcon;
	}
	private void SetUndoIcon(System.Drawing.Image image)
	{
		this.m_UndoIcon = image;
	}
	internal System.Drawing.Image GetRedoIcon()
	{
		return this.m_RedoIcon;
	}
	private void SetRedoIcon(System.Drawing.Image image)
	{
		this.m_RedoIcon = image;
	}
	internal System.Drawing.Image GetCutIcon()
	{
		return this.m_CutIcon;
	}
	private void SetCutIcon(System.Drawing.Image image)
	{
		this.m_CutIcon = image;
	}
	internal System.Drawing.Image GetCopyIcon()
	{
		return this.m_CopyIcon;
	}
	private void SetCopyIcon(System.Drawing.Image image)
	{
		this.m_CopyIcon = image;
	}
	internal System.Drawing.Image GetPasteIcon()
	{
		return this.m_PasteIcon;
	}
	private void SetPasteIcon(System.Drawing.Image image)
	{
		this.m_PasteIcon = image;
	}
	internal System.Drawing.Image GetFindIcon()
	{
		return this.m_FindIcon;
	}
	private void SetFindIcon(System.Drawing.Image image)
	{
		this.m_FindIcon = image;
	}
	internal System.Drawing.Image GetHelpIcon()
	{
		return this.m_HelpIcon;
	}
	private void SetHelpIcon(System.Drawing.Image image)
	{
		this.m_HelpIcon = image;
	}

	#endregion
} // DpiIconSet

internal static class TreeViewExtensions
{
	/// <summary>
	/// Determines whether the specified TreeView has all items checked.
	/// </summary>
	/// <param name="tv">The tv.</param>
	/// <returns>
	/// True if all items are checked, otherwise false.
	/// </returns>
	public static bool IsAllChecked(this System.Windows.Forms.TreeView tv)
	{
		bool allChecked = true;
		foreach (System.Windows.Forms.TreeNode outerNode in tv.Nodes)
		{
			foreach (System.Windows.Forms.TreeNode node in outerNode.Nodes)
			{
				if (node.Checked != true)
				{
					allChecked = false;
					break;
				}
			}
		}
		return allChecked;
	}
	/// <summary>
	/// Sets all items of the specified TreeView to the opposite of the given state.
	/// </summary>
	/// <param name="tv">The tv.</param>
	/// <param name="itemsAreChecked">If true mark specified TreeView items unchecked, otherwise checked.</param>
	public static void SetAllChecked(this System.Windows.Forms.TreeView tv, bool itemsAreChecked)
	{
		foreach (System.Windows.Forms.TreeNode outerNode in tv.Nodes)
		{
			foreach (System.Windows.Forms.TreeNode node in outerNode.Nodes)
			{
				node.Checked = !itemsAreChecked;
			}
			outerNode.Checked = !itemsAreChecked;
		}
	}
}

[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static class StringLookup
{
	public static string LookupText01 = ResourceStrings.GetString(384349527);
	public static string LookupText02 = ResourceStrings.GetString(384349359);
	public static string LookupText03 = ResourceStrings.GetString(384349351);
	public static string PlaceholderText01 = string.Empty;
	public static string PlaceholderText02 = string.Empty;
	public static string PlaceholderText03 = string.Empty;
	public static string PlaceholderText04 = string.Empty;
	public static string LookupText04 = ResourceStrings.GetString(384349374);
	public static string PlaceholderText05 = string.Empty;
	public static string PlaceholderText06 = string.Empty;
	public static string LookupText05 = ResourceStrings.GetString(384349362);
	public static string LookupText06 = ResourceStrings.GetString(384349425);
	public static string LookupText07 = ResourceStrings.GetString(384349425);
	public static string LookupText08 = ResourceStrings.GetString(384349425);
	public static string LookupText09 = ResourceStrings.GetString(384349425);
	public static string LookupText10 = ResourceStrings.GetString(384349380);
	public static string LookupText11 = ResourceStrings.GetString(384349380);
	public static string LookupText12 = ResourceStrings.GetString(384349425);
	public static string LookupText13 = ResourceStrings.GetString(384349397);
	public static string LookupText14 = ResourceStrings.GetString(384349293);
	public static string LookupText15 = ResourceStrings.GetString(384349293);
	public static string LookupText16 = ResourceStrings.GetString(384349280);
	public static string LookupText17 = ResourceStrings.GetString(384349265);
	public static string LookupText18 = ResourceStrings.GetString(384349425);
	public static string LookupText19 = ResourceStrings.GetString(384349425);
	public static string PlaceholderText07 = string.Empty;
	public static string PlaceholderText08 = string.Empty;
	public static string LookupText20 = ResourceStrings.GetString(384349280);
	public static string LookupText21 = ResourceStrings.GetString(384350115);
	public static string LookupText22 = ResourceStrings.GetString(384350139);
	public static string LookupText23 = ResourceStrings.GetString(384350128);
}
