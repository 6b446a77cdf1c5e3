/*
 * Base class for the concrete registration-result cases. It makes the four case-building methods
 * of RegistrationResult<A> throw NotSupportedException, so cases are created through their own
 * constructors or New methods instead.
 */
using System;
using System.Diagnostics.Contracts;
using LanguageExt;

namespace TorvoTor.PerfectIt.UI.Winforms.DataTypes
{
    [Serializable]
    public abstract class _RegistrationResultBase<A> : RegistrationResult<A>
    {
        protected _RegistrationResultBase() : base()
        {
        }

        public override RegistrationResult<A> Success() => throw new NotSupportedException();
        public override RegistrationResult<A> ValidationPassed(A value) => throw new NotSupportedException();
        public override RegistrationResult<A> Failure() => throw new NotSupportedException();
        public override RegistrationResult<A> Exception(Exception value) => throw new NotSupportedException();
    }
}
