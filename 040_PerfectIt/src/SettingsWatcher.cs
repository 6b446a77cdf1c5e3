/// <summary>
/// Holds no state and does nothing beyond being constructed.
/// </summary>
internal sealed class SettingsWatcher
{
    public SettingsWatcher()
    {
    }
}
