/*
 * AppTestType lists test contexts, and RevisionsMode is a three-level never, sometimes or always
 * setting.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes
{
    public enum AppTestType
    {
        Nothing,
        Consistency,
        Abbreviations,
        Aspose,
        ContentAndInfusion,
        MicrosoftWord2019,
        Check,
        AlwaysPerfect,
        Fix
    }

    public enum RevisionsMode
    {
        Never,
        Sometimes,
        Always
    }
}
