/*
 * Abstract HeaderType base whose two header factories throw NotSupportedException unless a derived
 * type overrides them.
 */
namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    using System;

    public abstract class _HeaderTypeBase : HeaderType
    {
        /// <summary>
        /// Protected, so only derived types can construct it.
        /// </summary>
        protected _HeaderTypeBase()
        {
        }

        public override HeaderType NormalHeader(HeaderLevel level)
        {
            throw new NotSupportedException();
        }

        public override HeaderType ReferenceHeader()
        {
            throw new NotSupportedException();
        }
    }
}
