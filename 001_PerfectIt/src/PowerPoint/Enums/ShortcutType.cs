/*
 * Lists keyboard shortcut actions for moving between issues, fixing and undoing, selecting items,
 * toggling the preferred form and switching to keyboard mode.
 */
namespace PerfectIt.PowerPoint.Enums
{
    public enum ShortcutType
    {
        Next,
        Back,
        Fix,
        Undo,
        FixAll,
        Start,
        Menu,
        Restart,
        JumpToNext,
        RepeatCheck,
        SelectUp,
        SelectDown,
        TogglePreferred,
        FocusOnPanel,
        KeyboardMode
    }
}
