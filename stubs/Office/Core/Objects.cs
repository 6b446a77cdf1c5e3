// Stands in for the object types of Microsoft.Office.Core (office.dll, the Office shared primary interop
// assembly), which is not to be had here. The wrappers in 011/018 hand these through from the host untouched
// (a cast of the value the host returned), so they are plain marker interfaces; the few members the add-in
// calls are declared on the types that have them.
using System.Collections;

namespace Microsoft.Office.Core
{
    public interface AnswerWizard
    {
    }

    public interface Assistant
    {
    }

    public interface COMAddIns
    {
    }

    public interface CommandBars
    {
    }

    public interface Crop
    {
    }

    public interface CustomXMLNode
    {
    }

    public interface CustomXMLPart
    {
    }

    public interface CustomXMLParts
    {
    }

    public interface DocumentInspectors
    {
    }

    public interface DocumentLibraryVersions
    {
    }

    public interface FileSearch
    {
    }

    public interface GlowFormat
    {
    }

    public interface GradientStops
    {
    }

    public interface PictureEffects
    {
    }

    public interface HTMLProject
    {
    }

    public interface IAssistance
    {
    }

    public interface IFind
    {
    }

    public interface IMsoDiagram
    {
    }

    public interface LanguageSettings
    {
    }

    public interface MetaProperties
    {
    }

    public interface MsoDebugOptions
    {
    }

    public interface MsoEnvelope
    {
    }

    public interface NewFile
    {
    }

    public interface OfficeTheme
    {
    }

    public interface Permission
    {
    }

    public interface PickerDialog
    {
    }

    public interface ReflectionFormat
    {
    }

    public interface Ruler2
    {
    }

    public interface Script
    {
    }

    public interface Scripts
    {
    }

    public interface ServerPolicy
    {
    }

    public interface SharedWorkspace
    {
    }

    public interface SignatureSet
    {
    }

    public interface SmartArt
    {
    }

    public interface SmartArtColors
    {
    }

    public interface SmartArtLayout
    {
    }

    public interface SmartArtLayouts
    {
    }

    public interface SmartArtQuickStyles
    {
    }

    public interface SmartDocument
    {
    }

    public interface SoftEdgeFormat
    {
    }

    public interface Sync
    {
    }

    public interface TextColumn2
    {
    }

    public interface TextFrame2
    {
    }

    public interface ThemeColorScheme
    {
    }

    public interface WebPageFonts
    {
    }

    public interface WorkflowTasks
    {
    }

    public interface WorkflowTemplates
    {
    }

    /// <summary>A run of text in a shape (BoundLeft/BoundTop in points; Start 1-based, Length in characters).</summary>
    public interface TextRange2
    {
        int Start { get; }
        int Length { get; }
        float BoundLeft { get; }
        float BoundTop { get; }
    }

    /// <summary>A document's built-in or custom properties: read by name, or enumerated.</summary>
    public interface DocumentProperties : IEnumerable
    {
        DocumentProperty this[object Index] { get; }
        int Count { get; }
    }

    public interface DocumentProperty
    {
        string Name { get; }
        object Value { get; set; }
        void Delete();
    }

    public enum XlChartType
    {
    }
}
