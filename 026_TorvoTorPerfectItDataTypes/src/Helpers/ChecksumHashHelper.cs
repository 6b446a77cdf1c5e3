/*
 * Builds checksums by passing an integer state through (delegate, value) pairs, where each
 * delegate is chosen from the value's static type. HashCalculator<T>.Hash builds one delegate per
 * type on first use through GenerateHashDelegate. That method recognises Option, Lst, Seq, Map,
 * arrays, value tuples, KeyValuePair and the supported unions. Other types go either to
 * FnvHashAlgorithm or to ChecksumHashDelegateFactory. Elements of a collection are each hashed
 * against the same incoming state and the results added, so element order does not change the
 * result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Headers;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles.Commands;
using TorvoTor.PerfectIt.DataTypes.Styles.Events;
using LanguageExt;

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
  public static class ChecksumHashHelper
  {
    #region Class Methods

    /// <summary>
    /// Same as the offset overload, with a starting state of 0.
    /// </summary>
    public static int Calculate(params (Func<object, int, int>, object)[] fields)
    {
      return ChecksumHashHelper.Calculate(0, fields);
    }

    /// <summary>
    /// Each pair's delegate receives the state left by the previous pair, so field order matters
    /// here, unlike element order inside a collection; a null or empty array returns offset
    /// unchanged.
    /// </summary>
    public static int Calculate(int offset, params (Func<object, int, int> HashCalculator, object Value)[] fields)
    {
      var length = fields?.Length ?? 0;
      var state = offset;

      if (fields == null || length <= 0)
      {
        return state;
      }

      for (var index = 0; index < length; ++index)
      {
        var field = fields[index].Value;
        state = fields[index].HashCalculator(field, state);
      }

      return state;
    }
    
    /// <summary>
    /// Shapes are tested in order and the first match wins; a type matching none falls through to
    /// GetChecksumHashDelegate.
    /// </summary>
    private static Func<object, int, int> GenerateHashDelegate<T>()
    {
      var type = typeof(T);

      // Option, Lst and Seq share one path: the value is enumerated and each element is hashed
      // with the element type's delegate, so an empty Option or list returns b.
      if (type.IsOption() || type.IsLst() || type.IsSeq())
      {
        var innerDelegate = ChecksumHashHelper.GetChecksumHashDelegate(type.GetEnumeratedType());

        return (a, b) =>
        {
          var source = a as IEnumerable;
          return ChecksumHashHelper.CalculateForSequence(innerDelegate, source, b);
        };
      }

      if (type.IsMap())
      {
        var types     = type.GetEnumeratedTypes();
        var keyDelegate = ChecksumHashHelper.GetChecksumHashDelegate(types[0]);

        Func<object, int, int> valueDelegate;
        // GetBitsFromMap spreads Lst values into single items, so the value delegate is built for
        // the list's element type rather than for Lst itself.
        if (types[1].IsLst())
        {
          valueDelegate = ChecksumHashHelper.GetChecksumHashDelegate(types[1].GetEnumeratedType());
        }
        else
        {
          valueDelegate = ChecksumHashHelper.GetChecksumHashDelegate(types[1]);
        }

        return (a, b) =>
        {
          var (keySource, valueSource) = ChecksumHashHelper.GetBitsFromMap(a);
          // Maps keyed by StyleChoiceGroup take a separate route that can leave the keys out.
          if (types[0]
            .IsStyleChoiceGroup())
          {
            return ChecksumHashHelper.GetHashForChoiceGroup(a, b, keyDelegate, valueDelegate, keySource, valueSource);
          }

          // Keys and values are each summed from b and the two sums added; with b = 10, one key
          // hashing to 3 and one value hashing to 4, the result is (10+3)+(10+4) = 27.
          return ChecksumHashHelper.CalculateForSequence(keyDelegate, keySource, b) + ChecksumHashHelper.CalculateForSequence(valueDelegate, valueSource, b);
        };
      }

      if (type.IsArray)
      {
        var innerDelegate = ChecksumHashHelper.GetChecksumHashDelegate(type.GetElementType());

        return (a, b) =>
        {
          var source = a as IEnumerable;
          return ChecksumHashHelper.CalculateForSequence(innerDelegate, source, b);
        };
      }

      if (type.IsValueTuple())
      {
        var types     = type.GetEnumeratedTypes();
        var item1Delegate = ChecksumHashHelper.GetChecksumHashDelegate(types[0]);
        var item2Delegate = ChecksumHashHelper.GetChecksumHashDelegate(types[1]);

        return (a, b) =>
        {
          // Both items are hashed from the same b and added.
          var (item1Source, item2Source) = ObjectConverterHelper.TryConvertToTuple(a);

          return item1Delegate(item1Source, b) + item2Delegate(item2Source, b);
        };
      }

      if (type.IsKeyValuePair())
      {
        var types     = type.GetEnumeratedTypes();
        var keyDelegate = ChecksumHashHelper.GetChecksumHashDelegate(types[0]);
        var valueDelegate = ChecksumHashHelper.GetChecksumHashDelegate(types[1]);

        return (a, b) =>
        {
          var (keySource, valueSource) = ObjectConverterHelper.TryConvertToTuple(a);

          return keyDelegate(keySource, b) + valueDelegate(valueSource, b);
        };
      }

      // The union type is tested on every call, not once when the delegate is built.
      if (type.IsDiscriminatedUnion())
      {
        return (a, b) => ChecksumHashHelper.CalculateForDiscriminatedUnion(type, a, b);
      }

      return ChecksumHashHelper.GetChecksumHashDelegate(type);
    }
    
    /// <summary>
    /// The factory's delegate takes only the value, so the incoming state is simply added to its
    /// result.
    /// </summary>
    private static Func<object, int, int> GeneratePropertyTraversalDelegate(Type type)
    {
      var fieldHashDelegate = ChecksumHashDelegateFactory.Create(type);

      return (a, b) => b + fieldHashDelegate(a);
    }
    
    private static int CalculateForSequence(Func<object, int, int> hashDelegate, IEnumerable source, int offset)
    {
      var hashValue = offset;

      foreach (var item in source)
      {
        // Every item receives the original offset, not the running total, which keeps the result
        // independent of item order; an empty source returns offset.
        hashValue += hashDelegate(item, offset);
      }

      return hashValue;
    }

    /// <summary>
    /// a is cast straight to Map&lt;StyleChoiceGroup, Lst&lt;StyleChoice&gt;&gt;, so this path
    /// needs that exact map type.
    /// </summary>
    private static int GetHashForChoiceGroup(object a, int b, Func<object, int, int> keyDelegate, Func<object, int, int> valueDelegate, IEnumerable keySource, IEnumerable valueSource)
    {
      var cast = from field in keySource.Cast<StyleChoiceGroup>() select field;
      if (cast.Any())
      {
        // Legacy groups hash only the choices from all lists, flattened by Bind, and leave the
        // keys out.
        if (StyleChoiceGroupExtensions.IsLegacyStyleChoicesGroup(cast))
        {
          var values = ((Map<StyleChoiceGroup, Lst<StyleChoice>>)a).Values;
          IEnumerable result = ListExtensions.Bind(values, x => x);
          return ChecksumHashHelper.CalculateForSequence(valueDelegate, result, b);
        }

        return ChecksumHashHelper.CalculateForSequence(keyDelegate, keySource, b) + ChecksumHashHelper.CalculateForSequence(valueDelegate, valueSource, b);
      }

      // A map with no keys returns b untouched.
      return b;
    }

    /// <summary>
    /// Built-in types go to FnvHashAlgorithm.Calculate directly; any other type is handed to
    /// GeneratePropertyTraversalDelegate.
    /// </summary>
    private static Func<object, int, int> GetChecksumHashDelegate(Type a)
    {
      if (a.IsBuiltInType())
      {
        return FnvHashAlgorithm.Calculate;
      }

      return ChecksumHashHelper.GeneratePropertyTraversalDelegate(a);
    }

    /// <summary>
    /// Adds the matching type's GetChecksumHash result to c; the order of tests matters only if a
    /// type passes more than one IsOfType check.
    /// </summary>
    private static int CalculateForDiscriminatedUnion(Type a, object b, int c)
    {
      var state = c;

      if (a.IsOfType<StyleCommand>())
      {
        state += DiscriminatedUnionExtensions.GetChecksumHash((StyleCommand)b);
      }
      else if (a.IsOfType<StyleEvent>())
      {
        state += DiscriminatedUnionExtensions.GetChecksumHash((StyleEvent)b);
      }
      else if (a.IsOfType<HeaderType>())
      {
        state += DiscriminatedUnionExtensions.GetChecksumHash((HeaderType)b);
      }
      else if (a.IsOfType<HeaderLevel>())
      {
        state += DiscriminatedUnionExtensions.GetChecksumHash((HeaderLevel)b);
      }
      else if (a.IsOfType<TextBlockType>())
      {
        state += DiscriminatedUnionExtensions.GetChecksumHash((TextBlockType)b);
      }
      else if (a.IsOfType<TableCellType>())
      {
        state += DiscriminatedUnionExtensions.GetChecksumHash((TableCellType)b);
      }
      else
      {
        // Any union type without a branch above fails here.
        throw new InvalidOperationException($"Unable to calculate hash for discriminated union '{a}'. Add a Hash calculator to the DiscriminatedUnionExtension class.");
      }

      return state;
    }

    /// <summary>
    /// Returns all keys in one list and all values in the other; a value that is itself enumerable
    /// is spread into its items, so a map of lists yields one flat value list.
    /// </summary>
    private static (IEnumerable, IEnumerable) GetBitsFromMap(object value)
    {
      var result1 = new ArrayList();
      var result2 = new ArrayList();
      var enumerable = value as IEnumerable;

      foreach (var item in enumerable)
      {
        var (item1Source, item2Source) = ObjectConverterHelper.TryConvertToTuple(item);
        result1.Add(item1Source);

        if (item2Source is IEnumerable objects)
        {
          foreach (var innerItem in objects)
          {
            result2.Add(innerItem);
          }
        }
        else
        {
          result2.Add(item2Source);
        }
      }

      return (result1, result2);
    }

    #endregion
    #region Modules
    
    public static class HashCalculator<T>
    {
      #region Class Fields + Properties
      
      /// <summary>
      /// As a static readonly field of a generic class, it is built once per T on first access and
      /// then reused; an exception while building surfaces as a TypeInitializationException.
      /// </summary>
      public static readonly Func<object, int, int> Hash = ChecksumHashHelper.GenerateHashDelegate<T>();
      
      #endregion
    }
    
    #endregion
  }
}
