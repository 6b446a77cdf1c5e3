/*
 * Overrides every ModificationStatus factory method so that it throws NotSupportedException,
 * giving derived types a serializable base where calling None, TextOnly, Added, Removed or Complex
 * fails unless the derived type overrides that method.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Sections;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    [Serializable]
    public abstract class _ModificationStatusBase : ModificationStatus
    {
        #region constructors

        /// <summary>
        /// Protected and empty, so instances exist only through derived types.
        /// </summary>
        protected _ModificationStatusBase()
        {
        }

        #endregion

        #region public overrides

        /// <see cref="ModificationStatus.None"/>
        public override ModificationStatus None()
        {
            // Throws instead of returning a status; the same applies to the four overrides below.
            throw new NotSupportedException();
        }

        /// <see cref="ModificationStatus.TextOnly"/>
        public override ModificationStatus TextOnly(Seq<ParagraphKey> paragraphIndices)
        {
            throw new NotSupportedException();
        }

        /// <see cref="ModificationStatus.Added"/>
        public override ModificationStatus Added(Seq<ParagraphKey> indices)
        {
            throw new NotSupportedException();
        }

        /// <see cref="ModificationStatus.Removed"/>
        public override ModificationStatus Removed(Seq<ParagraphKey> indices)
        {
            throw new NotSupportedException();
        }

        /// <see cref="ModificationStatus.Complex"/>
        public override ModificationStatus Complex()
        {
            // Complex likewise throws, so no factory on this base yields a status.
            throw new NotSupportedException();
        }

        #endregion
    }
}
