/*
 * Lists processing requests: cancel, finalization and finish.
 */
namespace PerfectIt.Services.Enums
{
    public enum ProcessingRequest
    {
        Cancel,
        Finalization,
        Finish
    }

}
