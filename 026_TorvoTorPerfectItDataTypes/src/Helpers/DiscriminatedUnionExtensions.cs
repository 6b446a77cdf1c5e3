/*
 * Supplies the GetChecksumHash extensions that ChecksumHashHelper.CalculateForDiscriminatedUnion
 * calls for each union it supports. The union overloads all forward to CalculateUnionChecksumHash,
 * while TextStyle is hashed directly through ChecksumHashHelper.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Headers;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
  public static partial class DiscriminatedUnionExtensions
  {
    #region Class Methods
    
    /// <summary>
    /// The TextStyle is hashed as its integer value with the cached int delegate, starting from
    /// state 0.
    /// </summary>
    public static int GetChecksumHash(this TextStyle textStyle)
    {
      return ChecksumHashHelper.Calculate(
        (ChecksumHashHelper.HashCalculator<int>.Hash, Convert.ToInt32(textStyle)));
    }

    public static int GetChecksumHash(this StyleCommand command)
    {
      return DiscriminatedUnionExtensions.CalculateUnionChecksumHash(command);
    }

    public static int GetChecksumHash(this StyleEvent @event)
    {
      return DiscriminatedUnionExtensions.CalculateUnionChecksumHash(@event);
    }

    public static int GetChecksumHash(this TextBlockType type)
    {
      return DiscriminatedUnionExtensions.CalculateUnionChecksumHash(type);
    }

    public static int GetChecksumHash(this TableCellType type)
    {
      return DiscriminatedUnionExtensions.CalculateUnionChecksumHash(type);
    }

    public static int GetChecksumHash(this HeaderType type)
    {
      return DiscriminatedUnionExtensions.CalculateUnionChecksumHash(type);
    }

    public static int GetChecksumHash(this HeaderLevel type)
    {
      return DiscriminatedUnionExtensions.CalculateUnionChecksumHash(type);
    }

    /// <summary>
    /// Pairs the string delegate with T's simple name (Type.Name, without namespace), shaped as one
    /// field for ChecksumHashHelper.Calculate.
    /// </summary>
    private static (Func<object, int, int>, object) AddChecksumHash<T>()
    {
      return (ChecksumHashHelper.HashCalculator<string>.Hash, typeof(T).Name);
    }

    private static T ToType<T>(Type type, string name)
    {
      throw new InvalidOperationException(type.Name + " has not been set to a type." + name);
    }
    
    #endregion
  }
}
