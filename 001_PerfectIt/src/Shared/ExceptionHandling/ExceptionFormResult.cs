/*
 * Lists the choices an exception form can return: exit, continue, abort or hard reset.
 */
using System.Windows.Forms;


namespace PerfectIt.Shared.ExceptionHandling
{
    public enum ExceptionFormResult
    {
        Exit,
        Continue,
        Abort,
        HardReset
    }
}
