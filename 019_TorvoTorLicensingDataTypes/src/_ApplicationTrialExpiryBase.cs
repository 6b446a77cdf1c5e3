/*
 * Shared base of the ApplicationTrialExpiry case classes, which all inherit its three overrides.
 */
using System;

namespace TorvoTor.Licensing.DataTypes
{
    [Serializable]
    public abstract class _ApplicationTrialExpiryBase : ApplicationTrialExpiry
    {
        protected _ApplicationTrialExpiryBase()
        {
        }

        /// <summary>
        /// The case types do not override these, so calling any of the three on an instance throws
        /// NotSupportedException.
        /// </summary>
        public override ApplicationTrialExpiry WordOnly(DateTime wordTrialExpiryDate) =>
            throw new NotSupportedException();

        public override ApplicationTrialExpiry WordAndPowerPoint(DateTime wordTrialExpiryDate, DateTime powerPointTrialExpiryDate) =>
            throw new NotSupportedException();

        public override ApplicationTrialExpiry PowerPointOnly(DateTime powerPointTrialExpiryDate) =>
            throw new NotSupportedException();
    }
}
