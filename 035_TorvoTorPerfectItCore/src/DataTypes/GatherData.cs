/*
 * Holds one document's gathered results as parallel arrays and whole-text strings in a
 * serializable record. A reflective copy constructor duplicates it. Equality, hashing and ordering
 * are all delegated to LanguageExt's RecordType<GatherData>, and the comparison operators add null
 * handling on top of CompareTo.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes;

using LanguageExt;
using System;
using System.Linq;
using System.Reflection;

[Serializable]
public sealed class GatherData : IEquatable<GatherData>, IComparable<GatherData>
{
    public GatherData()
    {
    }

    /// <summary>
    /// Copies every instance property, public or not, from oldGatherData by reflection. Arrays are
    /// assigned by reference, so the copy and the source share the same array instances. A null
    /// argument makes the instance GetValue call throw.
    /// </summary>
    public GatherData(GatherData oldGatherData)
    {
        foreach (PropertyInfo propertyInfo in typeof(GatherData).GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
        {
            // These values are compared as objects, so by reference. Boxed ints and bools are
            // fresh objects on each call and always count as different, so they are copied. A
            // string or array that is already the same reference is skipped.
            if (propertyInfo.GetValue(this, null) != propertyInfo.GetValue(oldGatherData, null))
            {
                propertyInfo.SetValue(this, propertyInfo.GetValue(oldGatherData, null), null);
            }
        }
    }

    public bool[] arrBlnBoldBullet { get; set; }

    public bool[] arrBlnColouredCell { get; set; }

    public bool[] arrBlnNumbersInTable { get; set; }

    public bool[] arrBorderColour { get; set; }

    public bool[] arrBulletFormat { get; set; }

    public int[] arrColumnNumber { get; set; }

    public int[] arrExpectedParaTypes { get; set; }

    public int[] arrExpectedParaTypesTestSpecific { get; set; }

    public int[] arrFigurePoints { get; set; }

    /// <summary>
    /// Where each location gathered from the document starts in the document text, which the Word
    /// task pane reads with a check's result locations to name the next bookmark.
    /// </summary>
    public int[] arrGatherLocations { get; set; }

    public int[] arrHeaderNumbers { get; set; }

    public int[] arrIntRangeCountWords { get; set; }

    public int[] arrIntSignsOfReference { get; set; }

    public int[] arrLngInABorder { get; set; }

    public int[] arrLngParaStop { get; set; }

    public int[] arrLngParaTableCell { get; set; }

    public int[] arrLngRangeEnd { get; set; }

    public int[] arrLngTypeOfCharacter { get; set; }

    public bool[] arrOutsideBorder { get; set; }

    public bool[] arrIsAbstract { get; set; }

    /// <summary>
    /// Serializers that honour the ShouldSerialize naming pattern leave arrIsAbstract out when it
    /// is null or has no true entry. For example, [false,false] is omitted while [false,true] is
    /// written.
    /// </summary>
    public bool ShouldSerializearrIsAbstract()
    {
        if (this.arrIsAbstract != null)
        {
            return this.arrIsAbstract.Any(a => a);
        }

        return false;
    }

    public string[] arrParagraphStrings { get; set; }

    public int[] arrParaPunctuationCode { get; set; }

    public int[] arrPlaceInTable { get; set; }

    public int[] arrRowNumber { get; set; }

    public int[] arrSimpleHeadingCase { get; set; }

    public string[] arrStrFirstForBullets { get; set; }

    public string[] arrStrFirstWordsSplit { get; set; }

    public string[] arrStringFontName { get; set; }

    public string[] arrStrUcaseFirstWordsSplit { get; set; }

    public int[,] arrTableNoAndHeading { get; set; }

    public int[] arrTrackGraphics { get; set; }

    public string DelimitedTextOfRefs { get; set; }

    public string DocumentText { get; set; }

    public string VSTODocumentText { get; set; }

    public int intNumberOfTablesInDoc { get; set; }

    public bool[] NodeIsParagraph { get; set; }

    public int[] WordCountInEachParaFromSplit { get; set; }

    public string FootnoteAndEndnoteText { get; set; }

    public override int GetHashCode()
    {
        return RecordType<GatherData>.Hash(this);
    }

    public override bool Equals(object obj)
    {
        return RecordType<GatherData>.Equality(this, obj);
    }

    public bool Equals(GatherData other)
    {
        return RecordType<GatherData>.EqualityTyped(this, other);
    }

    public int CompareTo(GatherData other)
    {
        return RecordType<GatherData>.Compare(this, other);
    }

    /// <summary>
    /// Two null operands are equal through ReferenceEquals. A null x against a non-null y falls to
    /// "?? false".
    /// </summary>
    public static bool operator ==(GatherData x, GatherData y)
    {
        return
            ReferenceEquals(x, y) ||
            (x?.Equals(y) ?? false);
    }

    public static bool operator !=(GatherData x, GatherData y)
    {
        return !(x == y);
    }

    /// <summary>
    /// A null x is never greater. A non-null x against a null y is left to CompareTo.
    /// </summary>
    public static bool operator >(GatherData x, GatherData y)
    {
        return
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
    }

    /// <summary>
    /// "&amp;&amp;" binds tighter than "||". So a null x is less than any non-null y, and a
    /// non-null x is decided by CompareTo.
    /// </summary>
    public static bool operator <(GatherData x, GatherData y)
    {
        return
            !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);
    }

    /// <summary>
    /// A null x is only greater-or-equal when y is also null.
    /// </summary>
    public static bool operator >=(GatherData x, GatherData y)
    {
        return
            ReferenceEquals(x, y) ||
            !(x is null) && !(x.CompareTo(y) < 0);
    }

    /// <summary>
    /// A null x is less-or-equal to anything. A non-null x holds unless CompareTo reports it
    /// greater.
    /// </summary>
    public static bool operator <=(GatherData x, GatherData y)
    {
        return
            ReferenceEquals(x, y) ||
            (x is null && !(y is null) || !(x.CompareTo(y) > 0));
    }
}
