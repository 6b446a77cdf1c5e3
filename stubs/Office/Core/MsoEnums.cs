// Stands in for the Mso* enumerations of Microsoft.Office.Core (office.dll, the Office shared primary interop
// assembly), which is not to be had here. The wrappers in 011/018 and the add-in name these enums as parameter
// and return types and cast host values to them; only the members the code names are listed, with the values
// Office gives them.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// This enum and the other empty ones here have no members, unlike Office's, which name each
    /// value. Host values still cast to them, but only as bare numbers.
    /// </summary>
    public enum MsoAlignCmd
    {
    }

    public enum MsoArrowheadLength
    {
    }

    public enum MsoArrowheadStyle
    {
    }

    public enum MsoArrowheadWidth
    {
    }

    public enum MsoAutoShapeType
    {
    }

    public enum MsoAutoSize
    {
    }

    public enum MsoAutomationSecurity
    {
    }

    public enum MsoBackgroundStyleIndex
    {
    }

    public enum MsoBevelType
    {
    }

    public enum MsoBlackWhiteMode
    {
    }

    public enum MsoBroadcastState
    {
    }

    public enum MsoCalloutAngleType
    {
    }

    public enum MsoCalloutDropType
    {
    }

    public enum MsoCalloutType
    {
    }

    public enum MsoChartElementType
    {
    }

    public enum MsoColorType
    {
    }

    public enum MsoConnectorType
    {
    }

    public enum MsoDiagramNodeType
    {
        msoDiagramNode = 1
    }

    public enum MsoDiagramType
    {
    }

    public enum MsoDistributeCmd
    {
    }

    public enum MsoEditingType
    {
    }

    public enum MsoEncoding
    {
    }

    public enum MsoExtraInfoMethod
    {
        msoMethodGet = 0
    }

    public enum MsoExtrusionColorType
    {
    }

    public enum MsoFarEastLineBreakLanguageID
    {
    }

    public enum MsoFeatureInstall
    {
    }

    public enum MsoFileValidationMode
    {
    }

    public enum MsoFillType
    {
    }

    public enum MsoFlipCmd
    {
    }

    public enum MsoGradientColorType
    {
    }

    public enum MsoGradientStyle
    {
    }

    public enum MsoHorizontalAnchor
    {
    }

    public enum MsoHyperlinkType
    {
    }

    public enum MsoLanguageID
    {
    }

    public enum MsoLightRigType
    {
    }

    public enum MsoLineDashStyle
    {
    }

    public enum MsoLineStyle
    {
    }

    public enum MsoMergeCmd
    {
    }

    public enum MsoOrgChartLayoutType
    {
    }

    public enum MsoOrientation
    {
    }

    public enum MsoPathFormat
    {
    }

    public enum MsoPatternType
    {
    }

    public enum MsoPictureColorType
    {
    }

    public enum MsoPresetCamera
    {
    }

    public enum MsoPresetExtrusionDirection
    {
    }

    public enum MsoPresetGradientType
    {
    }

    public enum MsoPresetLightingDirection
    {
    }

    public enum MsoPresetLightingSoftness
    {
    }

    public enum MsoPresetMaterial
    {
    }

    public enum MsoPresetTextEffect
    {
    }

    public enum MsoPresetTextEffectShape
    {
    }

    public enum MsoPresetTexture
    {
    }

    public enum MsoPresetThreeDFormat
    {
    }

    public enum MsoReflectionType
    {
    }

    public enum MsoRelativeNodePosition
    {
        msoAfterNode = 2
    }

    public enum MsoScaleFrom
    {
        msoScaleFromTopLeft = 0
    }

    public enum MsoScreenSize
    {
    }

    public enum MsoSegmentType
    {
    }

    public enum MsoShadowStyle
    {
    }

    public enum MsoShadowType
    {
    }

    public enum MsoShapeStyleIndex
    {
    }

    public enum MsoShapeType
    {
        msoGroup = 6
    }

    public enum MsoSoftEdgeType
    {
    }

    public enum MsoSyncEventType
    {
    }

    public enum MsoTargetBrowser
    {
    }

    public enum MsoTextEffectAlignment
    {
    }

    public enum MsoTextOrientation
    {
    }

    public enum MsoTextureAlignment
    {
    }

    public enum MsoTextureType
    {
    }

    public enum MsoThemeColorIndex
    {
    }

    /// <summary>
    /// Office's MsoTriState also has msoCTrue (1), msoTriStateMixed (-2) and msoTriStateToggle
    /// (-3), which this stub lacks.
    /// </summary>
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0
    }

    public enum MsoVerticalAnchor
    {
    }

    public enum MsoWarpFormat
    {
    }

    public enum MsoZOrderCmd
    {
    }
}
