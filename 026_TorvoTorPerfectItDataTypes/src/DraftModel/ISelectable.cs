namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// Marks identities of things in the document that the user can select.
    /// </summary>
    public interface ISelectable
    {
    }
}
