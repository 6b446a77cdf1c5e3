/*
 * Enumerates failure kinds as integer-backed codes for classifying what went wrong.
 */
namespace TorvoTor.DataTypes
{
    public enum FailureType
    {
        Error = 0,
        Validation = 1,
        /// <summary>
        /// From here members count up from Validation's 1, so Business is 2 and Warning is 21;
        /// inserting or reordering members changes every later value.
        /// </summary>
        Business,
        EmptyTextbox,
        Fatal,
        InvalidArgument,
        LockedStyle,
        Logical,
        NotFound,
        ParameterInvalid,
        Serious,
        ServiceMsgBox,
        Silent,
        StyleLocked,
        StyleUpgradeRequired,
        UnexpectedBehavior,
        UnhandledError,
        Unspecified,
        User,
        UserError,
        ValidationFailure,
        Warning
    }
}
