using System;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Headers;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel;

/// <summary>
/// Base class for all text block types. Uses default implementations of some of the members as "not supported". Designed
/// to be used as the base class for other text block types when that type might be deserialized. This class itself cannot
/// be instantiated.
/// </summary>
[Serializable]
public abstract class _TextBlockTypeBase : TextBlockType
{
    /// <summary>
    /// Protected so that only derived block types can call it; a derived type overrides just the
    /// conversions it supports and every other call throws NotSupportedException. Any conversion a
    /// subclass does not override fails at run time rather than at compile time.
    /// </summary>
    protected _TextBlockTypeBase()
    {
    }

    /// <inheritdoc/>
    public override TextBlockType Blank() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType NormalParagraph() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType SplitParagraph() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType Bullet() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType NumberedList() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType FigureHeader() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType TableOfContents() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType ConfirmedParagraph() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType Reference() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType TableOfAcronymsHeader() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType TableOfContentsHeader() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType EquationOrAddress() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType Figure() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType ParaInNumberedList() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType ParaInBullets() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType AlignerInserted() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType Unknown() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType Header(HeaderType type) => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType Table(TableCellType type) => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType AbstractParagraph() => throw new NotSupportedException();

    /// <inheritdoc/>
    public override TextBlockType Other(LegacyExpectedType legacyType) => throw new NotSupportedException();
}
