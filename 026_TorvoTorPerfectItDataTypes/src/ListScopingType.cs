namespace TorvoTor.PerfectIt.DataTypes
{
    /// <summary>
    /// How far a list setting reaches, by its position in the list of scopes; the JSON option
    /// converters write and check this Index.
    /// </summary>
    public class ListScopingType
    {
        public readonly int Index;

        public ListScopingType(int index)
        {
            Index = index;
        }
    }
}
