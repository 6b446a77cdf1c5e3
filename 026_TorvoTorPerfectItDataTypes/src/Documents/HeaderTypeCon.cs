/*
 * Factories that build the two HeaderType cases and return them typed as the base.
 */
namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    public static class HeaderTypeCon
    {
        public static HeaderType NormalHeader(HeaderLevel level) => new NormalHeader(level);
        public static HeaderType ReferenceHeader() => new ReferenceHeader();
    }
}
