/*
 * Wraps a PowerPoint canvas shape collection so callers can create, select and index shapes
 * through late-bound calls on a held COM object. Each creation method packs its arguments into an
 * object array in the order the COM method expects. It then invokes the method by name and wraps a
 * non-null result in a Shape, FreeformBuilder or ShapeRange wrapper. No coordinate, size or enum
 * value is validated here, so out-of-range input is accepted or rejected only by the COM object.
 * Reflection's TargetInvocationException is stripped in every member except enumeration, so COM
 * errors surface as their own exception type.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.Reflection;

    public class CanvasShapes : IEnumerable<Shape> {
        /// <summary>
        /// Holds the COM collection passed to the constructor. Every call below resolves its member
        /// by name against this object's runtime type.
        /// </summary>
        internal object value;
        public IEnumerator<Shape> GetEnumerator() {
            // The COM collection's enumerator is taken by name and cast to IEnumerator, then
            // wrapped so iteration yields Shape wrappers. Without a try/catch, failures here stay
            // wrapped in TargetInvocationException.
            return new ShapeEnumerator((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, value, null));
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            // Routes non-generic enumeration through the typed enumerator, so both interfaces walk
            // the same sequence.
            return this.GetEnumerator();
        }
        public CanvasShapes(object value) {
            // Stores the object without checking it, so a null only shows up at the first member
            // call.
            this.value = value;
        }

        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return value;
            }
        }

        public Shape AddCallout([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoCalloutType Type, [In, MarshalAs(UnmanagedType.Struct)] float Left, [In, MarshalAs(UnmanagedType.Struct)] float Top, [In, MarshalAs(UnmanagedType.Struct)] float Width, [In, MarshalAs(UnmanagedType.Struct)] float Height) {
            // The array order must match the COM signature, because InvokeMember binds by
            // position. For example, AddCallout(type, 10, 20, 100, 50) sends { type, 10f, 20f,
            // 100f, 50f }.
            var args = new object[] { Type, Left, Top, Width, Height };
            try {
                // A COM failure arrives as TargetInvocationException, and the catch rethrows its
                // InnerException, usually the COMException, in its place.
                var result = value.GetType().InvokeMember("AddCallout", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new Shape(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public Shape AddConnector([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoConnectorType Type, [In, MarshalAs(UnmanagedType.Struct)] float BeginX, [In, MarshalAs(UnmanagedType.Struct)] float BeginY, [In, MarshalAs(UnmanagedType.Struct)] float EndX, [In, MarshalAs(UnmanagedType.Struct)] float EndY) {
            // Begin and end points are sent as given, with no check that they differ or lie on the
            // canvas.
            var args = new object[] { Type, BeginX, BeginY, EndX, EndY };
            try {
                var result = value.GetType().InvokeMember("AddConnector", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new Shape(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public Shape AddCurve([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfPoints) {
            // The points argument goes through as an opaque object. Its array shape and element
            // type are left for the COM side to accept or reject.
            var args = new object[] { SafeArrayOfPoints };
            try {
                var result = value.GetType().InvokeMember("AddCurve", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new Shape(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public Shape AddLabel([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTextOrientation Orientation, [In, MarshalAs(UnmanagedType.Struct)] float Left, [In, MarshalAs(UnmanagedType.Struct)] float Top, [In, MarshalAs(UnmanagedType.Struct)] float Width, [In, MarshalAs(UnmanagedType.Struct)] float Height) {
            // Same argument order as AddTextbox. Only the COM method name differs.
            var args = new object[] { Orientation, Left, Top, Width, Height };
            try {
                var result = value.GetType().InvokeMember("AddLabel", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new Shape(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public Shape AddLine([In, MarshalAs(UnmanagedType.Struct)] float BeginX, [In, MarshalAs(UnmanagedType.Struct)] float BeginY, [In, MarshalAs(UnmanagedType.Struct)] float EndX, [In, MarshalAs(UnmanagedType.Struct)] float EndY) {
            // Four coordinates, with no type argument, unlike the other Add methods.
            var args = new object[] { BeginX, BeginY, EndX, EndY };
            try {
                var result = value.GetType().InvokeMember("AddLine", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new Shape(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public Shape AddPicture([In, MarshalAs(UnmanagedType.Struct)] string FileName, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState LinkToFile, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState SaveWithDocument, [In, MarshalAs(UnmanagedType.Struct)] float Left, [In, MarshalAs(UnmanagedType.Struct)] float Top, [In, MarshalAs(UnmanagedType.Struct)] float Width = -1, [In, MarshalAs(UnmanagedType.Struct)] float Height = -1) {
            // With Width and Height omitted, the call AddPicture(name, link, save, 10, 20) sends
            // seven values ending in -1, -1. The sentinel is forwarded as is, and the COM object
            // decides what it means. FileName is not checked for existence here.
            var args = new object[] { FileName, LinkToFile, SaveWithDocument, Left, Top, Width, Height };
            try {
                var result = value.GetType().InvokeMember("AddPicture", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new Shape(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public Shape AddPolyline([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfPoints) {
            // Packed the same way as AddCurve: one opaque points object.
            var args = new object[] { SafeArrayOfPoints };
            try {
                var result = value.GetType().InvokeMember("AddPolyline", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new Shape(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public Shape AddShape([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoAutoShapeType Type, [In, MarshalAs(UnmanagedType.Struct)] float Left, [In, MarshalAs(UnmanagedType.Struct)] float Top, [In, MarshalAs(UnmanagedType.Struct)] float Width, [In, MarshalAs(UnmanagedType.Struct)] float Height) {
            var args = new object[] { Type, Left, Top, Width, Height };
            try {
                // The type enum and the four floats are boxed into args, and the late-bound call
                // handles their conversion for COM.
                var result = value.GetType().InvokeMember("AddShape", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new Shape(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public Shape AddTextEffect([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoPresetTextEffect PresetTextEffect, [In, MarshalAs(UnmanagedType.Struct)] string Text, [In, MarshalAs(UnmanagedType.Struct)] string FontName, [In, MarshalAs(UnmanagedType.Struct)] float FontSize, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState FontBold, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState FontItalic, [In, MarshalAs(UnmanagedType.Struct)] float Left, [In, MarshalAs(UnmanagedType.Struct)] float Top) {
            // Eight positional values: the effect preset, text, font name, size, bold, italic,
            // left and top. No width or height is passed.
            var args = new object[] { PresetTextEffect, Text, FontName, FontSize, FontBold, FontItalic, Left, Top };
            try {
                var result = value.GetType().InvokeMember("AddTextEffect", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new Shape(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public Shape AddTextbox([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTextOrientation Orientation, [In, MarshalAs(UnmanagedType.Struct)] float Left, [In, MarshalAs(UnmanagedType.Struct)] float Top, [In, MarshalAs(UnmanagedType.Struct)] float Width, [In, MarshalAs(UnmanagedType.Struct)] float Height) {
            var args = new object[] { Orientation, Left, Top, Width, Height };
            try {
                // A null result yields null rather than a Shape wrapping null, so callers must
                // check before using the returned wrapper.
                var result = value.GetType().InvokeMember("AddTextbox", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new Shape(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public FreeformBuilder BuildFreeform([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoEditingType EditingType, [In, MarshalAs(UnmanagedType.Struct)] float X1, [In, MarshalAs(UnmanagedType.Struct)] float Y1) {
            // Returns a FreeformBuilder wrapper around the COM builder. The starting point X1, Y1
            // and the editing type are passed straight through.
            var args = new object[] { EditingType, X1, Y1 };
            try {
                var result = value.GetType().InvokeMember("BuildFreeform", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new FreeformBuilder(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public ShapeRange Range([In, MarshalAs(UnmanagedType.Struct)] object Index) {
            // Index is sent as an untyped object, so an int, a name or an array all reach the COM
            // method unchanged. The COM side decides which of them it accepts.
            var args = new object[] { Index };
            try {
                var result = value.GetType().InvokeMember("Range", System.Reflection.BindingFlags.InvokeMethod, null, value, args);
                if (result != null) {
                    return new ShapeRange(result);
                }
                return null;
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }
        public void SelectAll() {
            try {
                // Passes null for the argument array because the COM method takes no arguments.
                // Inside a method, `value` is the field, so this.value and value name the same
                // object here.
                this.value.GetType().InvokeMember("SelectAll", System.Reflection.BindingFlags.InvokeMethod, null, value, null);
            } catch(System.Reflection.TargetInvocationException e) {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Unlike the Application members of the other collection wrappers, this one returns the
        /// raw COM object, not an Application wrapper.
        /// </summary>
        public object Application {
            get {
                try {
                    var result = value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null) {
                        return result;
                    }
                    return null;
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public int Creator {
            get {
                try {
                    // The result is unboxed to int after the call returns, so a value of another
                    // type throws InvalidCastException, which the catch does not intercept.
                    return (int)value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public object Parent {
            get {
                try {
                    // The parent comes back as the raw COM object, because its concrete type
                    // varies and no wrapper is chosen.
                    var result = value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null) {
                        return result;
                    }
                    return null;
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public int Count {
            get {
                try {
                    // Read from the COM object on each access, so the value reflects shapes added
                    // or removed since the last read.
                    return (int)value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, value, null);
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }

        public Shape Background {
            get {
                try {
                    // A non-null result is wrapped in a Shape, and null stays null.
                    var result = value.GetType().InvokeMember("Background", System.Reflection.BindingFlags.GetProperty, null, value, null);
                    if (result != null) {
                        return new Shape(result);
                    }
                    return null;
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
        public Shape this[int i] {
            get {
                try {
                    // Item is invoked as a method with i as its only argument. The result is
                    // wrapped without a null check, and index range errors come from the COM side
                    // through the catch.
                    return new Shape(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] { i }));
                } catch(System.Reflection.TargetInvocationException e) {
                    throw e.InnerException;
                }
            }
        }
    }
}
