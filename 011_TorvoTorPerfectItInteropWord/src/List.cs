/*
 * Wraps a late-bound list object and reaches its methods and properties by name through
 * Type.InvokeMember. Method arguments are packed into an object array in the target's parameter
 * order. Arguments typed as other wrappers are unwrapped through their internal value field before
 * the call, and object results are wrapped in the matching wrapper class. C# callers may leave out
 * parameters marked Optional; the compiler then supplies Type.Missing for that slot, so the array
 * length stays fixed. A TargetInvocationException from the target is replaced by its inner
 * exception.
 */
using System;

namespace TorvoTor.PerfectIt.Interop.Word
{
    public class List
    {
        /// <summary>
        /// The underlying list object that every member calls into. It is internal, so other
        /// wrappers in the assembly can read it to unwrap a List.
        /// </summary>
        internal object value;
        /// <summary>
        /// Stores the reference without validation; a null list makes every later member throw
        /// NullReferenceException.
        /// </summary>
        public List(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Exposes the raw list object for direct use; uses are flagged by the Obsolete warning.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return value;
            }
        }

        public void ConvertNumbersToText([global::System.Runtime.InteropServices.OptionalAttribute] object NumberType)
        {
            // The array has one slot even when NumberType is omitted, because that slot then holds
            // Type.Missing and the target still receives one positional argument.
            object[] _p_ = { NumberType };
            try
            {
                value.GetType().InvokeMember("ConvertNumbersToText", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
            }
            catch (System.Reflection.TargetInvocationException _e_)
            {
                throw _e_.InnerException;
            }
        }

        public void RemoveNumbers([global::System.Runtime.InteropServices.OptionalAttribute] object NumberType)
        {
            object[] _p_ = { NumberType };
            try
            {
                value.GetType().InvokeMember("RemoveNumbers", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
            }
            catch (System.Reflection.TargetInvocationException _e_)
            {
                throw _e_.InnerException;
            }
        }

        public int CountNumberedItems([global::System.Runtime.InteropServices.OptionalAttribute] object NumberType, [global::System.Runtime.InteropServices.OptionalAttribute] object Level)
        {
            // The slots are ordered NumberType, then Level. To give only Level, pass Type.Missing
            // explicitly for NumberType, because a positional array cannot skip a slot.
            object[] _p_ = { NumberType, Level };
            try
            {
                // The count must come back as a boxed int; a null or differently typed result
                // throws during the unboxing cast.
                return (int)value.GetType().InvokeMember("CountNumberedItems", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
            }
            catch (System.Reflection.TargetInvocationException _e_)
            {
                throw _e_.InnerException;
            }
        }

        public void ApplyListTemplateOld(ListTemplate ListTemplate, [global::System.Runtime.InteropServices.OptionalAttribute] object ContinuePreviousList)
        {
            // ListTemplate.value is read while the array is built, before the try. A null
            // ListTemplate therefore throws NullReferenceException here, outside the catch.
            object[] _p_ = { ListTemplate.value, ContinuePreviousList };
            try
            {
                value.GetType().InvokeMember("ApplyListTemplateOld", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
            }
            catch (System.Reflection.TargetInvocationException _e_)
            {
                throw _e_.InnerException;
            }
        }

        public WdContinue CanContinuePreviousList(ListTemplate ListTemplate)
        {
            object[] _p_ = { ListTemplate.value };
            try
            {
                object _result_ = value.GetType().InvokeMember("CanContinuePreviousList", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
                // A null result maps to the enum's zero value instead of throwing. Otherwise the
                // result is unboxed to int and converted, so a result of 1 becomes (WdContinue)1.
                return _result_ == null ? default(WdContinue) : (WdContinue)(int)_result_;
            }
            catch (System.Reflection.TargetInvocationException _e_)
            {
                throw _e_.InnerException;
            }
        }

        public void ApplyListTemplate(ListTemplate ListTemplate, [global::System.Runtime.InteropServices.OptionalAttribute] object ContinuePreviousList, [global::System.Runtime.InteropServices.OptionalAttribute] object DefaultListBehavior)
        {
            // The slot order is template, ContinuePreviousList, DefaultListBehavior. Omitted
            // trailing options arrive as Type.Missing.
            object[] _p_ = { ListTemplate.value, ContinuePreviousList, DefaultListBehavior };
            try
            {
                value.GetType().InvokeMember("ApplyListTemplate", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
            }
            catch (System.Reflection.TargetInvocationException _e_)
            {
                throw _e_.InnerException;
            }
        }

        public void ApplyListTemplateWithLevel(ListTemplate ListTemplate, [global::System.Runtime.InteropServices.OptionalAttribute] object ContinuePreviousList, [global::System.Runtime.InteropServices.OptionalAttribute] object DefaultListBehavior, [global::System.Runtime.InteropServices.OptionalAttribute] object ApplyLevel)
        {
            // This is the same as ApplyListTemplate with a fourth ApplyLevel slot appended; the
            // order must match the target's signature.
            object[] _p_ = { ListTemplate.value, ContinuePreviousList, DefaultListBehavior, ApplyLevel };
            try
            {
                value.GetType().InvokeMember("ApplyListTemplateWithLevel", System.Reflection.BindingFlags.InvokeMethod, null, value, _p_);
            }
            catch (System.Reflection.TargetInvocationException _e_)
            {
                throw _e_.InnerException;
            }
        }

        public Range Range
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A null Range result yields null, not an empty wrapper.
                    return _property_ == null ? null : new Range(_property_);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public ListParagraphs ListParagraphs
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("ListParagraphs", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // The paragraphs collection is wrapped on each read; nothing is cached between
                    // calls.
                    return _property_ == null ? null : new ListParagraphs(_property_);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public bool SingleListTemplate
        {
            get
            {
                try
                {
                    // Strict bool unboxing: a null or non-bool result throws.
                    return (bool)value.GetType().InvokeMember("SingleListTemplate", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public Application Application
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    return _property_ == null ? null : new Application(_property_);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public int Creator
        {
            get
            {
                try
                {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public object Parent
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // Parent is returned raw, with no wrapper.
                    return _property_ == null ? null : _property_;
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }

        public string StyleName
        {
            get
            {
                try
                {
                    object _property_ = value.GetType().InvokeMember("StyleName", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A null style name passes through as null.
                    return _property_ == null ? null : (string)_property_;
                }
                catch (System.Reflection.TargetInvocationException _e_)
                {
                    throw _e_.InnerException;
                }
            }
        }
    }
}
