/*
 * Gives NormalHeader and ReferenceHeader a shared HeaderType base whose NormalHeader and
 * ReferenceHeader overrides throw NotSupportedException when called on an instance.
 */
using System;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Headers
{
    [Serializable]
    public abstract class _HeaderTypeBase : HeaderType
    {
        protected _HeaderTypeBase()
        {
        }
        public override HeaderType NormalHeader(HeaderLevel level) =>
            throw new NotSupportedException();
        public override HeaderType ReferenceHeader() =>
            throw new NotSupportedException();
    }
}
