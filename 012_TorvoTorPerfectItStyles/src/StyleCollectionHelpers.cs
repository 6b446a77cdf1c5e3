/*
 * Compares and merges collections of style objects passed as plain objects. It matches elements by
 * one member read through C# dynamic binding and converts the results to T. Each internal entry
 * point filters or combines its inputs through private predicates. Those predicates build
 * runtime-binder call sites on first use and keep them in static fields of generic nested classes,
 * so each T gets its own set of sites. ExceptOf keeps x elements whose key matches no y element.
 * IntersectOf keeps y elements that share a key with an x element but differ from it under !=.
 * MergeById drops x elements flagged by a lookup in a key map built from y, then appends all of y.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using Microsoft.CSharp.RuntimeBinder;

internal static class StyleCollectionHelpers
{
    /// <summary>
    /// Example: x = [A(key 1), B(key 2)], y = [C(key 2)] gives [A]. Order follows x, and an empty y
    /// returns every x element converted to T.
    /// </summary>
    internal static Lst<T> ExceptOf<T>(IEnumerable<object> x, IEnumerable<object> y)
    {
        // Each kept element is converted with an explicit dynamic conversion to T. An element that
        // cannot convert makes the runtime binder throw.
        return new Lst<T>(ListExtensions.Map<object, T>(x.Where(item => IsNotInSource<T>(y, item)), item => CastElement<T>(item)));
    }

    /// <summary>
    /// Example: x = [A(key 1)], y = [A2(key 1), D(key 3)] gives [A2]. If y held A itself, A would
    /// be dropped, because A != A is false.
    /// </summary>
    internal static Lst<T> IntersectOf<T>(IEnumerable<object> x, IEnumerable<object> y)
    {
        IEnumerable<object> source = x;
        // Each y element scans x only until its first match, so the cost grows with the product of
        // the two sizes. The result follows y's order.
        return new Lst<T>(ListExtensions.Map<object, T>(y.Where(candidate => ListExtensions.Find<object>(source, item => MatchesKey<T>(candidate, item)).IsSome), item => CastItem<T>(item)));
    }

    /// <summary>
    /// Example: x = [A(1), B(2)], y = [B2(2), D(3)] gives [A, B2, D] when IsReplaced flags key 2.
    /// The surviving x elements come first, in x order, followed by all of y.
    /// </summary>
    internal static Lst<T> MergeById<T>(IEnumerable<object> x, IEnumerable<object> y)
    {
        Lst<object> replacements = new Lst<object>(y);
        // Keys come from the same member that the other helpers compare. Each value is the y
        // element itself converted to T.
        Map<StyleUniqueId, T> entries = new Map<StyleUniqueId, T>(replacements.Map(item => ToStyleTuple<T>(item)));
        Lst<object> merged = new Lst<object>(x);
        // Lst is immutable, so RemoveAll and AddRange return new lists, and the result must be
        // reassigned each time.
        merged = merged.RemoveAll(item => IsReplaced<T>(entries, item));
        merged = merged.AddRange(replacements);
        // The kept x elements are converted to T only here, after the merge, so a bad x element
        // fails at this point rather than during filtering.
        return merged.Map(item => ConvertValue<T>(item));
    }

    /// <summary>
    /// Returns true when candidate and item have equal keys and the two objects also compare
    /// unequal under the dynamic != operator.
    /// </summary>
    private static bool MatchesKey<T>(object candidate, object item)
    {
        // Each site is created only the first time it is needed for this T, then reused from the
        // static field.
        if (BinderSites<T>.ConvertBoolSite == null)
        {
            BinderSites<T>.ConvertBoolSite = CreateConvertSite<bool>(CSharpBinderFlags.None);
        }
        if (BinderSites<T>.EqualsSite == null)
        {
            BinderSites<T>.EqualsSite = CreateBinarySite(CSharpBinderFlags.None, ExpressionType.Equal);
        }
        if (BinderSites<T>.CandidateKeySite == null)
        {
            // Both key reads use the same decoded member name, so each side of the comparison
            // reads the same member.
            BinderSites<T>.CandidateKeySite = CreateGetMemberSite(-570909365);
        }
        object candidateKey = BinderSites<T>.CandidateKeySite.Target(BinderSites<T>.CandidateKeySite, candidate);
        if (BinderSites<T>.ItemKeySite == null)
        {
            BinderSites<T>.ItemKeySite = CreateGetMemberSite(-570909365);
        }
        object itemKey = BinderSites<T>.ItemKeySite.Target(BinderSites<T>.ItemKeySite, item);
        object keysEqual = BinderSites<T>.EqualsSite.Target(BinderSites<T>.EqualsSite, candidateKey, itemKey);
        if (BinderSites<T>.IsFalseSite == null)
        {
            // Evaluates the dynamic false operator on the key comparison, which gives the
            // short-circuit of a dynamic &&.
            BinderSites<T>.IsFalseSite = CallSite<Func<CallSite, object, bool>>.Create(Binder.UnaryOperation(CSharpBinderFlags.None, ExpressionType.IsFalse, typeof(StyleCollectionHelpers), new[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) }));
        }
        object result;
        if (!BinderSites<T>.IsFalseSite.Target(BinderSites<T>.IsFalseSite, keysEqual))
        {
            if (BinderSites<T>.AndSite == null)
            {
                BinderSites<T>.AndSite = CreateBinarySite(CSharpBinderFlags.BinaryOperationLogical, ExpressionType.And);
            }
            if (BinderSites<T>.NotEqualsSite == null)
            {
                BinderSites<T>.NotEqualsSite = CreateBinarySite(CSharpBinderFlags.None, ExpressionType.NotEqual);
            }
            // Reached only when the keys are not false. The logical-and binding combines the key
            // result with candidate != item.
            result = BinderSites<T>.AndSite.Target(BinderSites<T>.AndSite, keysEqual, BinderSites<T>.NotEqualsSite.Target(BinderSites<T>.NotEqualsSite, candidate, item));
        }
        else
        {
            // Keys already differ, so the != test is skipped and the false result passes through
            // unchanged.
            result = keysEqual;
        }
        // Implicit conversion to bool. A result the binder cannot convert throws.
        return BinderSites<T>.ConvertBoolSite.Target(BinderSites<T>.ConvertBoolSite, result);
    }

    private static (StyleUniqueId, T) ToStyleTuple<T>(object item)
    {
        if (MapBinderSites<T>.KeyGetter == null)
        {
            MapBinderSites<T>.KeyGetter = CreateGetMemberSite(-570909365);
        }
        // The as cast yields null when the member's value is not a StyleUniqueId.
        StyleUniqueId id = MapBinderSites<T>.KeyGetter.Target(MapBinderSites<T>.KeyGetter, item) as StyleUniqueId;
        if (MapBinderSites<T>.ValueConverter == null)
        {
            MapBinderSites<T>.ValueConverter = CreateConvertSite<T>(CSharpBinderFlags.ConvertExplicit);
        }
        return (id, MapBinderSites<T>.ValueConverter.Target(MapBinderSites<T>.ValueConverter, item));
    }

    /// <summary>
    /// Uses its own cached site, ResultConverter, separate from ValueConverter, although both
    /// perform the same explicit conversion to T.
    /// </summary>
    private static T ConvertValue<T>(object item)
    {
        if (MapBinderSites<T>.ResultConverter == null)
        {
            MapBinderSites<T>.ResultConverter = CreateConvertSite<T>(CSharpBinderFlags.ConvertExplicit);
        }
        return MapBinderSites<T>.ResultConverter.Target(MapBinderSites<T>.ResultConverter, item);
    }

    /// <summary>
    /// CastItem and CastElement do the same conversion but cache their sites in different nested
    /// classes.
    /// </summary>
    private static T CastItem<T>(object item)
    {
        if (BinderSites<T>.ConvertSite == null)
        {
            BinderSites<T>.ConvertSite = CreateConvertSite<T>(CSharpBinderFlags.ConvertExplicit);
        }
        return BinderSites<T>.ConvertSite.Target(BinderSites<T>.ConvertSite, item);
    }

    private static T CastElement<T>(object item)
    {
        if (ItemBinderSites<T>.ConvertSite == null)
        {
            ItemBinderSites<T>.ConvertSite = CreateConvertSite<T>(CSharpBinderFlags.ConvertExplicit);
        }
        return ItemBinderSites<T>.ConvertSite.Target(ItemBinderSites<T>.ConvertSite, item);
    }

    /// <summary>
    /// Reads the item's key, invokes a decoded member on the map with that key, reads a decoded
    /// member of the result, and converts that value to bool. True removes the item from the merge.
    /// </summary>
    private static bool IsReplaced<T>(Map<StyleUniqueId, T> entries, object item)
    {
        if (MapBinderSites<T>.BoolConverter == null)
        {
            MapBinderSites<T>.BoolConverter = CreateConvertSite<bool>(CSharpBinderFlags.None);
        }
        if (MapBinderSites<T>.MapGetter == null)
        {
            MapBinderSites<T>.MapGetter = CreateGetMemberSite(-570886405);
        }
        if (MapBinderSites<T>.MapInvokeSite == null)
        {
            // The map argument is bound by its compile-time type and passed by ref, which is why
            // the RefInputFunc delegate shape is needed.
            MapBinderSites<T>.MapInvokeSite = CallSite<RefInputFunc<CallSite, Map<StyleUniqueId, T>, object, object>>.Create(Binder.InvokeMember(CSharpBinderFlags.None, ResourceStringDecoder.GetString(-570886514), null, typeof(StyleCollectionHelpers), new[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType | CSharpArgumentInfoFlags.IsRef, null), CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) }));
        }
        if (MapBinderSites<T>.ItemGetter == null)
        {
            MapBinderSites<T>.ItemGetter = CreateGetMemberSite(-570909365);
        }
        object id = MapBinderSites<T>.ItemGetter.Target(MapBinderSites<T>.ItemGetter, item);
        object found = MapBinderSites<T>.MapInvokeSite.Target(MapBinderSites<T>.MapInvokeSite, ref entries, id);
        object member = MapBinderSites<T>.MapGetter.Target(MapBinderSites<T>.MapGetter, found);
        return MapBinderSites<T>.BoolConverter.Target(MapBinderSites<T>.BoolConverter, member);
    }

    /// <summary>
    /// Scans source for an element whose key equals item's key. It returns true only when the scan
    /// finds none, and also when source is empty.
    /// </summary>
    private static bool IsNotInSource<T>(IEnumerable<object> source, object item)
    {
        return ListExtensions.Find<object>(source, other =>
        {
            if (ItemBinderSites<T>.BoolSite == null)
            {
                ItemBinderSites<T>.BoolSite = CreateConvertSite<bool>(CSharpBinderFlags.None);
            }
            if (ItemBinderSites<T>.EqualsSite == null)
            {
                ItemBinderSites<T>.EqualsSite = CreateBinarySite(CSharpBinderFlags.None, ExpressionType.Equal);
            }
            if (ItemBinderSites<T>.LeftGetter == null)
            {
                ItemBinderSites<T>.LeftGetter = CreateGetMemberSite(-570909365);
            }
            object left = ItemBinderSites<T>.LeftGetter.Target(ItemBinderSites<T>.LeftGetter, item);
            if (ItemBinderSites<T>.RightGetter == null)
            {
                ItemBinderSites<T>.RightGetter = CreateGetMemberSite(-570909365);
            }
            object right = ItemBinderSites<T>.RightGetter.Target(ItemBinderSites<T>.RightGetter, other);
            return ItemBinderSites<T>.BoolSite.Target(ItemBinderSites<T>.BoolSite, ItemBinderSites<T>.EqualsSite.Target(ItemBinderSites<T>.EqualsSite, left, right));
        }).IsNone;
    }

    /// <summary>
    /// Builds a member-read site for the name that ResourceStringDecoder returns for the given key.
    /// </summary>
    private static CallSite<Func<CallSite, object, object>> CreateGetMemberSite(int nameKey)
    {
        return CallSite<Func<CallSite, object, object>>.Create(Binder.GetMember(CSharpBinderFlags.None, ResourceStringDecoder.GetString(nameKey), typeof(StyleCollectionHelpers), new[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) }));
    }

    /// <summary>
    /// The flags choose implicit (None) or explicit (ConvertExplicit) conversion to TResult.
    /// </summary>
    private static CallSite<Func<CallSite, object, TResult>> CreateConvertSite<TResult>(CSharpBinderFlags flags)
    {
        return CallSite<Func<CallSite, object, TResult>>.Create(Binder.Convert(flags, typeof(TResult), typeof(StyleCollectionHelpers)));
    }

    /// <summary>
    /// Both operands are bound by their runtime types. The flags choose plain or logical binding of
    /// the operator.
    /// </summary>
    private static CallSite<Func<CallSite, object, object, object>> CreateBinarySite(CSharpBinderFlags flags, ExpressionType operation)
    {
        return CallSite<Func<CallSite, object, object, object>>.Create(Binder.BinaryOperation(flags, operation, typeof(StyleCollectionHelpers), new[] { CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null), CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null) }));
    }

    /// <summary>
    /// One static class per T keeps the call sites of MatchesKey and CastItem. Fields stay null
    /// until first use.
    /// </summary>
    private static class BinderSites<T0>
    {
        public static CallSite<Func<CallSite, object, object>> CandidateKeySite;

        public static CallSite<Func<CallSite, object, object>> ItemKeySite;

        public static CallSite<Func<CallSite, object, object, object>> EqualsSite;

        public static CallSite<Func<CallSite, object, object, object>> NotEqualsSite;

        public static CallSite<Func<CallSite, object, object, object>> AndSite;

        public static CallSite<Func<CallSite, object, bool>> IsFalseSite;

        public static CallSite<Func<CallSite, object, bool>> ConvertBoolSite;

        public static CallSite<Func<CallSite, object, T0>> ConvertSite;
    }

    /// <summary>
    /// Holds the sites used by MergeById's helpers, cached separately for each T.
    /// </summary>
    private static class MapBinderSites<T0>
    {
        public static CallSite<Func<CallSite, object, object>> KeyGetter;

        public static CallSite<Func<CallSite, object, T0>> ValueConverter;

        public static CallSite<Func<CallSite, object, object>> ItemGetter;

        public static CallSite<RefInputFunc<CallSite, Map<StyleUniqueId, T0>, object, object>> MapInvokeSite;

        public static CallSite<Func<CallSite, object, object>> MapGetter;

        public static CallSite<Func<CallSite, object, bool>> BoolConverter;

        public static CallSite<Func<CallSite, object, T0>> ResultConverter;
    }

    /// <summary>
    /// Holds the sites used by ExceptOf's helpers. LeftGetter and RightGetter read the same member
    /// from the two compared objects.
    /// </summary>
    private static class ItemBinderSites<T0>
    {
        public static CallSite<Func<CallSite, object, object>> LeftGetter;

        public static CallSite<Func<CallSite, object, object>> RightGetter;

        public static CallSite<Func<CallSite, object, object, object>> EqualsSite;

        public static CallSite<Func<CallSite, object, bool>> BoolSite;

        public static CallSite<Func<CallSite, object, T0>> ConvertSite;
    }
}

/// <summary>
/// Call-site delegate whose second argument is passed by ref (the map of IsReplaced).
/// </summary>
internal delegate TResult RefInputFunc<T0, T1, T2, TResult>(T0 arg0, ref T1 arg1, T2 arg2);
