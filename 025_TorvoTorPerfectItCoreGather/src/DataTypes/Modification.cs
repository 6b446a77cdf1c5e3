using IECommon = LanguageExt.Common;

namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    /// <summary>
    /// Modification - really simple type to record what happend and where
    /// </summary>
    public class Modification : LanguageExt.Record<Modification>
    {
        /// <summary>
        /// Indicates what happened.
        /// </summary>
        public readonly ModificationType modificationType;

        /// <summary>
        /// The index of the string where this modification occured.
        /// </summary>
        public readonly int index;

        /// <summary>
        /// Claims the most basic of constructors.
        /// </summary>
        /// <param name="modificationType">Indicates what happened</param>
        /// <param name="index">The index of the string where this modification occured</param>
        public Modification(ModificationType modificationType, int index)
        {
            // Record<Modification> builds equality, ordering and hashing from these readonly
            // fields, so both fields count when comparing.
            this.modificationType = modificationType;
            // The index is not checked; negative values or values past the end of the string are
            // stored as given.
            this.index = index;
        }
    }
}
