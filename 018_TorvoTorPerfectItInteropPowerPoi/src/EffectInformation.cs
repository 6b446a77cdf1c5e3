/*
 * Reads a fixed set of properties from one wrapped object. Each property is looked up by name at
 * run time with Type.InvokeMember on the object's runtime type, and every property here is
 * read-only. Results come back in one of three ways: returned raw, wrapped in another wrapper
 * class, or converted to an enum. Integer-backed enums go through Int32 first, while MsoTriState
 * is unboxed directly. Nothing is cached, so each read goes back to the wrapped object.
 */
using System;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    public class EffectInformation
    {
        /// <summary>
        /// The wrapped object that every member reads from. It is internal so that sibling
        /// wrappers, such as Effect in its MoveBefore and MoveAfter methods, can reach another
        /// wrapper's object and pass it on.
        /// </summary>
        internal object value;
        /// <summary>
        /// Stores the reference with no null check. A null argument only fails later, with a
        /// NullReferenceException from value.GetType() on the first property read.
        /// </summary>
        public EffectInformation (object value)
        {
            this.value = value;
        }
        
        /// <summary>
        /// Returns the same object that all other members act on. The Obsolete flag is false, so
        /// callers are only warned and their code still builds.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete", false)]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }
        
        public Application Application
        {
            get
            {
                try
                {
                    // Each read builds a new Application wrapper, so two reads give two distinct
                    // wrapper instances even when both wrap the same object.
                    object property = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        return new Application(property);
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    // Rethrowing the inner exception means callers see the exception the invoked
                    // member raised, not the reflection wrapper. Exceptions thrown by the
                    // reflection call itself are not TargetInvocationException, so they pass
                    // through unchanged.
                    throw tie.InnerException;
                }
            }
        }


        public object Parent
        {
            get
            {
                try
                {
                    // Parent is returned as the raw object, without a wrapper, so callers must
                    // cast or wrap it themselves. A null result stays null.
                    object property = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        return property;
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public MsoAnimAfterEffect AfterEffect
        {
            get
            {
                try
                {
                    // The result is unboxed to Int32 first and then converted, so the boxed value
                    // must be exactly an Int32 or an InvalidCastException follows. Any integer is
                    // accepted; for example, a boxed 7 becomes (MsoAnimAfterEffect)7 whether or
                    // not the enum names that value.
                    return (MsoAnimAfterEffect) (Int32) value.GetType().InvokeMember("AfterEffect", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState AnimateBackground
        {
            get
            {
                try
                {
                    // Here the result is unboxed straight to MsoTriState, with no Int32 step. This
                    // works when the boxed value is that enum or an integer of the enum's
                    // underlying type.
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("AnimateBackground", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public Microsoft.Office.Core.MsoTriState AnimateTextInReverse
        {
            get
            {
                try
                {
                    return (Microsoft.Office.Core.MsoTriState) value.GetType().InvokeMember("AnimateTextInReverse", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public MsoAnimateByLevel BuildByLevelEffect
        {
            get
            {
                try
                {
                    // Same Int32-then-enum path as AfterEffect, with the same requirement that the
                    // boxed result is an Int32.
                    return (MsoAnimateByLevel) (Int32) value.GetType().InvokeMember("BuildByLevelEffect", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public ColorFormat Dim
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("Dim", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // A null Dim result yields null rather than a ColorFormat around null, so
                        // callers must check before using the wrapper.
                        return new ColorFormat(property);
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public PlaySettings PlaySettings
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("PlaySettings", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // A non-null result becomes a new PlaySettings wrapper on every read. A
                        // null result is returned as null.
                        return new PlaySettings(property);
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public SoundEffect SoundEffect
        {
            get
            {
                try
                {
                    object property = value.GetType().InvokeMember("SoundEffect", BindingFlags.GetProperty, null, value, null);
                    if (property != null)
                    {
                        // Same wrap-or-null rule as Dim and PlaySettings, here producing a
                        // SoundEffect wrapper.
                        return new SoundEffect(property);
                    }
                    return null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        public MsoAnimTextUnitEffect TextUnitEffect
        {
            get
            {
                try
                {
                    // Converted through Int32 like BuildByLevelEffect. No check is made that the
                    // integer is a named member of MsoAnimTextUnitEffect.
                    return (MsoAnimTextUnitEffect) (Int32) value.GetType().InvokeMember("TextUnitEffect", BindingFlags.GetProperty, null, value, null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }
    }
}
