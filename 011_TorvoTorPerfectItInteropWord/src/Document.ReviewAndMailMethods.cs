/*
 * Passes each call on this Document wrapper to the object held in value, using late-bound
 * reflection calls. Every method packs its arguments into an object array in the target's
 * parameter order. Enum arguments become plain ints along the way. The method then calls
 * InvokeMember with the member name as a string on value's runtime type. Errors thrown inside the
 * target arrive wrapped in TargetInvocationException, and each method rethrows the inner
 * exception. Results come back unboxed to int, as a raw object, or wrapped in a new LetterContent
 * or Range when non-null, and the wrapper itself imposes no call order.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
    public partial class Document
    {
        /// <summary>
        /// Returns the count the target reports for the chosen statistic. Statistic is required.
        /// IncludeFootnotesAndEndnotes is optional and goes out exactly as the caller gave it, so
        /// the target decides what a null or omitted value means.
        /// </summary>
        public int ComputeStatistics([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.WdStatistic Statistic, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IncludeFootnotesAndEndnotes)
        {
            // Array positions bind to the target's parameters by order, not by name. The enum is
            // converted to its underlying int, so the target receives a plain number and not a
            // value of this assembly's enum type: an enum member whose number is 4 goes out as the
            // boxed int 4.
            object[] @params = new object[] {
                    ((int)(Statistic)),
                    IncludeFootnotesAndEndnotes};
            // Only TargetInvocationException is caught. If the member name cannot be found or the
            // arguments do not bind, InvokeMember fails before reaching the target, for example
            // with MissingMethodException, and that exception passes through unchanged.
            try
            {
                // The (int) cast unboxes the result, so it succeeds only when the target returns a
                // boxed Int32. A null result throws NullReferenceException and any other type
                // throws InvalidCastException, and neither is handled by the catch below because
                // both arise after the invocation has returned.
                return ((int)(this.value.GetType().InvokeMember("ComputeStatistics", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params)));
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                // Reflection wraps whatever the invoked member throws. Rethrowing InnerException
                // gives callers the target's own exception type and message, so a caller catching
                // that type works as if it had called the target directly.
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Sends a call with no arguments and discards any return value, so the target's side
        /// effects are the only outcome.
        /// </summary>
        public void MakeCompatibilityDefault()
        {
            // The @ prefix lets the C# keyword params serve as a local name. An empty array passes
            // zero arguments, and the other parameterless methods in this class build their calls
            // the same way.
            object[] @params = new object[] {
                    };
            try
            {
                // The name is resolved on value's runtime type at the moment of the call. A typo
                // or rename in this string is therefore not caught when compiling and only shows
                // up when the method runs.
                this.value.GetType().InvokeMember("MakeCompatibilityDefault", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                // The wrapper keeps no state of its own here, so a failure leaves nothing on this
                // side to restore. Whatever the target changed before throwing stays as the target
                // left it.
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Sends a protection request with Type required and NoReset and Password optional, and
        /// these three values reach the target in exactly that order.
        /// </summary>
        public void Protect2002([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.WdProtectionType Type, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object NoReset, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Password)
        {
            // Type is cast to int like the statistic above. NoReset and Password are plain objects
            // and are placed in the array without any check or conversion, so their runtime types
            // must already suit the target.
            object[] @params = new object[] {
                    ((int)(Type)),
                    NoReset,
                    Password};
            try
            {
                // Nothing is returned. If the target rejects the arguments, the caller learns of
                // it only through the exception rethrown below, never through a return value.
                this.value.GetType().InvokeMember("Protect2002", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Takes a single optional argument and forwards it unchanged. A null stays in the array as
        /// a null element rather than being dropped.
        /// </summary>
        public void Unprotect([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Password)
        {
            // The array has length 1 whatever Password holds, so the target sees exactly one
            // positional argument on every call.
            object[] @params = new object[] {
                    Password};
            try
            {
                this.value.GetType().InvokeMember("Unprotect", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Sends two enum arguments, a required string and an optional Format, in that order. Name
        /// is not checked here, so a null or empty string is left for the target to accept or
        /// reject.
        /// </summary>
        public void EditionOptions([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.WdEditionType Type, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.WdEditionOption Option, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Name, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Format)
        {
            // Index 0 carries Type and index 1 carries Option, both as ints, then Name at index 2
            // and Format at index 3. Swapping the first two entries would still compile, because
            // both become int, but each value would reach the other parameter.
            object[] @params = new object[] {
                    ((int)(Type)),
                    ((int)(Option)),
                    Name,
                    Format};
            try
            {
                // The return value of InvokeMember is ignored, so anything the target hands back
                // from this call is lost.
                this.value.GetType().InvokeMember("EditionOptions", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Both arguments are optional objects and are forwarded as they are. Passing a
        /// LetterContent wrapper sends the wrapper object itself, because nothing here unwraps it.
        /// </summary>
        public void RunLetterWizard([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object LetterContent, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object WizardMode)
        {
            // LetterContent sits at index 0 and WizardMode at index 1; the target binds them by
            // that position.
            object[] @params = new object[] {
                    LetterContent,
                    WizardMode};
            try
            {
                this.value.GetType().InvokeMember("RunLetterWizard", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Returns the target's result inside a new LetterContent wrapper, or null when the target
        /// returns null.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.LetterContent GetLetterContent()
        {
            object[] @params = new object[] {
                    };
            try
            {
                // The raw result is held as object so it can be tested for null before any wrapper
                // is built around it.
                object returnItem = this.value.GetType().InvokeMember("GetLetterContent", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
                // This test chooses between a wrapper and null, so the LetterContent constructor
                // is only ever reached with a non-null object.
                if ((returnItem != null))
                {
                    // A new wrapper is built on every call. Two results may therefore wrap the
                    // same target object while being different wrapper instances, so comparing
                    // wrappers by reference says nothing about what they hold.
                    return new TorvoTor.PerfectIt.Interop.Word.LetterContent(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// The argument is typed object and forwarded unchanged, with no conversion or unwrapping.
        /// The caller must supply a value the target accepts. A wrapper returned by
        /// GetLetterContent, passed straight back, is sent as the wrapper object.
        /// </summary>
        public void SetLetterContent([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object LetterContent)
        {
            object[] @params = new object[] {
                    LetterContent};
            try
            {
                // Like every void method in this class, this ignores the InvokeMember result and
                // depends on exceptions alone to report failure.
                this.value.GetType().InvokeMember("SetLetterContent", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Template is a required string and the only argument. This wrapper neither checks nor
        /// alters it before sending it on.
        /// </summary>
        public void CopyStylesFromTemplate([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Template)
        {
            object[] @params = new object[] {
                    Template};
            try
            {
                this.value.GetType().InvokeMember("CopyStylesFromTemplate", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call. As with the other void methods, the wrapper reports success only by
        /// returning without an exception.
        /// </summary>
        public void UpdateStyles()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("UpdateStyles", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Sends the named call with no arguments. Any prompt or result the target produces stays
        /// on the target's side, since nothing is returned here.
        /// </summary>
        public void CheckGrammar()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("CheckGrammar", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Takes twelve optional objects and forwards all of them in one array, whether or not the
        /// caller set them, so the target always receives twelve positional values.
        /// </summary>
        public void CheckSpelling([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object IgnoreUppercase, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object AlwaysSuggest, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary2, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary3, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary4, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary5, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary6, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary7, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary8, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary9, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CustomDictionary10)
        {
            // The order does not keep the dictionaries together. IgnoreUppercase and AlwaysSuggest
            // sit at indexes 1 and 2, between CustomDictionary at 0 and CustomDictionary2 at 3,
            // and CustomDictionary10 ends at index 11. Moving any entry shifts every value after
            // it onto the wrong parameter.
            object[] @params = new object[] {
                    CustomDictionary,
                    IgnoreUppercase,
                    AlwaysSuggest,
                    CustomDictionary2,
                    CustomDictionary3,
                    CustomDictionary4,
                    CustomDictionary5,
                    CustomDictionary6,
                    CustomDictionary7,
                    CustomDictionary8,
                    CustomDictionary9,
                    CustomDictionary10};
            try
            {
                // No result is read. Whatever the target does with the twelve values happens on
                // the target side only.
                this.value.GetType().InvokeMember("CheckSpelling", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Takes seven optional objects, forwarded in declaration order from Address at index 0 to
        /// HeaderInfo at index 6.
        /// </summary>
        public void FollowHyperlink([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Address, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SubAddress, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object NewWindow, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object AddHistory, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ExtraInfo, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Method, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object HeaderInfo)
        {
            // All seven slots are filled even when the caller leaves arguments out, so the array
            // length stays 7 and the positions never shift.
            object[] @params = new object[] {
                    Address,
                    SubAddress,
                    NewWindow,
                    AddHistory,
                    ExtraInfo,
                    Method,
                    HeaderInfo};
            try
            {
                this.value.GetType().InvokeMember("FollowHyperlink", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call with the same shape as the others. Only the member name string sets
        /// it apart.
        /// </summary>
        public void AddToFavorites()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("AddToFavorites", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call. The wrapper holds no cached data that would need refreshing
        /// afterwards, since its only link to the target is value.
        /// </summary>
        public void Reload()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("Reload", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Returns a new Range wrapper around the target's result, or null if the target returns
        /// null. The three optional arguments go out in the order Length, Mode, UpdateProperties.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Range AutoSummarize([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Length, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Mode, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object UpdateProperties)
        {
            object[] @params = new object[] {
                    Length,
                    Mode,
                    UpdateProperties};
            try
            {
                // The result is kept as a plain object until the null test below decides whether
                // to wrap it.
                object returnItem = this.value.GetType().InvokeMember("AutoSummarize", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
                if ((returnItem != null))
                {
                    // As with LetterContent above, each call builds a fresh Range, so repeated
                    // calls give distinct wrapper instances.
                    return new TorvoTor.PerfectIt.Interop.Word.Range(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Same single optional argument as ConvertNumbersToText below; only the member name
        /// differs. Mixing up the two strings would compile and silently invoke the other
        /// operation.
        /// </summary>
        public void RemoveNumbers([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object NumberType)
        {
            object[] @params = new object[] {
                    NumberType};
            try
            {
                this.value.GetType().InvokeMember("RemoveNumbers", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// NumberType is forwarded unchanged as the single element of the array, null included.
        /// </summary>
        public void ConvertNumbersToText([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object NumberType)
        {
            object[] @params = new object[] {
                    NumberType};
            try
            {
                this.value.GetType().InvokeMember("ConvertNumbersToText", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Returns an int count from the target. NumberType and Level are optional and go out at
        /// indexes 0 and 1.
        /// </summary>
        public int CountNumberedItems([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object NumberType, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Level)
        {
            object[] @params = new object[] {
                    NumberType,
                    Level};
            try
            {
                // If the target returns the boxed int 7, the cast yields 7. A boxed long or double
                // throws InvalidCastException even when its value would fit, because unboxing
                // requires the exact type.
                return ((int)(this.value.GetType().InvokeMember("CountNumberedItems", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params)));
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call whose result, if any, is discarded.
        /// </summary>
        public void Post()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("Post", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call. Calling it twice sends two separate calls, and the wrapper does not
        /// track which state the target is in.
        /// </summary>
        public void ToggleFormsDesign()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("ToggleFormsDesign", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Name is a required string and the only argument, sent without checks.
        /// </summary>
        public void Compare2000([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Name)
        {
            object[] @params = new object[] {
                    Name};
            try
            {
                this.value.GetType().InvokeMember("Compare2000", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call with no return value.
        /// </summary>
        public void UpdateSummaryProperties()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("UpdateSummaryProperties", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Returns the target's result as a plain object, without wrapping. ReferenceType is also
        /// typed object and is not converted to int, unlike the enum-typed parameters elsewhere, so
        /// the caller chooses the value's type.
        /// </summary>
        public object GetCrossReferenceItems([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ReferenceType)
        {
            object[] @params = new object[] {
                    ReferenceType};
            try
            {
                // No cast is applied, so whatever runtime type the target produces reaches the
                // caller unchanged.
                object returnItem = this.value.GetType().InvokeMember("GetCrossReferenceItems", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
                // Both branches give back the value of returnItem, so a null result returns null
                // and any other result is returned as it came.
                if ((returnItem != null))
                {
                    return returnItem;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call. Any changes the target makes are not reflected in the wrapper, which
        /// holds nothing but the reference in value.
        /// </summary>
        public void AutoFormat()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("AutoFormat", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call sent by name, like the rest.
        /// </summary>
        public void ViewCode()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("ViewCode", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call. A name the target lacks fails inside InvokeMember and is not wrapped
        /// in TargetInvocationException.
        /// </summary>
        public void ViewPropertyBrowser()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("ViewPropertyBrowser", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call. It and the two below differ only in the name string they send.
        /// </summary>
        public void ForwardMailer()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("ForwardMailer", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Sends the call with an empty argument array.
        /// </summary>
        public void Reply()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("Reply", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Sends the call with an empty argument array; the return value is ignored.
        /// </summary>
        public void ReplyAll()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("ReplyAll", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// FileFormat and Priority are optional and go out at indexes 0 and 1 without conversion.
        /// </summary>
        public void SendMailer([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FileFormat, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Priority)
        {
            object[] @params = new object[] {
                    FileFormat,
                    Priority};
            try
            {
                this.value.GetType().InvokeMember("SendMailer", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call with no state kept on the wrapper side.
        /// </summary>
        public void UndoClear()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("UndoClear", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call. Errors raised by the target reach the caller through the rethrow
        /// below.
        /// </summary>
        public void PresentIt()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("PresentIt", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Address is a required string at index 0 and Subject an optional object at index 1.
        /// Neither is checked before sending.
        /// </summary>
        public void SendFax([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Address, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Subject)
        {
            object[] @params = new object[] {
                    Address,
                    Subject};
            try
            {
                this.value.GetType().InvokeMember("SendFax", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// FileName is a required string passed as the single argument. The wrapper does not check
        /// that it is non-null or non-empty.
        /// </summary>
        public void Merge2000([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName)
        {
            object[] @params = new object[] {
                    FileName};
            try
            {
                this.value.GetType().InvokeMember("Merge2000", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call.
        /// </summary>
        public void ClosePrintPreview()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("ClosePrintPreview", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call whose effects stay entirely on the target side.
        /// </summary>
        public void CheckConsistency()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("CheckConsistency", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Builds a LetterContent from 23 required and 8 optional arguments. All 31 go into one
        /// array, and a non-null result comes back wrapped.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.LetterContent CreateLetterContent([System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string DateFormat, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool IncludeHeaderFooter, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string PageDesign, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.WdLetterStyle LetterStyle, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] bool Letterhead, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.WdLetterheadLocation LetterheadLocation, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] float LetterheadSize, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string RecipientName, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string RecipientAddress, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Salutation, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] TorvoTor.PerfectIt.Interop.Word.WdSalutationType SalutationType, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string RecipientReference, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string MailingInstructions, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string AttentionLine, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Subject, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string CCList, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string ReturnAddress, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string SenderName, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Closing, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string SenderCompany, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string SenderJobTitle, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string SenderInitials, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int EnclosureNumber, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object InfoBlock, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RecipientCode, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object RecipientGender, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ReturnAddressShortForm, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SenderCity, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SenderCode, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SenderGender, [System.Runtime.InteropServices.In,
                System.Runtime.InteropServices.Optional,
                System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SenderReference)
        {
            // Three enums become ints: LetterStyle at index 3, LetterheadLocation at 5 and
            // SalutationType at 10. The two bools, the float LetterheadSize at 6 and
            // EnclosureNumber at 22 are boxed with their own types, so the target sees Boolean,
            // Single and Int32 values. The eight optional arguments fill indexes 23 to 30.
            object[] @params = new object[] {
                    DateFormat,
                    IncludeHeaderFooter,
                    PageDesign,
                    ((int)(LetterStyle)),
                    Letterhead,
                    ((int)(LetterheadLocation)),
                    LetterheadSize,
                    RecipientName,
                    RecipientAddress,
                    Salutation,
                    ((int)(SalutationType)),
                    RecipientReference,
                    MailingInstructions,
                    AttentionLine,
                    Subject,
                    CCList,
                    ReturnAddress,
                    SenderName,
                    Closing,
                    SenderCompany,
                    SenderJobTitle,
                    SenderInitials,
                    EnclosureNumber,
                    InfoBlock,
                    RecipientCode,
                    RecipientGender,
                    ReturnAddressShortForm,
                    SenderCity,
                    SenderCode,
                    SenderGender,
                    SenderReference};
            try
            {
                // With 31 positional arguments, any slip in the list above moves every later value
                // onto the wrong parameter, and the error shows only at run time.
                object returnItem = this.value.GetType().InvokeMember("CreateLetterContent", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
                if ((returnItem != null))
                {
                    // A new LetterContent wraps the result on each call, just as GetLetterContent
                    // does.
                    return new TorvoTor.PerfectIt.Interop.Word.LetterContent(returnItem);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call. It differs from RejectAllRevisions below only in the member name it
        /// sends.
        /// </summary>
        public void AcceptAllRevisions()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("AcceptAllRevisions", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Sends the call with no arguments. Mixing up this name with AcceptAllRevisions would
        /// compile and run the other operation.
        /// </summary>
        public void RejectAllRevisions()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("RejectAllRevisions", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }

        /// <summary>
        /// Parameterless call. Any result the target produces is not read back here.
        /// </summary>
        public void DetectLanguage()
        {
            object[] @params = new object[] {
                    };
            try
            {
                this.value.GetType().InvokeMember("DetectLanguage", System.Reflection.BindingFlags.InvokeMethod, null, this.value, @params);
            }
            catch (System.Reflection.TargetInvocationException targetInvocationException)
            {
                throw targetInvocationException.InnerException;
            }
        }
    }
}
