/*
 * Lists four error categories: check, task, report and change.
 */
namespace PerfectIt.DataTypes
{
    public enum ErrorType
    {
        Check,
        Task,
        Report,
        Change
    }
}
