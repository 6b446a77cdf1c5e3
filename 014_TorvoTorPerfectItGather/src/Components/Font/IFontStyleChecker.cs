/*
 * Declares a yes-or-no check applied to a FontInformation value.
 */
namespace TorvoTor.PerfectIt.Gather.Components.Font
{
    public interface IFontStyleChecker
    {
        bool HasStyle(FontInformation font);
    }
}
