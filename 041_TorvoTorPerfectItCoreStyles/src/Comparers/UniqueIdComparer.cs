/*
 * Compares T values by an id member bound at runtime through cached dynamic call sites, so T needs
 * no shared interface. Equals applies dynamic == to the ids of both items and converts the outcome
 * to bool, while GetHashCode invokes a named method on the id and converts the outcome to int. The
 * static call sites exist once per closed T, and a member or operator that cannot be bound throws
 * RuntimeBinderException at call time.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace TorvoTor.PerfectIt.Core.Styles.Comparers
{
    /// <summary>
    /// Compares items by their unique id, resolved at runtime
    /// </summary>
    public class UniqueIdComparer<T> : IEqualityComparer<T>
    {
        private const string UniqueIdMemberName = "UNREADABLE_ID_MEMBER";
        private const string HashMethodName = "UNREADABLE_HASH_METHOD";

        /// <summary>
        /// Passing this class as the context type means binding sees only the members of T that are
        /// accessible from here, in practice its public ones.
        /// </summary>
        private static readonly CallSite<Func<CallSite, object, object>> getUniqueId =
            CallSite<Func<CallSite, object, object>>.Create (
                Binder.GetMember (CSharpBinderFlags.None , UniqueIdMemberName , typeof (UniqueIdComparer<T>) ,
                    new [ ] { CSharpArgumentInfo.Create (CSharpArgumentInfoFlags.None , null) }));

        private static readonly CallSite<Func<CallSite, object, object, object>> areEqual =
            CallSite<Func<CallSite, object, object, object>>.Create (
                Binder.BinaryOperation (CSharpBinderFlags.None , ExpressionType.Equal , typeof (UniqueIdComparer<T>) ,
                    new [ ] {
                        CSharpArgumentInfo.Create (CSharpArgumentInfoFlags.None , null),
                        CSharpArgumentInfo.Create (CSharpArgumentInfoFlags.None , null)
                    }));

        private static readonly CallSite<Func<CallSite, object, bool>> toBool =
            CallSite<Func<CallSite, object, bool>>.Create (
                Binder.Convert (CSharpBinderFlags.None , typeof (bool) , typeof (UniqueIdComparer<T>)));

        private static readonly CallSite<Func<CallSite, object, object>> getHash =
            CallSite<Func<CallSite, object, object>>.Create (
                Binder.InvokeMember (CSharpBinderFlags.None , HashMethodName , null , typeof (UniqueIdComparer<T>) ,
                    new [ ] { CSharpArgumentInfo.Create (CSharpArgumentInfoFlags.None , null) }));

        private static readonly CallSite<Func<CallSite, object, int>> toInt =
            CallSite<Func<CallSite, object, int>>.Create (
                Binder.Convert (CSharpBinderFlags.None , typeof (int) , typeof (UniqueIdComparer<T>)));

        /// <summary>
        /// Constructor
        /// </summary>
        public UniqueIdComparer ()
        {
        }

        /// <summary>
        /// Two items are equal when their unique ids are equal
        /// </summary>
        public bool Equals (T x , T y)
        {
            // A null item skips the member lookup and contributes a null id to the comparison.
            object xId = x == null ? null : getUniqueId.Target (getUniqueId , x);
            object yId = y == null ? null : getUniqueId.Target (getUniqueId , y);
            // Dynamic == can yield a non-bool from a user-defined operator, so the outcome is
            // converted explicitly, and a result that cannot be converted throws.
            return toBool.Target (toBool , areEqual.Target (areEqual , xId , yId));
        }

        /// <summary>
        /// The hash code of an item is the hash code of its unique id
        /// </summary>
        public int GetHashCode (T obj)
        {
            object hash = obj == null ? null : getHash.Target (getHash , getUniqueId.Target (getUniqueId , obj));
            // The hash method's result must be convertible to int, or this conversion throws.
            return toInt.Target (toInt , hash);
        }
    }
}
