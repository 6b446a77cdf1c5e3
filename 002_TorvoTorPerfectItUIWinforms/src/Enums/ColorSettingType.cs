namespace TorvoTor.PerfectIt.UI.Winforms.Enums
{
    /// <summary>
    /// What a colour is used for, so that high-contrast mode can swap in the matching system
    /// colour (the WinForms counterpart of PerfectIt.UI.WPF.Helpers.ColorSettingType).
    /// </summary>
    public enum ColorSettingType
    {
        Transparent,

        Text,

        Background,

        Hyperlink,

        DisabledText,

        SelectedText,

        SelectedTextBackground,

        Red,

        ButtonText,
        ButtonBackground,

        CMOSBackground,

        CMOSForeground,

        BackColor,
        ForeColor,
        FocusedColor,
        MouseMoveBackColor,
        MouseOutBackColor,
        ButtonFrontColor
    }
}
