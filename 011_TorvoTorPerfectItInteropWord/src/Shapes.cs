/*
 * Wraps a late-bound shapes collection object and exposes its members as typed C# methods,
 * properties, an indexer and enumeration. Every member follows one path: pack the arguments into
 * an object array in the target's positional order, call the member by name through
 * Type.InvokeMember on the stored object, and return a primitive, the raw object, or a new wrapper
 * (Shape, FreeformBuilder, ShapeRange, Application) around the result. The only shared state is
 * the value field set by the constructor, which every member reads, so a wrapper is usable right
 * after construction and no call order is required. Exceptions raised inside the target arrive as
 * TargetInvocationException, which the members with a catch unwrap and rethrow as the inner
 * exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

#pragma warning disable 1591


namespace TorvoTor.PerfectIt.Interop.Word
{
    /// <summary>
    /// Implementing IEnumerable&lt;Shape&gt; lets callers use foreach and LINQ over the collection,
    /// with the elements coming from the target's own enumerator wrapped in ShapeEnumerator.
    /// </summary>
    public class Shapes : IEnumerable<Shape>
    {
        /// <summary>
        /// The wrapped target object. Every member resolves its call through value.GetType(), so if
        /// this is null any member throws NullReferenceException before the target is reached. It
        /// is internal, so other types in the assembly can read it directly, and the null
        /// initializer is always replaced by the constructor.
        /// </summary>
        internal object value = null;

        /// <summary>
        /// Asks the target for its own enumerator by invoking GetEnumerator by name with no
        /// arguments, casts the result to the non-generic IEnumerator and hands it to
        /// ShapeEnumerator, which yields typed Shape elements. The cast throws InvalidCastException
        /// if the target returns anything that isn't an IEnumerator.
        /// </summary>
        public IEnumerator<Shape> GetEnumerator()
        {
            // There is no catch here, so a TargetInvocationException from the target reaches the
            // caller as is rather than being unwrapped as in the other members.
            return new ShapeEnumerator((IEnumerator)value.GetType().InvokeMember(
                "GetEnumerator", BindingFlags.InvokeMethod, null, value, null));
        }

        /// <summary>
        /// The non-generic form required by IEnumerable delegates to the generic method, so both
        /// enumeration paths share one source.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Keeps a reference to the given object without checking it; the wrapper holds no other
        /// state, so two wrappers built on the same object act on the same target.
        /// </summary>
        public Shapes(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// The Obsolete attribute makes each use of this property raise a compiler warning, while
        /// it still hands back the raw target for calls this wrapper does not expose.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                return this.value;
            }
        }

        /// <summary>
        /// Creates a callout through the target's AddCallout member, passing the enum, four
        /// single-precision position and size values and the optional Anchor in that order, and
        /// wraps a non-null result in a new Shape. When Anchor is omitted, C# passes Type.Missing
        /// for an object parameter marked [Optional] with no default, which lets the target treat
        /// that argument as not supplied.
        /// </summary>
        public Shape AddCallout([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoCalloutType Type, [In, MarshalAs(UnmanagedType.Struct)] System.Single Left, [In, MarshalAs(UnmanagedType.Struct)] System.Single Top, [In, MarshalAs(UnmanagedType.Struct)] System.Single Width, [In, MarshalAs(UnmanagedType.Struct)] System.Single Height, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            // The element order must match the target member's parameter order, because
            // InvokeMember with a plain argument array binds by position, not by name; swapping
            // two entries silently sends values to the wrong parameters.
            object[] paramArray = new object[]{
                Type, 
                Left, 
                Top, 
                Width, 
                Height, 
                Anchor};
            // Only TargetInvocationException is caught; errors that InvokeMember raises before
            // reaching the target, such as a failure to find or bind the member, propagate
            // unchanged.
            try
            {
                // The string literal is the only link to the target's member, so renaming it
                // changes which member is called; when value is a COM object, GetType() yields a
                // runtime type whose InvokeMember dispatches the call late-bound by that name.
                object objectValue = value.GetType().InvokeMember(
                    "AddCallout", BindingFlags.InvokeMethod, null, value, paramArray);
                // A null result is passed back as null instead of being wrapped, so callers test
                // the returned Shape for null rather than getting a wrapper around nothing.
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                // Rethrowing the inner exception lets callers catch the target's own exception
                // type, such as a COMException from an Office call, instead of the reflection
                // wrapper.
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Adds a connector with five required values and, unlike the other Add methods, no Anchor.
        /// For example AddConnector(type, 0, 0, 100, 50) sends {type, 0f, 0f, 100f, 50f} to the
        /// target and wraps a non-null result in a Shape.
        /// </summary>
        public Shape AddConnector([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoConnectorType Type, [In, MarshalAs(UnmanagedType.Struct)] System.Single BeginX, [In, MarshalAs(UnmanagedType.Struct)] System.Single BeginY, [In, MarshalAs(UnmanagedType.Struct)] System.Single EndX, [In, MarshalAs(UnmanagedType.Struct)] System.Single EndY)
        {
            object[] paramArray = new object[]{
                Type, 
                BeginX, 
                BeginY, 
                EndX, 
                EndY};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddConnector", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Adds a curve from SafeArrayOfPoints, which is passed through untouched as one object;
        /// the caller must build the array layout the target expects, since nothing here checks its
        /// rank, length or element type.
        /// </summary>
        public Shape AddCurve([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfPoints, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                SafeArrayOfPoints, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddCurve", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Same argument layout as AddCallout and AddTextbox: an orientation enum, four
        /// single-precision position and size values, then the optional Anchor, sent as six
        /// positional values.
        /// </summary>
        public Shape AddLabel([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTextOrientation Orientation, [In, MarshalAs(UnmanagedType.Struct)] System.Single Left, [In, MarshalAs(UnmanagedType.Struct)] System.Single Top, [In, MarshalAs(UnmanagedType.Struct)] System.Single Width, [In, MarshalAs(UnmanagedType.Struct)] System.Single Height, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                Orientation, 
                Left, 
                Top, 
                Width, 
                Height, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddLabel", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Adds a line from two coordinate pairs. For example AddLine(10, 20, 110, 20) with no
        /// Anchor sends {10f, 20f, 110f, 20f, Type.Missing}, and a non-null result comes back as a
        /// new Shape.
        /// </summary>
        public Shape AddLine([In, MarshalAs(UnmanagedType.Struct)] System.Single BeginX, [In, MarshalAs(UnmanagedType.Struct)] System.Single BeginY, [In, MarshalAs(UnmanagedType.Struct)] System.Single EndX, [In, MarshalAs(UnmanagedType.Struct)] System.Single EndY, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                BeginX, 
                BeginY, 
                EndX, 
                EndY, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddLine", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Adds a picture where only FileName is required; the seven optional arguments default to
        /// Type.Missing when omitted. Because Left, Top, Width and Height are typed object, numbers
        /// travel as whatever boxed type the caller used, and the target decides whether it accepts
        /// that type.
        /// </summary>
        public Shape AddPicture([In, MarshalAs(UnmanagedType.Struct)] string FileName, [Optional, In, MarshalAs(UnmanagedType.Struct)] object LinkToFile, [Optional, In, MarshalAs(UnmanagedType.Struct)] object SaveWithDocument, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Left, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Top, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Width, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Height, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                FileName, 
                LinkToFile, 
                SaveWithDocument, 
                Left, 
                Top, 
                Width, 
                Height, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddPicture", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Same two-argument layout as AddCurve: the points object is sent unchanged, followed by
        /// the optional Anchor.
        /// </summary>
        public Shape AddPolyline([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfPoints, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                SafeArrayOfPoints, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddPolyline", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Type is a plain Int32 rather than an enum, so any integer is boxed and sent; which
        /// values are accepted is decided by the target, which reports a rejection through the
        /// exception path below.
        /// </summary>
        public Shape AddShape([In, MarshalAs(UnmanagedType.Struct)] System.Int32 Type, [In, MarshalAs(UnmanagedType.Struct)] System.Single Left, [In, MarshalAs(UnmanagedType.Struct)] System.Single Top, [In, MarshalAs(UnmanagedType.Struct)] System.Single Width, [In, MarshalAs(UnmanagedType.Struct)] System.Single Height, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                Type, 
                Left, 
                Top, 
                Width, 
                Height, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddShape", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Sends nine positional values: the preset enum, two strings, the boxed single font size,
        /// two MsoTriState flags, the two single position values and the optional Anchor, which is
        /// the only argument that may be omitted.
        /// </summary>
        public Shape AddTextEffect([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoPresetTextEffect PresetTextEffect, [In, MarshalAs(UnmanagedType.Struct)] string Text, [In, MarshalAs(UnmanagedType.Struct)] string FontName, [In, MarshalAs(UnmanagedType.Struct)] System.Single FontSize, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState FontBold, [In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTriState FontItalic, [In, MarshalAs(UnmanagedType.Struct)] System.Single Left, [In, MarshalAs(UnmanagedType.Struct)] System.Single Top, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                PresetTextEffect, 
                Text, 
                FontName, 
                FontSize, 
                FontBold, 
                FontItalic, 
                Left, 
                Top, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddTextEffect", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Same six-value layout as AddLabel; the method name string is what selects the different
        /// target member.
        /// </summary>
        public Shape AddTextbox([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoTextOrientation Orientation, [In, MarshalAs(UnmanagedType.Struct)] System.Single Left, [In, MarshalAs(UnmanagedType.Struct)] System.Single Top, [In, MarshalAs(UnmanagedType.Struct)] System.Single Width, [In, MarshalAs(UnmanagedType.Struct)] System.Single Height, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                Orientation, 
                Left, 
                Top, 
                Width, 
                Height, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddTextbox", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Takes three required values and no Anchor, and wraps a non-null result in
        /// FreeformBuilder instead of Shape.
        /// </summary>
        public FreeformBuilder BuildFreeform([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoEditingType EditingType, [In, MarshalAs(UnmanagedType.Struct)] System.Single X1, [In, MarshalAs(UnmanagedType.Struct)] System.Single Y1)
        {
            object[] paramArray = new object[]{
                EditingType, 
                X1, 
                Y1};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "BuildFreeform", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new FreeformBuilder(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Index is sent as a single object whose type is left to the caller and interpreted by the
        /// target; a non-null result is wrapped in ShapeRange.
        /// </summary>
        public ShapeRange Range([In, MarshalAs(UnmanagedType.Struct)] object Index)
        {
            object[] paramArray = new object[]{
                Index};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "Range", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new ShapeRange(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Invokes the target's SelectAll with an empty argument array and discards whatever the
        /// call returns.
        /// </summary>
        public void SelectAll()
        {
            try
            {
                object[] paramArray = new object[]{
                    };
                value.GetType().InvokeMember(
                    "SelectAll", BindingFlags.InvokeMethod, null, value, paramArray);
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Every argument is optional, so a call with none sends twelve Type.Missing values in
        /// declared order and leaves all choices to the target's defaults.
        /// </summary>
        public Shape AddOLEObject([Optional, In, MarshalAs(UnmanagedType.Struct)] object ClassType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object FileName, [Optional, In, MarshalAs(UnmanagedType.Struct)] object LinkToFile, [Optional, In, MarshalAs(UnmanagedType.Struct)] object DisplayAsIcon, [Optional, In, MarshalAs(UnmanagedType.Struct)] object IconFileName, [Optional, In, MarshalAs(UnmanagedType.Struct)] object IconIndex, [Optional, In, MarshalAs(UnmanagedType.Struct)] object IconLabel, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Left, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Top, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Width, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Height, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                ClassType, 
                FileName, 
                LinkToFile, 
                DisplayAsIcon, 
                IconFileName, 
                IconIndex, 
                IconLabel, 
                Left, 
                Top, 
                Width, 
                Height, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddOLEObject", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// All six arguments are optional objects, sent in declared order; omitted ones reach the
        /// target as Type.Missing.
        /// </summary>
        public Shape AddOLEControl([Optional, In, MarshalAs(UnmanagedType.Struct)] object ClassType, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Left, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Top, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Width, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Height, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                ClassType, 
                Left, 
                Top, 
                Width, 
                Height, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddOLEControl", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Same six-value layout as AddCallout, with a diagram type enum first.
        /// </summary>
        public Shape AddDiagram([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.MsoDiagramType Type, [In, MarshalAs(UnmanagedType.Struct)] System.Single Left, [In, MarshalAs(UnmanagedType.Struct)] System.Single Top, [In, MarshalAs(UnmanagedType.Struct)] System.Single Width, [In, MarshalAs(UnmanagedType.Struct)] System.Single Height, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                Type, 
                Left, 
                Top, 
                Width, 
                Height, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddDiagram", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Has no leading type argument: four required single values and the optional Anchor make
        /// five positional values.
        /// </summary>
        public Shape AddCanvas([In, MarshalAs(UnmanagedType.Struct)] System.Single Left, [In, MarshalAs(UnmanagedType.Struct)] System.Single Top, [In, MarshalAs(UnmanagedType.Struct)] System.Single Width, [In, MarshalAs(UnmanagedType.Struct)] System.Single Height, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                Left, 
                Top, 
                Width, 
                Height, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddCanvas", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Layout is the only required argument; the position, size and Anchor values are optional
        /// objects and reach the target as Type.Missing when omitted.
        /// </summary>
        public Shape AddSmartArt([In, MarshalAs(UnmanagedType.Struct)] Microsoft.Office.Core.SmartArtLayout Layout, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Left, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Top, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Width, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Height, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                Layout, 
                Left, 
                Top, 
                Width, 
                Height, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddSmartArt", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// VideoWidth and VideoHeight are typed object but not marked Optional, so callers must
        /// supply them; the ten values go to the target in declared order.
        /// </summary>
        public Shape AddWebVideo([In, MarshalAs(UnmanagedType.Struct)] string EmbedCode, [In, MarshalAs(UnmanagedType.Struct)] object VideoWidth, [In, MarshalAs(UnmanagedType.Struct)] object VideoHeight, [Optional, In, MarshalAs(UnmanagedType.Struct)] object PosterFrameImage, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Url, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Left, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Top, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Width, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Height, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Anchor)
        {
            object[] paramArray = new object[]{
                EmbedCode, 
                VideoWidth, 
                VideoHeight, 
                PosterFrameImage, 
                Url, 
                Left, 
                Top, 
                Width, 
                Height, 
                Anchor};
            try
            {
                object objectValue = value.GetType().InvokeMember(
                    "AddWebVideo", BindingFlags.InvokeMethod, null, value, paramArray);
                if ((objectValue != null))
                {
                    return new Shape(objectValue);
                }
                else
                {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                throw exception.InnerException;
            }
        }
        
        /// <summary>
        /// Read with GetProperty and a null argument list; a non-null result is wrapped in a new
        /// Application, otherwise null is returned.
        /// </summary>
        public Application Application
        {
            get
            {
                try
                {
                    object objectValue = value.GetType().InvokeMember(
                        "Application", BindingFlags.GetProperty, null, value, null);
                    if ((objectValue != null))
                    {
                        return new Application(objectValue);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        public System.Int32 Creator
        {
            get
            {
                try
                {
                    // The unboxing cast succeeds only when the target returns a boxed Int32; any
                    // other boxed numeric type throws InvalidCastException, which the catch below
                    // does not handle.
                    return ((System.Int32)(value.GetType().InvokeMember(
                        "Creator", BindingFlags.GetProperty, null, value, null)));
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Returns the target's parent as the raw object without wrapping it, so callers cast or
        /// wrap it themselves.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    object objectValue = value.GetType().InvokeMember(
                        "Parent", BindingFlags.GetProperty, null, value, null);
                    if ((objectValue != null))
                    {
                        return objectValue;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Read the same way as Creator, including the requirement that the target return a boxed
        /// Int32.
        /// </summary>
        public System.Int32 Count
        {
            get
            {
                try
                {
                    return ((System.Int32)(value.GetType().InvokeMember(
                        "Count", BindingFlags.GetProperty, null, value, null)));
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Passes i as a boxed int to the target's Item member through InvokeMethod and wraps the
        /// result in a new Shape; which values of i are valid is set by the target, and an
        /// out-of-range index reaches the caller through the unwrapped exception below.
        /// </summary>
        public Shape this[int i]
        {
            get
            {
                try
                {
                    return new Shape(value.GetType().InvokeMember(
                        "Item", BindingFlags.InvokeMethod, null, value, new object[] { i }));
                }
                catch (System.Reflection.TargetInvocationException exception)
                {
                    throw exception.InnerException;
                }
            }
        }
    }
}
