// Stands in for Microsoft.Vbe.Interop (the VBA editor's interop assembly), which is not to be had here.
// Only the two types the 011/018 wrappers name as pass-through property types; no members are called.
namespace Microsoft.Vbe.Interop
{
    public interface VBE
    {
    }

    public interface VBProject
    {
    }
}
