/*
 * Holds a font's caps, underline, italic, bold, size, justification and name as read-only values
 * that never change after construction. New instances come from Build or With, which copy the
 * current values into a mutable Builder, let the caller's delegate edit it, and pass the edited
 * values to the private constructor. Equals and GetHashCode use all eight values, comparing the
 * name ordinally, so equal fonts match in hashed collections and with ==. Style clears name and
 * size so fonts can be compared by formatting alone.
 */
using System;
using Aspose.Words;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;

namespace TorvoTor.PerfectIt.Gather.Components.Font
{
  /// <summary>
  /// This is an immutable class which holds font information. You can construct a copy using it's constructor,
  /// or copy and modify it using the <see cref="With"/> method. To style a <see cref="FontInformation"/> object, use the
  /// <see cref="Style"/> property.
  /// </summary>
  public sealed class FontInformation: IEquatable<FontInformation>
  {
    private readonly bool _smallCaps;
    private readonly bool _allCaps;
    private readonly int _underline;
    private readonly bool _italics;
    private readonly bool _bold;
    private readonly int _size;
    private readonly int _justification;
    private readonly string _name;

    /// <summary>
    /// Construct's a new <see cref="FontInformation"/> object with default values.
    /// </summary>
    public FontInformation()
    {
    }

    /// <summary>
    /// Only With calls this, so every non-default instance goes through a Builder.
    /// </summary>
    private FontInformation(bool smallCaps, bool allCaps, int underline, bool italics, bool bold,
                            int size, int justification, string name)
    {
      _smallCaps = smallCaps;
      _allCaps = allCaps;
      _underline = underline;
      _italics = italics;
      _bold = bold;
      _size = size;
      _justification = justification;
      _name = name;
    }

    /// <summary>
    /// Starts from the default instance, whose flags are false, numbers zero and name null; for
    /// example, Build(x =&gt; x.Bold = true) gives a font with only Bold set.
    /// </summary>
    public static FontInformation Build(Action<Builder> options)
    {
      return new FontInformation().With(options);
    }

    public bool SmallCaps => _smallCaps;

    public bool AllCaps => _allCaps;

    public int Underline => _underline;

    public bool Italics => _italics;

    public bool Bold => _bold;

    public int Size => _size;

    public int Justification => _justification;

    public string Name => _name;

    public override string ToString()
    {
      // Encodes only the five style flags, not size, justification or name; for example, bold with
      // underline 1 gives "10100". Underline is written as its whole integer, so a value of 10 or
      // more lengthens the string.
      return string.Format("{0}{1}{2}{3}{4}", Bold ? 1 : 0, Italics ? 1 : 0, Underline, AllCaps ? 1 : 0,
                           SmallCaps ? 1 : 0);
    }

    public bool Equals(FontInformation other)
    {
      if (ReferenceEquals(other, null))
      {
        return false;
      }

      if (ReferenceEquals(this, other))
      {
        return true;
      }

      return SmallCaps == other.SmallCaps && AllCaps == other.AllCaps && Underline == other.Underline &&
             Italics == other.Italics && Bold == other.Bold && Size == other.Size &&
             Justification == other.Justification && string.Equals(Name, other.Name);
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(obj, null))
      {
        return false;
      }

      if (ReferenceEquals(this, obj))
      {
        return true;
      }

      // The class is sealed, so this only rejects objects that are not FontInformation.
      if (obj.GetType() != GetType())
      {
        return false;
      }

      return Equals((FontInformation)obj);
    }

    public override int GetHashCode()
    {
      // Lets the multiplications wrap on overflow instead of throwing when the build checks
      // arithmetic.
      unchecked
      {
        var hashCode = SmallCaps.GetHashCode();
        hashCode = (hashCode * 397) ^ AllCaps.GetHashCode();
        hashCode = (hashCode * 397) ^ Underline;
        hashCode = (hashCode * 397) ^ Italics.GetHashCode();
        hashCode = (hashCode * 397) ^ Bold.GetHashCode();
        hashCode = (hashCode * 397) ^ Size;
        hashCode = (hashCode * 397) ^ Justification;
        hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
        return hashCode;
      }
    }

    public static bool operator ==(FontInformation left, FontInformation right)
    {
      // The static object.Equals returns true when both sides are null, false when only one is,
      // and otherwise calls the Equals override.
      return Equals(left, right);
    }

    public static bool operator !=(FontInformation left, FontInformation right)
    {
      return !Equals(left, right);
    }

    public FontInformation With(Action<Builder> options)
    {
      var builder = new Builder
                      {
                        AllCaps = AllCaps,
                        SmallCaps = SmallCaps,
                        Underline = Underline,
                        Italics = Italics,
                        Bold = Bold,
                        Size = Size,
                        Justification = Justification,
                        Name = Name
                      };

      // The delegate edits the builder before the new instance is built, so whatever it sets wins
      // over the copied values.
      options(builder);

      return new FontInformation(builder.SmallCaps, builder.AllCaps, builder.Underline,
                                 builder.Italics, builder.Bold, builder.Size, builder.Justification,
                                 builder.Name);
    }

    /// <summary>
    /// Builds a new instance on each access; because == compares values, two Style results from
    /// fonts that differ only in name or size are equal.
    /// </summary>
    public FontInformation Style => With(x =>
      {
        x.Name = null;
        x.Size = 0;
      });

    /// <summary>
    /// Changing a builder after With has returned does not affect the instance it produced.
    /// </summary>
    public class Builder
    {
      public bool SmallCaps { get; set; }

      public bool AllCaps { get; set; }

      public int Underline { get; set; }

      public bool Italics { get; set; }

      public bool Bold { get; set; }

      public int Size { get; set; }

      public int Justification { get; set; }

      public string Name { get; set; }
    }
  }
}
