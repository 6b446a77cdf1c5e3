/*
 * Fills a draft's header, table-of-contents and reference ranges and excludes references; every
 * method returns nothing and works on the given draft.
 */
namespace TorvoTor.PerfectIt.Core.Services
{
	using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;

	public interface ISectionsService
	{
		void FillHeaderRanges(IDraftData draft);
		void FillTocRanges(IDraftData draft);
		void FillReferenceRanges(IDraftData draft, bool blnIncludeAddresses);
		void ExcludeReferences(IDraftData draft);
	}
}
