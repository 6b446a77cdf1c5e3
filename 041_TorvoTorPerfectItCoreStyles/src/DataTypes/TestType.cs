// Written for the build: StyleFindReplace names TestType, which no file of the first commit holds.
// The numbers are the legacy test numbers whose search/replace text stays untrimmed (012's StyleFindReplace: tests 7 and 59).
namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    public enum TestType
    {
        Except = 7,
        BlanksAllowed = 59
    }
}
