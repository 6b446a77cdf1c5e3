/*
 * Forwards method calls and property reads and writes on a window wrapper to a stored late-bound
 * object, looking up each target member by name at run time through Type.InvokeMember. Each
 * forwarding member packs its arguments into a positional object array, calls the member of the
 * same name on the stored object, and converts the untyped result: numbers and booleans are
 * unboxed, strings are cast, enum results go through int, and object results are either returned
 * raw or passed to the constructor of Window, Application, Pane, Document, Panes, Selection or
 * View. The only state is the stored object in the value field, which the constructor assigns and
 * each forwarding member reads. No call order is required, but the field must be non-null for any
 * forwarding member to reach the target. A TargetInvocationException from reflection is caught and
 * its inner exception rethrown, so callers see the exception the target raised.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// The class keeps no state beyond the wrapped object, so several Window instances may wrap the
    /// same underlying object. NewWindow, Next and Previous each build a new wrapper on every call.
    /// The class overrides neither Equals nor ==, so comparing two wrappers compares the wrapper
    /// references, not the objects they wrap.
    /// </summary>
    public class Window
    {
        /// <summary>
        /// Every forwarding member calls into this object through
        /// this.value.GetType().InvokeMember. The field is internal, so other types in the same
        /// assembly can read it directly without the Obsolete warning that VSTOObject raises.
        /// Inside the property setters below, the bare name value means the setter's incoming
        /// argument, and only this.value reaches this field.
        /// </summary>
        internal object value;

	    /// <summary>
	    /// Wraps the given VSTO object.
	    /// </summary>
	    public Window(object value)
	    {
		    // Stores the reference as given, with no null or type check. Passing null succeeds
		    // here, but every later forwarding member then throws NullReferenceException at
		    // this.value.GetType() before reaching any target. If the object lacks a member, only
		    // the wrapper member that forwards to it fails, and only when it is called.
		    this.value = value;
	    }

        /// <summary>
        /// This value contains an instance of the VSTO class.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                // Returns the stored reference itself, so anything done through it acts on the
                // same object this wrapper forwards to. The Obsolete attribute makes each use of
                // this property produce a compiler warning with the attached message.
                return this.value;
            }
        }

        /// <summary>
        /// Activate 
        /// </summary>
        public void Activate()
        {
            try
            {
                // GetType() gives the stored object's runtime type. InvokeMember with
                // BindingFlags.InvokeMethod then looks up a method named Activate on that type at
                // call time, not at compile time, so a misspelled name string still compiles and
                // fails only when run. The null binder selects the default binder, and the null
                // argument array calls the method with no arguments.
                this.value.GetType().InvokeMember(
                            "Activate",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            null);
            }
            catch (TargetInvocationException tie)
            {
                // Reflection wraps any exception thrown inside the invoked member in
                // TargetInvocationException. Rethrowing InnerException lets callers catch the
                // target's own exception type. Exceptions raised by reflection itself before the
                // target runs, such as MissingMethodException from a failed lookup on a managed
                // type, are not TargetInvocationException and pass through this handler unchanged.
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Close 
        /// </summary>
        public void Close(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveChanges,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object RouteDocument)
        {
            // Arguments travel in one array whose slot order must match the target's parameter
            // order, because InvokeMember binds them by position, not by name. When a C# caller
            // omits an [Optional] object parameter, the compiler passes Type.Missing, and that
            // marker goes into its slot like any other value. Omitting SaveChanges therefore still
            // leaves RouteDocument in slot 1.
            Object[] paramArray = new Object[2];
            paramArray[0] = SaveChanges;
            paramArray[1] = RouteDocument;
            try
            {
                // Close has no return value in the wrapper, so any result from the target is
                // discarded. The stored reference stays in place after the call, and later members
                // of this wrapper still forward to the same object.
                this.value.GetType().InvokeMember(
                            "Close",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            paramArray);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


        }

        /// <summary>
        /// LargeScroll 
        /// </summary>
        public void LargeScroll(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Down,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Up,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ToRight,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ToLeft)
        {
            // The four direction arguments fill slots 0 to 3 in the order Down, Up, ToRight,
            // ToLeft. For example, LargeScroll(Down: 3) leaves slots 1 to 3 holding Type.Missing,
            // so the target receives {3, Missing, Missing, Missing}. The boxed 3 is passed through
            // as object, with no range or type check here.
            Object[] paramArray = new Object[4];
            paramArray[0] = Down;
            paramArray[1] = Up;
            paramArray[2] = ToRight;
            paramArray[3] = ToLeft;
            try
            {
                // The array is built fresh for each call and handed to InvokeMember as is; nothing
                // after the call reads it back.
                this.value.GetType().InvokeMember(
                            "LargeScroll",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            paramArray);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


        }

        /// <summary>
        /// SmallScroll 
        /// </summary>
        public void SmallScroll(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Down,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Up,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ToRight,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ToLeft)
        {
            // Uses the same slot layout as LargeScroll; only the member name passed to
            // InvokeMember differs. If either signature is edited, keep the slot order in step
            // with the parameter order, because swapping Up and Down here would still compile and
            // would silently reverse the direction sent to the target.
            Object[] paramArray = new Object[4];
            paramArray[0] = Down;
            paramArray[1] = Up;
            paramArray[2] = ToRight;
            paramArray[3] = ToLeft;
            try
            {
                this.value.GetType().InvokeMember(
                            "SmallScroll",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            paramArray);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


        }

        /// <summary>
        /// NewWindow 
        /// </summary>
        public Window NewWindow()
        {
            // Declared outside the try so the value assigned inside it can be returned after the
            // handler. The catch block always throws, so the return is reached only after one of
            // the two assignments has run.
            Window vsto_context;
            try
            {
                // NewWindow takes no arguments, so null is passed for the argument array. The
                // result comes back as a plain object and is wrapped below.
                Object tempVar = this.value.GetType().InvokeMember(
                            "NewWindow",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            null);
                // A non-null result is wrapped in a fresh Window, giving the caller the same
                // forwarding surface for the new object. A null result becomes a null Window
                // rather than a wrapper around null, which would pass construction and fail only
                // at its first member call.
                if (tempVar != null)
                {
                    vsto_context = new Window(tempVar);
                }
                else
                    vsto_context = null;
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


            return vsto_context;
        }

        /// <summary>
        /// PrintOutOld 
        /// </summary>
        public void PrintOutOld(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Background,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Append,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Range,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputFileName,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object From,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object To,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Item,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Copies,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PageType,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintToFile,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Collate,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ActivePrinterMacGX,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ManualDuplexPrint)
        {
            // Fourteen slots, in the same order as the first fourteen slots of PrintOut and
            // PrintOut2000 below. For example, PrintOutOld(Copies: 2, Collate: true) puts 2 in
            // slot 7 and true in slot 11, and the other twelve slots hold Type.Missing.
            Object[] paramArray = new Object[14];
            paramArray[0] = Background;
            paramArray[1] = Append;
            paramArray[2] = Range;
            paramArray[3] = OutputFileName;
            paramArray[4] = From;
            paramArray[5] = To;
            paramArray[6] = Item;
            paramArray[7] = Copies;
            paramArray[8] = Pages;
            paramArray[9] = PageType;
            paramArray[10] = PrintToFile;
            paramArray[11] = Collate;
            paramArray[12] = ActivePrinterMacGX;
            paramArray[13] = ManualDuplexPrint;
            try
            {
                // Forwarded under the name PrintOutOld. Whether the stored object has a member
                // with that name is known only when this line runs.
                this.value.GetType().InvokeMember(
                            "PrintOutOld",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            paramArray);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


        }

        /// <summary>
        /// PageScroll 
        /// </summary>
        public void PageScroll(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Down,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Up)
        {
            // Two slots, Down then Up. A call with neither argument sends {Missing, Missing},
            // which leaves both values to the target's own handling of omitted arguments.
            Object[] paramArray = new Object[2];
            paramArray[0] = Down;
            paramArray[1] = Up;
            try
            {
                this.value.GetType().InvokeMember(
                            "PageScroll",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            paramArray);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


        }

        /// <summary>
        /// SetFocus 
        /// </summary>
        public void SetFocus()
        {
            // Takes no arguments and returns nothing, so a thrown exception is the only sign to
            // the caller that the target failed.
            try
            {
                this.value.GetType().InvokeMember(
                            "SetFocus",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


        }

        /// <summary>
        /// RangeFromPoint 
        /// </summary>
        public object RangeFromPoint(
            [In, MarshalAs(UnmanagedType.Struct)] int x,
            [In, MarshalAs(UnmanagedType.Struct)] int y)
        {
            // Typed object because the result is returned without a wrapper class, unlike
            // NewWindow and the wrapping properties below.
            Object vsto_context;
            Object[] paramArray = new Object[2];
            // x and y are ints, so storing them in object slots boxes them. Unlike the optional
            // parameters elsewhere, both are required and never arrive as Type.Missing.
            paramArray[0] = x;
            paramArray[1] = y;
            try
            {
                Object tempVar = this.value.GetType().InvokeMember(
                            "RangeFromPoint",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            paramArray);
                // Both branches yield the same value, so the caller gets exactly what the target
                // returned, null included, and must cast or late-bind it.
                if (tempVar != null)
                {
                    vsto_context = tempVar;
                }
                else
                    vsto_context = null;
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


            return vsto_context;
        }

        /// <summary>
        /// ScrollIntoView 
        /// </summary>
        public void ScrollIntoView(
            [In, MarshalAs(UnmanagedType.Struct)] object obj,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Start)
        {
            // obj is required and Start is optional. An omitted Start arrives as Type.Missing in
            // slot 1, while obj is passed exactly as given, even when the caller passes null.
            Object[] paramArray = new Object[2];
            paramArray[0] = obj;
            paramArray[1] = Start;
            try
            {
                this.value.GetType().InvokeMember(
                            "ScrollIntoView",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            paramArray);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


        }

        /// <summary>
        /// GetPoint 
        /// </summary>
        public void GetPoint(
            [In, MarshalAs(UnmanagedType.Struct)] int ScreenPixelsLeft,
            [In, MarshalAs(UnmanagedType.Struct)] int ScreenPixelsTop,
            [In, MarshalAs(UnmanagedType.Struct)] int ScreenPixelsWidth,
            [In, MarshalAs(UnmanagedType.Struct)] int ScreenPixelsHeight,
            [In, MarshalAs(UnmanagedType.Struct)] object obj)
        {
            // Slots 0 to 3 hold the four boxed screen-pixel ints in parameter order, and slot 4
            // holds obj. All five parameters are required, so no slot holds Type.Missing unless a
            // caller passes it explicitly as obj.
            Object[] paramArray = new Object[5];
            paramArray[0] = ScreenPixelsLeft;
            paramArray[1] = ScreenPixelsTop;
            paramArray[2] = ScreenPixelsWidth;
            paramArray[3] = ScreenPixelsHeight;
            paramArray[4] = obj;
            try
            {
                this.value.GetType().InvokeMember(
                            "GetPoint",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            paramArray);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


        }

        /// <summary>
        /// PrintOut2000 
        /// </summary>
        public void PrintOut2000(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Background,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Append,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Range,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputFileName,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object From,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object To,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Item,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Copies,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PageType,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintToFile,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Collate,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ActivePrinterMacGX,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ManualDuplexPrint,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomColumn,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomRow,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomPaperWidth,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomPaperHeight)
        {
            // Eighteen slots: the fourteen of PrintOutOld in the same order, then the four
            // PrintZoom values in slots 14 to 17. For example, passing only PrintZoomColumn: 2 and
            // PrintZoomRow: 2 puts 2 in slots 14 and 15 and leaves the other sixteen slots as
            // Type.Missing.
            Object[] paramArray = new Object[18];
            paramArray[0] = Background;
            paramArray[1] = Append;
            paramArray[2] = Range;
            paramArray[3] = OutputFileName;
            paramArray[4] = From;
            paramArray[5] = To;
            paramArray[6] = Item;
            paramArray[7] = Copies;
            paramArray[8] = Pages;
            paramArray[9] = PageType;
            paramArray[10] = PrintToFile;
            paramArray[11] = Collate;
            paramArray[12] = ActivePrinterMacGX;
            paramArray[13] = ManualDuplexPrint;
            paramArray[14] = PrintZoomColumn;
            paramArray[15] = PrintZoomRow;
            paramArray[16] = PrintZoomPaperWidth;
            paramArray[17] = PrintZoomPaperHeight;
            try
            {
                // Forwarded as PrintOut2000, a different target name from PrintOut; the argument
                // layout is the same, so the name string is the only difference between the two
                // wrappers.
                this.value.GetType().InvokeMember(
                            "PrintOut2000",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            paramArray);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


        }

        /// <summary>
        /// PrintOut 
        /// </summary>
        public void PrintOut(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Background,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Append,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Range,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object OutputFileName,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object From,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object To,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Item,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Copies,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Pages,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PageType,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintToFile,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Collate,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ActivePrinterMacGX,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ManualDuplexPrint,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomColumn,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomRow,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomPaperWidth,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintZoomPaperHeight)
        {
            // Same eighteen-slot layout as PrintOut2000. To add a parameter, change the array
            // size, the new slot index and the parameter's position together. An array that is too
            // small makes the slot assignment throw IndexOutOfRangeException before the target is
            // reached.
            Object[] paramArray = new Object[18];
            paramArray[0] = Background;
            paramArray[1] = Append;
            paramArray[2] = Range;
            paramArray[3] = OutputFileName;
            paramArray[4] = From;
            paramArray[5] = To;
            paramArray[6] = Item;
            paramArray[7] = Copies;
            paramArray[8] = Pages;
            paramArray[9] = PageType;
            paramArray[10] = PrintToFile;
            paramArray[11] = Collate;
            paramArray[12] = ActivePrinterMacGX;
            paramArray[13] = ManualDuplexPrint;
            paramArray[14] = PrintZoomColumn;
            paramArray[15] = PrintZoomRow;
            paramArray[16] = PrintZoomPaperWidth;
            paramArray[17] = PrintZoomPaperHeight;
            try
            {
                this.value.GetType().InvokeMember(
                            "PrintOut",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            paramArray);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


        }

        /// <summary>
        /// ToggleShowAllReviewers 
        /// </summary>
        public void ToggleShowAllReviewers()
        {
            try
            {
                // No arguments and no result; each wrapper call forwards exactly one call to the
                // target, so calling it twice invokes the target twice.
                this.value.GetType().InvokeMember(
                            "ToggleShowAllReviewers",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


        }

        /// <summary>
        /// ToggleRibbon 
        /// </summary>
        public void ToggleRibbon()
        {
            try
            {
                // Forwarded the same way as ToggleShowAllReviewers, with only the member name
                // changed.
                this.value.GetType().InvokeMember(
                            "ToggleRibbon",
                            System.Reflection.BindingFlags.InvokeMethod,
                            null,
                            this.value,
                            null);
            }
            catch (TargetInvocationException tie)
            {
                throw tie.InnerException;
            }


        }

        /// <summary>
        /// Creator 
        /// </summary>
        public int Creator
        {
            get
            {
                int vsto_context;
                try
                {
                    // The result arrives as object and is unboxed with (int). This works only when
                    // the boxed value is exactly an int: a boxed short, long or double throws
                    // InvalidCastException, and a null result throws NullReferenceException. The
                    // same rule applies to each int getter below. Creator has no setter, so
                    // assigning it does not compile.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "Creator",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// Application 
        /// </summary>
        public Application Application
        {
            get
            {
                Application vsto_context;
                try
                {
                    // A non-null result is passed to a new Application on every read, so repeated
                    // reads return different wrapper instances even when the underlying object is
                    // the same.
                    Object tempVar = this.value.GetType().InvokeMember(
                                "Application",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                    if (tempVar != null)
                    {
                        vsto_context = new Application(tempVar);
                    }
                    else
                        vsto_context = null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// Parent 
        /// </summary>
        public Object Parent
        {
            get
            {
                Object vsto_context;
                try
                {
                    // The property is typed Object, so the result is returned raw, with no
                    // wrapper, and callers must inspect or cast it themselves.
                    Object tempVar = this.value.GetType().InvokeMember(
                                "Parent",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                    if (tempVar != null)
                    {
                        vsto_context = tempVar;
                    }
                    else
                        vsto_context = null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// ActivePane 
        /// </summary>
        public Pane ActivePane
        {
            get
            {
                Pane vsto_context;
                try
                {
                    // A null from the target maps to a null Pane, so callers must check before
                    // using the result. A non-null result gets a new Pane wrapper on each read.
                    Object tempVar = this.value.GetType().InvokeMember(
                                "ActivePane",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                    if (tempVar != null)
                    {
                        vsto_context = new Pane(tempVar);
                    }
                    else
                        vsto_context = null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// Document 
        /// </summary>
        public Document Document
        {
            get
            {
                Document vsto_context;
                try
                {
                    // Reads are not cached: every access goes to the target again and wraps a
                    // non-null result in a new Document, or returns null.
                    Object tempVar = this.value.GetType().InvokeMember(
                                "Document",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                    if (tempVar != null)
                    {
                        vsto_context = new Document(tempVar);
                    }
                    else
                        vsto_context = null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// Panes 
        /// </summary>
        public Panes Panes
        {
            get
            {
                Panes vsto_context;
                try
                {
                    // Wraps a non-null result in a new Panes instance. Null passes through as null
                    // rather than as an empty collection wrapper.
                    Object tempVar = this.value.GetType().InvokeMember(
                                "Panes",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                    if (tempVar != null)
                    {
                        vsto_context = new Panes(tempVar);
                    }
                    else
                        vsto_context = null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// Selection 
        /// </summary>
        public Selection Selection
        {
            get
            {
                Selection vsto_context;
                try
                {
                    // Every read asks the target again, so the returned Selection wraps whatever
                    // object the target gives at that moment. A wrapper kept from an earlier read
                    // still holds the earlier object.
                    Object tempVar = this.value.GetType().InvokeMember(
                                "Selection",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                    if (tempVar != null)
                    {
                        vsto_context = new Selection(tempVar);
                    }
                    else
                        vsto_context = null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// Left 
        /// </summary>
        public int Left
        {
            get
            {
                int vsto_context;
                try
                {
                    // Unboxed with (int) under the same exact-type rule as Creator.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "Left",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // In this setter, value is the incoming int, not the field; the target is
                    // reached only as this.value. The int is boxed into a one-element array, and
                    // BindingFlags.SetProperty assigns it to the target's Left property.
                    this.value.GetType().InvokeMember(
                                "Left",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Top 
        /// </summary>
        public int Top
        {
            get
            {
                int vsto_context;
                try
                {
                    // Each read is a fresh call to the target, so a value read earlier may be
                    // stale if something else has moved the window since.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "Top",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Setting Top to 100 sends {100} to the target. No range check is done here,
                    // so out-of-range numbers are rejected, if at all, by the target, and its
                    // exception reaches the caller through the catch below.
                    this.value.GetType().InvokeMember(
                                "Top",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Width 
        /// </summary>
        public int Width
        {
            get
            {
                int vsto_context;
                try
                {
                    // Unboxed with (int); a boxed floating-point result would throw
                    // InvalidCastException rather than being rounded.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "Width",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // The incoming int goes to the target unchanged, so any clamping or adjustment
                    // is the target's, and reading Width afterwards is the way to see the value it
                    // actually kept.
                    this.value.GetType().InvokeMember(
                                "Width",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Height 
        /// </summary>
        public int Height
        {
            get
            {
                int vsto_context;
                try
                {
                    // Same exact-int unboxing as the other size getters.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "Height",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed int to the target's Height property. As with the other
                    // setters, value here is the argument, not the field.
                    this.value.GetType().InvokeMember(
                                "Height",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Split 
        /// </summary>
        public bool Split
        {
            get
            {
                bool vsto_context;
                try
                {
                    // (bool) unboxing needs a boxed bool. A numeric result such as 0 or -1 boxed
                    // as an int would throw InvalidCastException instead of being read as false or
                    // true. The same holds for each bool getter below.
                    vsto_context = (bool)this.value.GetType().InvokeMember(
                                "Split",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boolean boxed as bool; the wrapper does not convert it to a
                    // number.
                    this.value.GetType().InvokeMember(
                                "Split",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// SplitVertical 
        /// </summary>
        public int SplitVertical
        {
            get
            {
                int vsto_context;
                try
                {
                    // A read-write int forwarded like Left; the getter follows the exact-int
                    // unboxing rule.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "SplitVertical",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed int with no range check, so the accepted range is whatever
                    // the target enforces.
                    this.value.GetType().InvokeMember(
                                "SplitVertical",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Caption 
        /// </summary>
        public String Caption
        {
            get
            {
                String vsto_context;
                try
                {
                    // The string result is fetched as object first so that null can be handled
                    // before the cast.
                    Object tempVar = this.value.GetType().InvokeMember(
                                "Caption",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                    // A null result returns null. A non-null result must be a string, or the cast
                    // throws InvalidCastException.
                    if (tempVar != null)
                    {
                        vsto_context = (String)tempVar;
                    }
                    else
                        vsto_context = null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // A null Caption is placed in the array as a null element and sent as is;
                    // whether the target accepts it is up to the target.
                    this.value.GetType().InvokeMember(
                                "Caption",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// WindowState 
        /// </summary>
        public WdWindowState WindowState
        {
            get
            {
                WdWindowState vsto_context;
                try
                {
                    // The result is unboxed as int and then converted to WdWindowState. The
                    // conversion does not check that the number is a defined member, so an unknown
                    // number gives an enum value with no name instead of an exception.
                    vsto_context = (WdWindowState)(int)this.value.GetType().InvokeMember(
                                "WindowState",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // (int)(value) sends the enum's numeric value as a boxed int, not a boxed
                    // WdWindowState, so the target receives a plain number.
                    this.value.GetType().InvokeMember(
                                "WindowState",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                (int)(value)});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// DisplayRulers 
        /// </summary>
        public bool DisplayRulers
        {
            get
            {
                bool vsto_context;
                try
                {
                    // A read-write flag forwarded by name, under the bool unboxing rule of Split.
                    vsto_context = (bool)this.value.GetType().InvokeMember(
                                "DisplayRulers",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed bool; nothing here checks whether the target accepts the
                    // change in its current state.
                    this.value.GetType().InvokeMember(
                                "DisplayRulers",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// DisplayVerticalRuler 
        /// </summary>
        public bool DisplayVerticalRuler
        {
            get
            {
                bool vsto_context;
                try
                {
                    // Forwarded the same way as DisplayRulers, under its own target name.
                    vsto_context = (bool)this.value.GetType().InvokeMember(
                                "DisplayVerticalRuler",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed bool to DisplayVerticalRuler; value is the setter argument.
                    this.value.GetType().InvokeMember(
                                "DisplayVerticalRuler",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// View 
        /// </summary>
        public View View
        {
            get
            {
                View vsto_context;
                try
                {
                    // A non-null result is wrapped in a new View on each read, and null comes back
                    // as a null View.
                    Object tempVar = this.value.GetType().InvokeMember(
                                "View",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                    if (tempVar != null)
                    {
                        vsto_context = new View(tempVar);
                    }
                    else
                        vsto_context = null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// Type 
        /// </summary>
        public WdWindowType Type
        {
            // Inside this class, the simple name Type now resolves to this property. Code added
            // here that needs System.Type, for example Type.Missing, must write System.Type
            // explicitly.
            get
            {
                WdWindowType vsto_context;
                try
                {
                    // Unboxed as int, then converted to WdWindowType without checking that the
                    // number is a defined member. The property is read-only in this wrapper.
                    vsto_context = (WdWindowType)(int)this.value.GetType().InvokeMember(
                                "Type",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// Next 
        /// </summary>
        public Window Next
        {
            get
            {
                Window vsto_context;
                try
                {
                    // A null result comes back as a null Window, so a loop that follows Next stops
                    // at the first null. A non-null result gets a new Window each read, so
                    // wrappers seen in such a loop are distinct instances.
                    Object tempVar = this.value.GetType().InvokeMember(
                                "Next",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                    if (tempVar != null)
                    {
                        vsto_context = new Window(tempVar);
                    }
                    else
                        vsto_context = null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// Previous 
        /// </summary>
        public Window Previous
        {
            get
            {
                Window vsto_context;
                try
                {
                    // Mirrors Next: null ends a walk backwards, and each non-null result gets a
                    // fresh wrapper.
                    Object tempVar = this.value.GetType().InvokeMember(
                                "Previous",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                    if (tempVar != null)
                    {
                        vsto_context = new Window(tempVar);
                    }
                    else
                        vsto_context = null;
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// WindowNumber 
        /// </summary>
        public int WindowNumber
        {
            get
            {
                int vsto_context;
                try
                {
                    // Read-only int, unboxed under the exact-int rule; no setter is exposed.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "WindowNumber",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// DisplayVerticalScrollBar 
        /// </summary>
        public bool DisplayVerticalScrollBar
        {
            get
            {
                bool vsto_context;
                try
                {
                    // Read-write flag forwarded like DisplayRulers.
                    vsto_context = (bool)this.value.GetType().InvokeMember(
                                "DisplayVerticalScrollBar",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed bool; the target decides whether the change takes effect.
                    this.value.GetType().InvokeMember(
                                "DisplayVerticalScrollBar",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// DisplayHorizontalScrollBar 
        /// </summary>
        public bool DisplayHorizontalScrollBar
        {
            get
            {
                bool vsto_context;
                try
                {
                    // Forwarded under the name DisplayHorizontalScrollBar with the bool unboxing
                    // rule.
                    vsto_context = (bool)this.value.GetType().InvokeMember(
                                "DisplayHorizontalScrollBar",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // The setter argument is boxed into the one-element array for SetProperty.
                    this.value.GetType().InvokeMember(
                                "DisplayHorizontalScrollBar",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// StyleAreaWidth 
        /// </summary>
        public float StyleAreaWidth
        {
            get
            {
                float vsto_context;
                try
                {
                    // (float) unboxing needs a boxed Single. A result boxed as double or int would
                    // throw InvalidCastException rather than being converted.
                    vsto_context = (float)this.value.GetType().InvokeMember(
                                "StyleAreaWidth",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends a boxed float, for example 36.5f, so the target receives a Single and
                    // not a double.
                    this.value.GetType().InvokeMember(
                                "StyleAreaWidth",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// DisplayScreenTips 
        /// </summary>
        public bool DisplayScreenTips
        {
            get
            {
                bool vsto_context;
                try
                {
                    // Read-write flag forwarded like the other Display properties.
                    vsto_context = (bool)this.value.GetType().InvokeMember(
                                "DisplayScreenTips",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed bool to DisplayScreenTips.
                    this.value.GetType().InvokeMember(
                                "DisplayScreenTips",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// HorizontalPercentScrolled 
        /// </summary>
        public int HorizontalPercentScrolled
        {
            get
            {
                int vsto_context;
                try
                {
                    // Returns whatever int the target reports; the wrapper applies no clamp to
                    // 0..100.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "HorizontalPercentScrolled",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Setting 50 sends a boxed 50. Values outside 0..100 are passed on unchanged,
                    // and any rejection surfaces as the target's exception.
                    this.value.GetType().InvokeMember(
                                "HorizontalPercentScrolled",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// VerticalPercentScrolled 
        /// </summary>
        public int VerticalPercentScrolled
        {
            get
            {
                int vsto_context;
                try
                {
                    // Same as HorizontalPercentScrolled, for the vertical direction, with no
                    // clamping here.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "VerticalPercentScrolled",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed int unchanged; the target applies its own limits.
                    this.value.GetType().InvokeMember(
                                "VerticalPercentScrolled",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// DocumentMap 
        /// </summary>
        public bool DocumentMap
        {
            get
            {
                bool vsto_context;
                try
                {
                    // Read-write flag under the bool unboxing rule.
                    vsto_context = (bool)this.value.GetType().InvokeMember(
                                "DocumentMap",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed bool to DocumentMap.
                    this.value.GetType().InvokeMember(
                                "DocumentMap",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Active 
        /// </summary>
        public bool Active
        {
            get
            {
                bool vsto_context;
                try
                {
                    // Read-only: the property has no setter, so assigning it does not compile.
                    vsto_context = (bool)this.value.GetType().InvokeMember(
                                "Active",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// DocumentMapPercentWidth 
        /// </summary>
        public int DocumentMapPercentWidth
        {
            get
            {
                int vsto_context;
                try
                {
                    // Int read under the exact-int unboxing rule.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "DocumentMapPercentWidth",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed int with no range check; any limit is the target's.
                    this.value.GetType().InvokeMember(
                                "DocumentMapPercentWidth",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Index 
        /// </summary>
        public int Index
        {
            get
            {
                int vsto_context;
                try
                {
                    // Read-only int, fetched fresh on each read, so a value read earlier may not
                    // match a later read.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "Index",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// IMEMode 
        /// </summary>
        public WdIMEMode IMEMode
        {
            get
            {
                WdIMEMode vsto_context;
                try
                {
                    // Unboxed as int, then converted to WdIMEMode without checking that the number
                    // is a defined member.
                    vsto_context = (WdIMEMode)(int)this.value.GetType().InvokeMember(
                                "IMEMode",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the enum's numeric value as a boxed int, like the WindowState setter.
                    this.value.GetType().InvokeMember(
                                "IMEMode",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                (int)(value)});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// UsableWidth 
        /// </summary>
        public int UsableWidth
        {
            get
            {
                int vsto_context;
                try
                {
                    // Read-only int fetched on each access, with the exact-int unboxing rule.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "UsableWidth",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// UsableHeight 
        /// </summary>
        public int UsableHeight
        {
            get
            {
                int vsto_context;
                try
                {
                    // Read-only counterpart of UsableWidth; no setter is exposed.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "UsableHeight",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

        /// <summary>
        /// EnvelopeVisible 
        /// </summary>
        public bool EnvelopeVisible
        {
            get
            {
                bool vsto_context;
                try
                {
                    // Read-write flag forwarded by name under the bool unboxing rule.
                    vsto_context = (bool)this.value.GetType().InvokeMember(
                                "EnvelopeVisible",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed bool to EnvelopeVisible; a failure from the target surfaces
                    // as the target's own exception.
                    this.value.GetType().InvokeMember(
                                "EnvelopeVisible",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// DisplayRightRuler 
        /// </summary>
        public bool DisplayRightRuler
        {
            get
            {
                bool vsto_context;
                try
                {
                    // Read-write flag forwarded like DisplayRulers.
                    vsto_context = (bool)this.value.GetType().InvokeMember(
                                "DisplayRightRuler",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed bool to DisplayRightRuler.
                    this.value.GetType().InvokeMember(
                                "DisplayRightRuler",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// DisplayLeftScrollBar 
        /// </summary>
        public bool DisplayLeftScrollBar
        {
            get
            {
                bool vsto_context;
                try
                {
                    // Read-write flag forwarded like DisplayVerticalScrollBar.
                    vsto_context = (bool)this.value.GetType().InvokeMember(
                                "DisplayLeftScrollBar",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed bool to DisplayLeftScrollBar.
                    this.value.GetType().InvokeMember(
                                "DisplayLeftScrollBar",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Visible 
        /// </summary>
        public bool Visible
        {
            get
            {
                bool vsto_context;
                try
                {
                    // Read fresh on every access, so the result reflects the target's state at the
                    // time of the call.
                    vsto_context = (bool)this.value.GetType().InvokeMember(
                                "Visible",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed bool to Visible. The wrapper keeps no copy, so reading
                    // Visible afterwards asks the target again.
                    this.value.GetType().InvokeMember(
                                "Visible",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Thumbnails 
        /// </summary>
        public bool Thumbnails
        {
            get
            {
                bool vsto_context;
                try
                {
                    // Read-write flag forwarded by name under the bool unboxing rule.
                    vsto_context = (bool)this.value.GetType().InvokeMember(
                                "Thumbnails",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the boxed bool to Thumbnails.
                    this.value.GetType().InvokeMember(
                                "Thumbnails",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                value});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// ShowSourceDocuments 
        /// </summary>
        public WdShowSourceDocuments ShowSourceDocuments
        {
            get
            {
                WdShowSourceDocuments vsto_context;
                try
                {
                    // Unboxed as int, then converted to WdShowSourceDocuments; an undefined number
                    // gives an unnamed enum value, not an exception.
                    vsto_context = (WdShowSourceDocuments)(int)this.value.GetType().InvokeMember(
                                "ShowSourceDocuments",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }

            set
            {
                try
                {
                    // Sends the enum's numeric value as a boxed int.
                    this.value.GetType().InvokeMember(
                                "ShowSourceDocuments",
                                System.Reflection.BindingFlags.SetProperty,
                                null,
                                this.value,
                                new object[] {
                                (int)(value)});
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }
            }
        }

        /// <summary>
        /// Hwnd 
        /// </summary>
        public int Hwnd
        {
            get
            {
                int vsto_context;
                try
                {
                    // Read-only int, unboxed with (int), so a result boxed as any other type, such
                    // as a pointer-sized or long value, throws InvalidCastException.
                    vsto_context = (int)this.value.GetType().InvokeMember(
                                "Hwnd",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                this.value,
                                null);
                }
                catch (TargetInvocationException tie)
                {
                    throw tie.InnerException;
                }

                return vsto_context;
            }
        }

    }
}
