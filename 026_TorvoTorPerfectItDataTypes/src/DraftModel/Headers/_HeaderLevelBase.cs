/*
 * Gives Word and PerfectItDetected a shared HeaderLevel base whose Word and PerfectItDetected
 * overrides throw NotSupportedException whenever they are called on an instance.
 */
using System;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Headers
{
    [Serializable]
    public abstract class _HeaderLevelBase : HeaderLevel
    {
        protected _HeaderLevelBase()
        {
        }
        public override HeaderLevel Word(WordHeaderLevel level) =>
            throw new NotSupportedException();
        public override HeaderLevel PerfectItDetected(PerfectItHeaderLevel level) =>
            throw new NotSupportedException();
    }
}
