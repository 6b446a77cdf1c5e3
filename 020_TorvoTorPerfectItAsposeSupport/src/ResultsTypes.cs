/*
 * Enumerates outcome codes, each numbered explicitly from zero to ten.
 */
namespace TorvoTor.PerfectIt.AsposeSupport
{
    public enum ResultsTypes
    {
        /// <summary>
        /// Being zero, this is the value any unassigned ResultsTypes field or default expression
        /// holds.
        /// </summary>
        NoResult = 0,
        Success = 1,
        PreCheckAnswerNeeded = 2,
        UnknownError = 3,
        FailInTests = 4,
        FailInLocationScan = 5,
        FailInAddingComments = 6,
        BlankDocument = 7,
        WrongFileFormat = 8,
        NoErrorsFound = 9,
        FailInGather = 10,
    };
}
