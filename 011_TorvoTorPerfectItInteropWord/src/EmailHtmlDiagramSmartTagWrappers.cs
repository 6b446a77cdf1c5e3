/*
 * Wraps loosely typed objects from the Word object model in typed classes. Each class keeps the
 * raw object in its value field and forwards every method and property by name through
 * Type.InvokeMember, so members are resolved at run time, not compile time. Results that are
 * objects themselves are wrapped again in the matching class, such as Application, Range or
 * DiagramNode, so callers can walk from one wrapper to the next. Wrapper arguments are unwrapped
 * to their value field before the call. Every forwarded call catches TargetInvocationException and
 * rethrows its inner exception, so callers see the error raised by the wrapped object.
 */
namespace TorvoTor.PerfectIt.Interop.Word {
    /// <summary>
    /// Typed wrapper over one entry object. Each member reaches the entry only through reflection
    /// on the held value, so a member name the object lacks fails only when that member is used.
    /// </summary>
    public class EmailSignatureEntry {
        /// <summary>
        /// The wrapped object that every member forwards to. It is internal, so code in this
        /// assembly can read it directly, the way DiagramNode passes TargetNode.value on.
        /// </summary>
        internal object value;
        /// <summary>
        /// Stores the object without checking it. A null only shows up later: the first forwarded
        /// call then throws NullReferenceException from value.GetType(), and the catch below does
        /// not handle it.
        /// </summary>
        public EmailSignatureEntry(object value) {
            this.value = value;
        }
        /// <summary>
        /// The Obsolete attribute makes every use of this accessor raise a compiler warning. The
        /// getter hands back the same reference the wrapper forwards to, so anything done through
        /// it also affects what the wrapper sees.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        /// <summary>
        /// Forwards a parameterless Delete to the wrapped object. The wrapper keeps its reference
        /// afterwards, so later calls through it still reach that object, and the object decides
        /// how to respond.
        /// </summary>
        public void Delete() {
            try {
                // InvokeMethod with a null argument array calls the member named Delete with no
                // arguments. The name is looked up only when this line runs.
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException tie) {
                // Rethrowing the inner exception gives the caller the error raised inside the
                // invoked member. Any other exception from InvokeMember, such as one from binding
                // the name, is not caught and passes through unchanged.
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Builds a new Application wrapper on each read, so two reads give two distinct wrapper
        /// instances. Reference equality between wrappers says nothing about whether they hold the
        /// same underlying object.
        /// </summary>
        public Application Application {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A null result is returned as null, not wrapped, so callers must check it
                    // before using the wrapper.
                    if (__returnValue != null) return new Application(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public int Creator {
            get {
                try {
                    // The cast is an unboxing, so it succeeds only when the returned box holds
                    // exactly an int. A boxed short or double throws InvalidCastException rather
                    // than being converted.
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public object Parent {
            get {
                try {
                    // Parent is returned as the raw object with no wrapper, so callers must wrap
                    // or inspect it themselves.
                    object __returnValue = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return __returnValue; else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public int Index {
            get {
                try {
                    // Like Creator, this unboxes straight to int, so the returned value must be a
                    // boxed int.
                    return (int)value.GetType().InvokeMember("Index", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public string Name {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A non-null result is cast to string, and any other type throws
                    // InvalidCastException. A null result stays null.
                    if (__returnValue != null) return (string)__returnValue; else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
            // Inside a setter, value is the implicit parameter, so the wrapped object has to be
            // reached as this.value. The new name travels as the only element of the argument
            // array.
            set {
                try {
                    this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value});
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Typed wrapper over an HTML division object. Its properties reach neighbouring divisions, a
    /// Range and Borders, as well as indent and spacing values that can be read and written.
    /// </summary>
    public class HTMLDivision {
        internal object value;
        public HTMLDivision(object value) {
            this.value = value;
        }
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        /// <summary>
        /// Reaches another division through a call that takes one argument and wraps the result as
        /// an HTMLDivision.
        /// </summary>
        public HTMLDivision HTMLDivisionParent([global::System.Runtime.InteropServices.Optional, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In] object LevelsUp) {
            // LevelsUp is put into the argument array exactly as given, including null. How it is
            // interpreted is left to the wrapped member.
            object[] __args = new object[] { LevelsUp};
            try {
                object __returnValue = value.GetType().InvokeMember("HTMLDivisionParent", System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
                // The result, unless null, is wrapped in a fresh HTMLDivision, so repeated calls
                // never share a wrapper instance.
                if (__returnValue != null) return new HTMLDivision(__returnValue); else return null;
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Forwards Delete the same way EmailSignatureEntry does. The wrapper stays usable as a
        /// reference afterwards, but later calls depend on the wrapped object.
        /// </summary>
        public void Delete() {
            try {
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        public Application Application {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new Application(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public int Creator {
            get {
                try {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public object Parent {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return __returnValue; else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public Range Range {
            get {
                try {
                    // Range is a property here, so it is read with GetProperty. A non-null result
                    // is wrapped in a new Range.
                    object __returnValue = value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new Range(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public Borders Borders {
            get {
                try {
                    // A non-null result is wrapped in a new Borders. Changes made through that
                    // wrapper act on whatever object the wrapped division returned.
                    object __returnValue = value.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new Borders(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public float LeftIndent {
            get {
                try {
                    // The unboxing needs a boxed float. If a double comes back, this throws
                    // InvalidCastException.
                    return (float)value.GetType().InvokeMember("LeftIndent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
            set {
                try {
                    // No range check happens here. A value the wrapped object rejects comes back
                    // as the inner exception of the reflection call and is rethrown as it is.
                    this.value.GetType().InvokeMember("LeftIndent", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value});
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public float RightIndent {
            get {
                try {
                    // Unboxes to float, with the same exact-type rule as LeftIndent.
                    return (float)value.GetType().InvokeMember("RightIndent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("RightIndent", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value});
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public float SpaceBefore {
            get {
                try {
                    // Read and write go through the same property name, so a value set here is
                    // what a later read fetches from the wrapped object.
                    return (float)value.GetType().InvokeMember("SpaceBefore", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("SpaceBefore", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value});
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public float SpaceAfter {
            get {
                try {
                    // Unboxes to float. The paired setter below passes the caller's float boxed in
                    // a one-element array.
                    return (float)value.GetType().InvokeMember("SpaceAfter", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("SpaceAfter", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value});
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public HTMLDivisions HTMLDivisions {
            get {
                try {
                    // A non-null collection result is wrapped as HTMLDivisions. With
                    // HTMLDivisionParent, it lets callers move between this division and related
                    // HTMLDivision objects.
                    object __returnValue = value.GetType().InvokeMember("HTMLDivisions", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new HTMLDivisions(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Typed wrapper over one diagram node. Its methods add, move, swap, clone or delete nodes and
    /// move children, and its properties reach the node's Diagram, Children, Root and shapes. Every
    /// node argument is unwrapped through its value field.
    /// </summary>
    public class DiagramNode {
        internal object value;
        public DiagramNode(object value) {
            this.value = value;
        }
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        /// <summary>
        /// When the caller leaves them out, Pos defaults to msoAfterNode and NodeType to
        /// msoDiagramNode. Both are boxed in the order Pos, NodeType, and with no names given,
        /// InvokeMember binds them by position.
        /// </summary>
        public DiagramNode AddNode([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In] Microsoft.Office.Core.MsoRelativeNodePosition Pos = Microsoft.Office.Core.MsoRelativeNodePosition.msoAfterNode, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In] Microsoft.Office.Core.MsoDiagramNodeType NodeType = Microsoft.Office.Core.MsoDiagramNodeType.msoDiagramNode) {
            object[] __args = new object[] { Pos, NodeType};
            try {
                object __returnValue = value.GetType().InvokeMember("AddNode", System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
                // The new node comes back as a fresh DiagramNode wrapper, or as null if the call
                // returned nothing.
                if (__returnValue != null) return new DiagramNode(__returnValue); else return null;
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        public void Delete() {
            try {
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// Sends the target node and a position to the wrapped object's MoveNode, which has no
        /// default for Pos here.
        /// </summary>
        public void MoveNode([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In] DiagramNode TargetNode, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In] Microsoft.Office.Core.MsoRelativeNodePosition Pos) {
            // TargetNode is unwrapped before the try block. A null TargetNode therefore throws
            // NullReferenceException in this wrapper, never reaches the wrapped object and
            // bypasses the catch.
            object[] __args = new object[] { TargetNode.value, Pos};
            try {
                value.GetType().InvokeMember("MoveNode", System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        public void ReplaceNode([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In] DiagramNode TargetNode) {
            // The same rule holds as in MoveNode: the target must be non-null because its value
            // field is read first.
            object[] __args = new object[] { TargetNode.value};
            try {
                value.GetType().InvokeMember("ReplaceNode", System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        /// <summary>
        /// If Pos is left out, the enum value cast from -1 is sent as it is. This wrapper gives
        /// that value no meaning of its own.
        /// </summary>
        public void SwapNode([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In] DiagramNode TargetNode, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In] Microsoft.Office.Core.MsoRelativeNodePosition Pos = (Microsoft.Office.Core.MsoRelativeNodePosition)(-1)) {
            // The argument order is target then position, matching MoveNode, so both are bound by
            // position in that order.
            object[] __args = new object[] { TargetNode.value, Pos};
            try {
                value.GetType().InvokeMember("SwapNode", System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        public DiagramNode CloneNode([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In] bool copyChildren, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In] DiagramNode TargetNode, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In] Microsoft.Office.Core.MsoRelativeNodePosition Pos = Microsoft.Office.Core.MsoRelativeNodePosition.msoAfterNode) {
            // Arguments go in the order copyChildren, TargetNode, Pos. TargetNode is unwrapped
            // first, so it cannot be null even though copyChildren comes before it.
            object[] __args = new object[] { copyChildren, TargetNode.value, Pos};
            try {
                object __returnValue = value.GetType().InvokeMember("CloneNode", System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
                // The clone is wrapped as a new DiagramNode. The caller's TargetNode wrapper is
                // left as it was.
                if (__returnValue != null) return new DiagramNode(__returnValue); else return null;
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        public void TransferChildren([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In] DiagramNode ReceivingNode) {
            // ReceivingNode is unwrapped before the call, so a null argument fails here with
            // NullReferenceException.
            object[] __args = new object[] { ReceivingNode.value};
            try {
                value.GetType().InvokeMember("TransferChildren", System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        public DiagramNode NextNode() {
            try {
                // NextNode is a method call, not a property read, so it uses InvokeMethod with no
                // arguments. A null result is returned as null.
                object __returnValue = value.GetType().InvokeMember("NextNode", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (__returnValue != null) return new DiagramNode(__returnValue); else return null;
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        public DiagramNode PrevNode() {
            try {
                // Works like NextNode in the other direction. Each call makes a new wrapper, so
                // two walks that reach the same node still hold different wrapper instances.
                object __returnValue = value.GetType().InvokeMember("PrevNode", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
                if (__returnValue != null) return new DiagramNode(__returnValue); else return null;
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        public Application Application {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new Application(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public int Creator {
            get {
                try {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public object Parent {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return __returnValue; else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public DiagramNodeChildren Children {
            get {
                try {
                    // A non-null result is wrapped as DiagramNodeChildren, a different type from
                    // the DiagramNodes that Diagram.Nodes returns.
                    object __returnValue = value.GetType().InvokeMember("Children", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new DiagramNodeChildren(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public Shape Shape {
            get {
                try {
                    // Shape and TextShape both return Shape wrappers, but they read differently
                    // named properties, so they may wrap different objects.
                    object __returnValue = value.GetType().InvokeMember("Shape", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new Shape(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public DiagramNode Root {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Root", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // Root is wrapped as a DiagramNode, so every DiagramNode member can be used on
                    // it, this one included.
                    if (__returnValue != null) return new DiagramNode(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public Diagram Diagram {
            get {
                try {
                    // Links a node to its Diagram wrapper. The Diagram's Nodes property then leads
                    // back to node wrappers.
                    object __returnValue = value.GetType().InvokeMember("Diagram", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new Diagram(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public Microsoft.Office.Core.MsoOrgChartLayoutType Layout {
            get {
                try {
                    // The boxed result is unboxed straight to the MsoOrgChartLayoutType enum.
                    // Nothing checks that the number is one of the enum's named values.
                    return (Microsoft.Office.Core.MsoOrgChartLayoutType)value.GetType().InvokeMember("Layout", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
            set {
                try {
                    // The enum is boxed as it is, so an undefined value cast into the enum is
                    // passed on without checking.
                    this.value.GetType().InvokeMember("Layout", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value});
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public Shape TextShape {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("TextShape", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // Read the same way as Shape, through a separately named property, and wrapped
                    // in a new Shape when non-null.
                    if (__returnValue != null) return new Shape(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Typed wrapper over a whole diagram. It exposes its Nodes collection, its read-only Type,
    /// three MsoTriState flags, and two actions, Convert and FitText.
    /// </summary>
    public class Diagram {
        internal object value;
        public Diagram(object value) {
            this.value = value;
        }
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        /// <summary>
        /// Sends the target diagram type as a single boxed enum argument. Type reads the current
        /// value back through a separate property.
        /// </summary>
        public void Convert([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct), global::System.Runtime.InteropServices.In] Microsoft.Office.Core.MsoDiagramType Type) {
            object[] __args = new object[] { Type};
            try {
                value.GetType().InvokeMember("Convert", System.Reflection.BindingFlags.InvokeMethod, null, value, __args);
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        public void FitText() {
            try {
                // A parameterless call, so the argument array is null. Any failure comes back as
                // the unwrapped inner exception.
                value.GetType().InvokeMember("FitText", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        public Application Application {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new Application(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public int Creator {
            get {
                try {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public object Parent {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return __returnValue; else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public DiagramNodes Nodes {
            get {
                try {
                    // A non-null result is wrapped as DiagramNodes. Each read builds a new
                    // collection wrapper.
                    object __returnValue = value.GetType().InvokeMember("Nodes", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new DiagramNodes(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public Microsoft.Office.Core.MsoDiagramType Type {
            get {
                try {
                    // This wrapper offers only a getter, so the type is changed through Convert,
                    // not by assignment.
                    return (Microsoft.Office.Core.MsoDiagramType)value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public Microsoft.Office.Core.MsoTriState AutoLayout {
            get {
                try {
                    // MsoTriState is unboxed directly from the returned value, so the box must
                    // hold that enum or its underlying integer type.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("AutoLayout", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
            set {
                try {
                    // The setter boxes the caller's MsoTriState unchanged. Whether a given state
                    // is accepted is up to the wrapped object.
                    this.value.GetType().InvokeMember("AutoLayout", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value});
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public Microsoft.Office.Core.MsoTriState Reverse {
            get {
                try {
                    // Read and write follow the same pattern as AutoLayout, with their own member
                    // name.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("Reverse", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("Reverse", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value});
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public Microsoft.Office.Core.MsoTriState AutoFormat {
            get {
                try {
                    // The same tri-state pattern again, forwarded under the name AutoFormat.
                    return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("AutoFormat", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
            set {
                try {
                    this.value.GetType().InvokeMember("AutoFormat", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value});
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Typed wrapper over one custom property. The Name it exposes is read-only, while Value can be
    /// read and written, and both are handled as strings.
    /// </summary>
    public class CustomProperty {
        internal object value;
        public CustomProperty(object value) {
            this.value = value;
        }
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        public void Delete() {
            try {
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        public string Name {
            get {
                try {
                    // No setter exists here, so this wrapper has no way to rename the property.
                    object __returnValue = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return (string)__returnValue; else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public string Value {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Value", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // A non-string result throws InvalidCastException when cast. A null result
                    // stays null.
                    if (__returnValue != null) return (string)__returnValue; else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
            set {
                try {
                    // The string, even null, is sent as the only element of the argument array,
                    // and this.value is the target because value is the setter parameter.
                    this.value.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] { value});
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public Application Application {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new Application(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public int Creator {
            get {
                try {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public object Parent {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return __returnValue; else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
    }
    /// <summary>
    /// Typed wrapper over one smart tag. Its members select or delete it and reach its text, Range,
    /// CustomProperties, actions and XMLNode.
    /// </summary>
    public class SmartTag {
        internal object value;
        public SmartTag(object value) {
            this.value = value;
        }
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return value; } }

        /// <summary>
        /// Select takes no arguments and returns nothing, so only its side effect on the wrapped
        /// object matters.
        /// </summary>
        public void Select() {
            try {
                value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        public void Delete() {
            try {
                value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch (System.Reflection.TargetInvocationException tie) {
                throw tie.InnerException;
            }
        }

        public string Name {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return (string)__returnValue; else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public string XML {
            get {
                try {
                    // XML, like Name and DownloadURL, is read-only here and cast to string when
                    // non-null.
                    object __returnValue = value.GetType().InvokeMember("XML", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return (string)__returnValue; else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public Range Range {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    // The Range is wrapped in the same Range type that HTMLDivision.Range uses.
                    if (__returnValue != null) return new Range(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public string DownloadURL {
            get {
                try {
                    // Returned exactly as the wrapped object gives it, with no parsing or
                    // checking.
                    object __returnValue = value.GetType().InvokeMember("DownloadURL", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return (string)__returnValue; else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public CustomProperties Properties {
            get {
                try {
                    // A non-null result is wrapped as CustomProperties, a collection wrapper
                    // distinct from the single CustomProperty class above.
                    object __returnValue = value.GetType().InvokeMember("Properties", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new CustomProperties(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public Application Application {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new Application(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public int Creator {
            get {
                try {
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public object Parent {
            get {
                try {
                    object __returnValue = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return __returnValue; else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public SmartTagActions SmartTagActions {
            get {
                try {
                    // A non-null result is wrapped as SmartTagActions.
                    object __returnValue = value.GetType().InvokeMember("SmartTagActions", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new SmartTagActions(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
        public XMLNode XMLNode {
            get {
                try {
                    // A null result returns null rather than an empty XMLNode wrapper, so callers
                    // must check it before use.
                    object __returnValue = value.GetType().InvokeMember("XMLNode", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (__returnValue != null) return new XMLNode(__returnValue); else return null;
                } catch (System.Reflection.TargetInvocationException tie) {
                    throw tie.InnerException;
                }
            }
        }
    }
}
