/*
 * Public string constants of the EN class, each valued as "EN." followed by the member's own name,
 * so every member has a distinct value under a case-sensitive comparison.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// English word forms of the international spelling check. Their texts are not in the first commit:
    /// each holds a placeholder made from its key.
    /// </summary>
    public static class EN
    {
        /// <summary>
        /// Being const, these values are copied into each calling assembly at compile time, so
        /// changing one only takes effect there once that assembly is rebuilt.
        /// </summary>
        public const string AMOUNTED = "EN.AMOUNTED";
        public const string CONSIDERED = "EN.CONSIDERED";
        public const string COUNTED = "EN.COUNTED";
        public const string INTA = "EN.INTA";
        public const string INTIN = "EN.INTIN";
        public const string INTIS = "EN.INTIS";
        public const string INTISI = "EN.INTISI";
        public const string INTO = "EN.INTO";
        public const string INTOA = "EN.INTOA";
        public const string INTOAS = "EN.INTOAS";
        public const string INTOP = "EN.INTOP";
        public const string INTO_ = "EN.INTO_";
        public const string INVIVE = "EN.INVIVE";
        public const string IZE = "EN.IZE";
        public const string PURPOSED = "EN.PURPOSED";
        public const string RENDERED = "EN.RENDERED";
        public const string ZED = "EN.ZED";
        public const string audiovirus = "EN.audiovirus";
        public const string btown = "EN.btown";
        public const string btowns = "EN.btowns";
        /// <summary>
        /// ize and IZE differ only in case, as do zed and ZED, so a case-insensitive comparison or
        /// lookup would treat each pair as one key.
        /// </summary>
        public const string ize = "EN.ize";
        public const string size = "EN.size";
        public const string xenovirus = "EN.xenovirus";
        public const string zed = "EN.zed";
    }
}
