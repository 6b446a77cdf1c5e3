/*
 * Plain data holder for a draft: Id, Text, Acros and CappedPhrases strings plus a ParagraphInfo
 * list, with no logic.
 */
using System.Collections.Generic;

using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;

namespace PerfectIt.Services.DataTypes;

public class DraftDataModel
{
	public DraftDataModel() { }

	public string Id { get; set; }

	public string Acros { get; set; }

	public string CappedPhrases { get; set; }

	/// <summary>
	/// Null until assigned, because the empty constructor creates no list.
	/// </summary>
	public List<ParagraphInfo> ParagraphInfo { get; set; }

	public string Text { get; set; }
}
