namespace TorvoTor.DataTypes
{
    /// <summary>
    /// Distinguishes failure kinds; Error is the default value of an unset field.
    /// </summary>
    public enum FailureType
    {
        Error = 0,
        Validation = 1
    }
}
