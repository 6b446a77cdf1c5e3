using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    /// <summary>
    /// Wraps a host slides collection; results that are slides or ranges are re-wrapped, and host
    /// errors are rethrown unchanged.
    /// </summary>
    public class Slides : IEnumerable<Slide> {
        internal object value;

        public IEnumerator<Slide> GetEnumerator() {
            // Enumeration goes through SlideEnumerator, so each item comes back as a Slide
            // wrapper.
            return new SlideEnumerator((IEnumerator)this.value.GetType().InvokeMember("GetEnumerator", BindingFlags.InvokeMethod, null, this.value, null));
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public Slides(object value) {
            this.value = value;
        }

        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject {
            get {
                return this.value;
            }
        }

        /// <summary>
        ///  This is the default member of the collection. Use it to return an object from the collection by using its key. The key is usually the name of the object being returned.
        /// </summary>
        public object _Index([In][MarshalAs(UnmanagedType.Struct)] Int32 Index) {
            object[] paramsArray = new object[1];
            paramsArray[0] = Index;

            object retVal;
            try {
                retVal = this.value.GetType().InvokeMember("_Index", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (TargetInvocationException ex) {
                throw ex.InnerException;
            }
            if (retVal != null) {
                return retVal;
            }
            return null;
        }

        /// <summary>
        ///  This method returns the slide corresponding to the specified ID.
        /// </summary>
        /// <param name="SlideID">Required. <see cref="T:System.Int32" />. Long. The slide ID.</param>
        public Slide FindBySlideID([In][MarshalAs(UnmanagedType.Struct)] Int32 SlideID) {
            object[] paramsArray = new object[1];
            paramsArray[0] = SlideID;

            try {
                object retVal = this.value.GetType().InvokeMember("FindBySlideID", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                if (retVal != null) {
                    // A null from the host is returned as null, so callers must check for no match
                    // rather than expect an exception.
                    return new Slide(retVal);
                }
                return null;
            }
            catch (TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        ///  This method adds a slide to the presentation.
        /// </summary>
        /// <param name="Index">Required. <see cref="T:System.Int32" />. Long. The position where the slide is added.</param>
        /// <param name="Layout">Required. <a href="http://msdn.microsoft.com/library/en-us/vbaPPT11/html/ppobjPpSlideLayout.asp">PpSlideLayout</a>. The layout of the new slide.</param>
        public Slide Add([In][MarshalAs(UnmanagedType.Struct)] Int32 Index, [In][MarshalAs(UnmanagedType.Struct)] PpSlideLayout Layout) {
            object[] paramsArray = new object[2];
            paramsArray[0] = Index;
            // The enum is cast to int before the call, so the host receives its numeric value
            // rather than a managed enum.
            paramsArray[1] = (int)Layout;

            try {
                object retVal = this.value.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                if (retVal != null) {
                    return new Slide(retVal);
                }
                return null;
            }
            catch (TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        ///  This method inserts the slides from a specified presentation in precedence to the specified index of the current presentation.
        /// </summary>
        /// <param name="FileName">
        ///  Required. <see cref="T:System.String" />. String.The name of the file from which to insert slides. Can include the path.
        /// </param>
        /// <param name="Index">
        ///  Required. <see cref="T:System.Int32" />. Long. The presentation after which you're inserting the new slides.
        /// </param>
        /// <param name="SlideStart">
        ///  Optional<see cref="T:System.Object" />. Long. The first slide in the file to insert. The default value is 1.
        /// </param>
        /// <param name="SlideEnd">
        ///  Optional <see cref="T:System.Object" />. Long. The last slide in the file to insert.The default is the number of the last slide in the file.
        /// </param>
        public Int32 InsertFromFile([In][MarshalAs(UnmanagedType.Struct)] String FileName, [In][MarshalAs(UnmanagedType.Struct)] Int32 Index, [In][MarshalAs(UnmanagedType.Struct)] Int32 SlideStart = 1, [In][MarshalAs(UnmanagedType.Struct)] Int32 SlideEnd = -1) {
            object[] paramsArray = new object[4];
            paramsArray[0] = FileName;
            paramsArray[1] = Index;
            paramsArray[2] = SlideStart;
            paramsArray[3] = SlideEnd;

            try {
                // The host's return value must be a boxed Int32 or the cast throws.
                return (Int32)this.value.GetType().InvokeMember("InsertFromFile", BindingFlags.InvokeMethod, null, this.value, paramsArray);
            }
            catch (TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        ///  This method returns a <see cref="T:Microsoft.Office.Interop.PowerPoint.SlideRange" /> that represents a range composed of one or more slides.
        /// </summary>
        /// <param name="Index"><see cref="T:System.Object" />. Variant. The slide index number.</param>
        public SlideRange Range([In][Optional][MarshalAs(UnmanagedType.Struct)] Object Index) {
            object[] paramsArray = new object[1];
            // Index may be null and is forwarded as it is; the host decides what an absent or
            // array index selects.
            paramsArray[0] = Index;

            try {
                object retVal = this.value.GetType().InvokeMember("Range", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                if (retVal != null) {
                    return new SlideRange(retVal);
                }
                return null;
            }
            catch (TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        ///  This method inserts the slides from the Clipboard in precedence to the slide at the specified index in the open presentation.
        /// </summary>
        /// <param name="Index">
        ///  Optional <see cref="T:System.Int32" />. Long. The index of the slide that should follow the inserted slides.The default value is the number of the last slide in the presentation.
        /// </param>
        public SlideRange Paste([In][MarshalAs(UnmanagedType.Struct)] Int32 Index = -1) {
            object[] paramsArray = new object[1];
            // The default -1 is forwarded as a real argument rather than omitted, so the host
            // receives -1 as the position.
            paramsArray[0] = Index;

            try {
                object retVal = this.value.GetType().InvokeMember("Paste", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                if (retVal != null) {
                    return new SlideRange(retVal);
                }
                return null;
            }
            catch (TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        ///  This method adds a slide to the presentation.
        /// </summary>
        /// <param name="Index">
        ///  Required <see cref="T:System.Int32" />. Long. The position where the slide is added.
        /// </param>
        /// <param name="pCustomLayout">
        ///  Required <a href="http://msdn.microsoft.com/library/en-us/vbaPPT11/html/ppobjCustomLayout.asp">CustomLayout</a>. The layout of the new slide.
        /// </param>
        public Slide AddSlide([In][MarshalAs(UnmanagedType.Struct)] Int32 Index, [In][MarshalAs(UnmanagedType.Struct)] CustomLayout pCustomLayout) {
            object[] paramsArray = new object[2];
            paramsArray[0] = Index;
            // Only the underlying host object of the layout is passed; a null pCustomLayout throws
            // NullReferenceException here, before the host is called.
            paramsArray[1] = pCustomLayout.value;

            try {
                object retVal = this.value.GetType().InvokeMember("AddSlide", BindingFlags.InvokeMethod, null, this.value, paramsArray);
                if (retVal != null) {
                    return new Slide(retVal);
                }
                return null;
            }
            catch (TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }

        /// <summary>
        ///  Returns the number of objects that the specified collection contains.
        /// </summary>
        public Int32 Count {
            get {
                try {
                    // The cast requires a boxed Int32 from the host; the count is read live, so it
                    // reflects adds and pastes made through any wrapper.
                    return (Int32)this.value.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Application Application {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    if (retVal != null) {
                        // Wraps the host application only when one is returned; otherwise null.
                        return new Application(retVal);
                    }
                    return null;
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public object Parent {
            get {
                try {
                    object retVal = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    // The parent is returned raw because its type depends on the host object that
                    // owns this collection.
                    if (retVal != null) {
                        return retVal;
                    }
                    return null;
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        public Slide this[int i] {
            get {
                try {
                    // As in Fonts, the result is wrapped even if the host returns null, so a Slide
                    // around null can come back.
                    object retVal = this.value.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, this.value, new object[] { i });
                    return new Slide(retVal);
                }
                catch (TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
