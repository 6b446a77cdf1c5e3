/*
 * Classifies a text block type by pattern matching. IsHeader holds for any Header, while
 * IsNormalHeader and IsReferenceHeaderType also need the header's Type to be NormalHeader or
 * ReferenceHeader. A non-header gives false in each case.
 */
namespace TorvoTor.PerfectIt.Core.Helpers
{
    using PerfectIt.DataTypes.DraftModel;
    using PerfectIt.DataTypes.DraftModel.Headers;

    public static class HeaderTypeHelper
    {
        public static bool IsHeader(this TextBlockType para)
        {
            return para is Header;
        }

        public static bool IsNormalHeader(this TextBlockType para)
        {
            if (para is Header header)
            {
                return IsNormalHeaderType(header.Type);
            }
            return false;
        }

        private static bool IsNormalHeaderType(this HeaderType headerType)
        {
            return headerType is NormalHeader;
        }

        public static bool IsReferenceHeaderType(this TextBlockType para)
        {
            if (para is Header header)
            {
                return IsReferenceHeader(header.Type);
            }
            return false;
        }

        private static bool IsReferenceHeader(this HeaderType headerType)
        {
            return headerType is ReferenceHeader;
        }
    }
}
