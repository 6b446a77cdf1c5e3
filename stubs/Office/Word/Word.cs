// Stands in for Microsoft.Office.Interop.Word (Word's primary interop assembly), which is not to be had here.
// The add-in reaches Word through its own late-bound wrappers (011); it names these interface types only to
// type-test, cast and release the host's objects (AddinModule.HostApp, the task pane's WordAppObj) and in using
// aliases. Only the types and members the code names are declared; a Word stand-in implements them.
namespace Microsoft.Office.Interop.Word
{
    public interface _Application
    {
        Windows Windows { get; }

        Document ActiveDocument { get; }
    }

    public interface Application : _Application
    {
    }

    public interface _Document
    {
    }

    public interface Document : _Document
    {
    }

    public interface Windows
    {
        int Count { get; }
    }

    public interface Range
    {
    }
}
