namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Reflection;
    using Microsoft.Office.Core;
    using Microsoft.Vbe.Interop;

    /// <summary>
    /// Wraps one presentation shape that is reached only at run time. Every member looks up the
    /// member of the same name on the wrapped object by reflection and forwards the call. Nothing
    /// is checked at compile time, so a misspelled member name or a parameter list in the wrong
    /// order only fails when that member is used.
    /// </summary>
    public class Shape
    {
        /// <summary>
        /// This is the live shape object handed in by the caller, and every member of this class
        /// reads from or writes to it. If it is null, every member throws NullReferenceException
        /// from GetType before the shape program is reached.
        /// </summary>
        internal object value = null;

        /// <summary>
        /// The object is stored as given, with no type check. A value that is not a shape only
        /// shows up later, when a member lookup fails at run time.
        /// </summary>
        public Shape(object value)
        {
            this.value = value;
        }

        /// <summary>
        /// Gives direct access to the wrapped object, so callers can reach members that this class
        /// does not forward.
        /// </summary>
        [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject { get { return this.value; } }

        #region Methods
        public void Apply()
        {
            try
            {
                this.value.GetType().InvokeMember("Apply", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                // Reflection wraps any error raised by the shape program in
                // TargetInvocationException. Rethrowing the inner exception lets callers catch the
                // program's own exception type, such as a COM error, instead of the reflection
                // wrapper. This same pattern is repeated in every member below.
                throw e.InnerException;
            }
        }

        public void Delete()
        {
            try
            {
                this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Every forwarded method below follows the same shape. It builds an argument array,
        /// invokes the member of the same name on the wrapped object, and unwraps any error.
        /// </summary>
        public void Flip(MsoFlipCmd FlipCmd)
        {
            // Enum arguments go in boxed as their enum type. The late-bound call passes them on to
            // the program as their numeric value.
            object[] parameters = new object[] { FlipCmd };
            try
            {
                this.value.GetType().InvokeMember("Flip", BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// This moves the shape relative to where it is now, and does not set an absolute position.
        /// For example, Left 100 followed by IncrementLeft(10) gives Left 110, and a negative
        /// increment moves the shape left.
        /// </summary>
        public void IncrementLeft(float Increment)
        {
            object[] parameters = new object[] { Increment };
            try
            {
                this.value.GetType().InvokeMember("IncrementLeft", BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The increment is in degrees and adds to the current Rotation. For example, Rotation 30
        /// followed by IncrementRotation(-45) gives -15.
        /// </summary>
        public void IncrementRotation(float Increment)
        {
            object[] parameters = new object[] { Increment };
            try
            {
                this.value.GetType().InvokeMember("IncrementRotation", BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// This moves the shape relative to its current Top. Positive values move it down and
        /// negative values move it up.
        /// </summary>
        public void IncrementTop(float Increment)
        {
            object[] parameters = new object[] { Increment };
            try
            {
                this.value.GetType().InvokeMember("IncrementTop", BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// This copies the shape's formatting so that Apply can later paste it onto another shape.
        /// Apply is meant to be called after PickUp.
        /// </summary>
        public void PickUp()
        {
            try
            {
                this.value.GetType().InvokeMember("PickUp", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void RerouteConnections()
        {
            try
            {
                this.value.GetType().InvokeMember("RerouteConnections", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The argument order must match the program's own parameter order, because the array is
        /// passed positionally and not by name. For example, with Height 40, a Factor of 1.5 and
        /// RelativeToOriginalSize set to msoFalse, the height becomes 60. When fScale is omitted,
        /// the top-left corner stays fixed.
        /// </summary>
        public void ScaleHeight(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom fScale = MsoScaleFrom.msoScaleFromTopLeft)
        {
            // The default for fScale is always placed in the array, so the program never sees that
            // argument as missing.
            object[] parameters = new object[] { Factor, RelativeToOriginalSize, fScale };
            try
            {
                this.value.GetType().InvokeMember("ScaleHeight", BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// This uses the same argument rules as ScaleHeight but acts on the width.
        /// </summary>
        public void ScaleWidth(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom fScale = MsoScaleFrom.msoScaleFromTopLeft)
        {
            object[] parameters = new object[] { Factor, RelativeToOriginalSize, fScale };
            try
            {
                this.value.GetType().InvokeMember("ScaleWidth", BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void SetShapesDefaultProperties()
        {
            try
            {
                this.value.GetType().InvokeMember("SetShapesDefaultProperties", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// This returns the shapes that result from breaking up the group as one range, or null if
        /// the program returns nothing.
        /// </summary>
        public ShapeRange Ungroup()
        {
            try
            {
                Object returnItem = this.value.GetType().InvokeMember("Ungroup", BindingFlags.InvokeMethod, null, this.value, null);
                // The result is wrapped in a new ShapeRange on each call. Two calls never share
                // one wrapper instance.
                return returnItem != null ? new ShapeRange(returnItem) : null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// This changes the stacking order. The new place can be read back afterwards through
        /// ZOrderPosition.
        /// </summary>
        public void ZOrder(MsoZOrderCmd ZOrderCmd)
        {
            object[] parameters = new object[] { ZOrderCmd };
            try
            {
                this.value.GetType().InvokeMember("ZOrder", BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Cut and Copy act on the system clipboard through the shape program. They replace
        /// whatever the clipboard held before.
        /// </summary>
        public void Cut()
        {
            try
            {
                this.value.GetType().InvokeMember("Cut", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void Copy()
        {
            try
            {
                this.value.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// When Replace is omitted it is msoTrue, so the selection is replaced by this shape. Pass
        /// msoFalse to add the shape to the current selection instead.
        /// </summary>
        public void Select(MsoTriState Replace = MsoTriState.msoTrue)
        {
            object[] parameters = new object[] { Replace };
            try
            {
                this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// This returns the new copy as a range, not as a Shape. The result is null if the program
        /// returns nothing.
        /// </summary>
        public ShapeRange Duplicate()
        {
            try
            {
                Object returnItem = this.value.GetType().InvokeMember("Duplicate", BindingFlags.InvokeMethod, null, this.value, null);
                return returnItem != null ? new ShapeRange(returnItem) : null;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The four canvas crop methods each take an increment in points and apply it to one edge.
        /// </summary>
        public void CanvasCropLeft(float Increment)
        {
            object[] parameters = new object[] { Increment };
            try
            {
                this.value.GetType().InvokeMember("CanvasCropLeft", BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void CanvasCropTop(float Increment)
        {
            object[] parameters = new object[] { Increment };
            try
            {
                this.value.GetType().InvokeMember("CanvasCropTop", BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void CanvasCropRight(float Increment)
        {
            object[] parameters = new object[] { Increment };
            try
            {
                this.value.GetType().InvokeMember("CanvasCropRight", BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void CanvasCropBottom(float Increment)
        {
            object[] parameters = new object[] { Increment };
            try
            {
                this.value.GetType().InvokeMember("CanvasCropBottom", BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The SmartArt layout object is passed through unchanged as the single argument.
        /// </summary>
        public void ConvertTextToSmartArt(SmartArtLayout Layout)
        {
            object[] parameters = new object[] { Layout };
            try
            {
                this.value.GetType().InvokeMember("ConvertTextToSmartArt", BindingFlags.InvokeMethod, null, this.value, parameters);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// This copies the shape's animation so that ApplyAnimation can later paste it onto another
        /// shape. ApplyAnimation is meant to be called after PickupAnimation.
        /// </summary>
        public void PickupAnimation()
        {
            try
            {
                this.value.GetType().InvokeMember("PickupAnimation", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void ApplyAnimation()
        {
            try
            {
                this.value.GetType().InvokeMember("ApplyAnimation", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void UpgradeMedia()
        {
            try
            {
                this.value.GetType().InvokeMember("UpgradeMedia", BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
        #endregion

        // <summary>Returns an Application object that represents the creator of the specified object (read-only).</summary>
        public object Application
        {
            // The creating application is returned as the raw object, without a wrapper, so
            // callers must late-bind or cast it themselves.
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? returnValue : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a 32-bit integer that indicates the application in which this object was created. (read-only)</summary>
        public int Creator
        {
            get
            {
                try
                {
                    // An unboxing cast only succeeds when the boxed type matches exactly. If the
                    // program returns any type other than int, this throws InvalidCastException,
                    // and that error is not wrapped in TargetInvocationException.
                    return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an object that represents the parent object of the specified object (read-only).</summary>
        public object Parent
        {
            get
            {
                try
                {
                    // The parent is returned unwrapped, because it can be a slide, a layout, a
                    // master or another container.
                    Object returnValue = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? returnValue : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an Adjustments object that contains the adjustment values for the specified shape.</summary>
        public Adjustments Adjustments
        {
            get
            {
                try
                {
                    // Every property that returns a wrapper creates a new wrapper object on each
                    // read. Wrappers for the same underlying object are therefore never
                    // reference-equal, and callers must not compare them with ==.
                    Object returnValue = this.value.GetType().InvokeMember("Adjustments", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new Adjustments(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets an MsoAutoShapeType constant that represents the AutoShape type.</summary>
        public MsoAutoShapeType AutoShapeType
        {
            get
            {
                try
                {
                    // Enum properties unbox the returned value straight to the enum type. This
                    // works because the boxed value has the enum's underlying type.
                    return (MsoAutoShapeType)this.value.GetType().InvokeMember("AutoShapeType", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // Inside a property setter, "value" is the setter's argument and not the
                    // wrapped field. The field is reached through "this.value".
                    this.value.GetType().InvokeMember("AutoShapeType", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets an MsoBlackWhiteMode constant that represents how the specified shape is displayed when the presentation is viewed in black-and-white mode.</summary>
        public MsoBlackWhiteMode BlackWhiteMode
        {
            get
            {
                try
                {
                    return (MsoBlackWhiteMode)this.value.GetType().InvokeMember("BlackWhiteMode", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BlackWhiteMode", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a CalloutFormat object that contains the formatting properties for a callout shape. (read-only)</summary>
        public CalloutFormat Callout
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Callout", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new CalloutFormat(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns the number of connection sites that are available on the specified shape. (read-only)</summary>
        public int ConnectionSiteCount
        {
            get
            {
                try
                {
                    return (int)this.value.GetType().InvokeMember("ConnectionSiteCount", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an MsoTriState constant that indicates whether the specified shape is a connector.</summary>
        public MsoTriState Connector
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("Connector", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a ConnectorFormat object. (read-only)</summary>
        public ConnectorFormat ConnectorFormat
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("ConnectorFormat", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new ConnectorFormat(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a FillFormat object that contains fill formatting properties for the specified shape.</summary>
        public FillFormat Fill
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Fill", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new FillFormat(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a GroupShapes object that represents the individual shapes in a grouped shape. (read-only)</summary>
        public GroupShapes GroupItems
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("GroupItems", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new GroupShapes(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets a single value that represents the height, in points, of the specified object</summary>
        public float Height
        {
            get
            {
                try
                {
                    // Height, Left, Top, Width and Rotation all unbox to float. If the program
                    // returns a boxed double instead, the cast throws InvalidCastException.
                    return (float)this.value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // The float is passed on in points, and the program may reject values it does
                    // not accept, such as negative sizes. That error reaches the caller unwrapped.
                    this.value.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an MsoTriState constant indicating whether the specified shape is horizontally flipped.</summary>
        public MsoTriState HorizontalFlip
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("HorizontalFlip", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets a single value that represents the distance, in points, from the left edge of the specified object to the left edge of the slide</summary>
        public float Left
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // This sets an absolute position, while IncrementLeft moves the shape relative
                    // to where it is.
                    this.value.GetType().InvokeMember("Left", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a LineFormat object that contains line formatting properties for the specified object.</summary>
        public LineFormat Line
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Line", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new LineFormat(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets an MsoTriState constant indicating whether the specified object keeps its original proportions when its size changes.</summary>
        public MsoTriState LockAspectRatio
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("LockAspectRatio", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("LockAspectRatio", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets the name of the specified object.</summary>
        public string Name
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, this.value, null);
                    // A null name comes back as null. Any other non-string result makes the cast
                    // throw.
                    return (returnValue != null) ? (string)returnValue : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // A null name is passed through to the program as given, with no check here.
                    this.value.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a ShapeNodes collection that represents the shape's vertices. (read-only)</summary>
        public ShapeNodes Nodes
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Nodes", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new ShapeNodes(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets a Single value that reflects the rotation of the specified shape. Corresponding to the rotation box on the Size tab of the Format Shape dialog box, these values indicate the number of degrees the shape has been rotated relative to its vertical axis (where a rotation value of 0 [zero] equals no rotation). Positive values indicate clockwise rotation; negative values indicate counterclockwise rotation.</summary>
        public float Rotation
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("Rotation", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    // A positive rotation turns the shape clockwise and a negative one turns it
                    // counterclockwise, measured in degrees.
                    this.value.GetType().InvokeMember("Rotation", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a PictureFormat object that contains picture formatting properties for the specified shape.</summary>
        public PictureFormat PictureFormat
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("PictureFormat", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new PictureFormat(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a ShadowFormat object that contains shadow formatting properties for the specified shape.</summary>
        public ShadowFormat Shadow
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Shadow", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new ShadowFormat(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a TextEffectFormat object that contains WordArt formatting properties for the specified shape.</summary>
        public TextEffectFormat TextEffect
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("TextEffect", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new TextEffectFormat(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a TextFrame object that contains text for the specified shape.</summary>
        public TextFrame TextFrame
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("TextFrame", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new TextFrame(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a ThreeDFormat object that contains 3D formatting properties for the specified shape.</summary>
        public ThreeDFormat ThreeD
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("ThreeD", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new ThreeDFormat(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets a single value that represents the distance, in points, from the top edge of the specified object to the top boundary of its parent shape.</summary>
        public float Top
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Top", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an MsoShapeType constant indicating the shape type (for example, that the shape is a AutoShape, OLE object, freeform, or table). (read-only)</summary>
        public MsoShapeType Type
        {
            get
            {
                try
                {
                    return (MsoShapeType)this.value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an MsoTriState constant indicating whether the specified shape is vertically flipped.</summary>
        public MsoTriState VerticalFlip
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("VerticalFlip", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an array of coordinates representing the vertices of the shape.</summary>
        public object Vertices
        {
            get
            {
                try
                {
                    // The vertices are returned as the raw array from the program, without a
                    // wrapper, so callers must cast the elements themselves.
                    Object returnValue = this.value.GetType().InvokeMember("Vertices", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? returnValue : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets an MsoTriState value indicating whether an object is visible.</summary>
        public MsoTriState Visible
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets a single value that represents the width, in points, of the specified object</summary>
        public float Width
        {
            get
            {
                try
                {
                    return (float)this.value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Gets the z-order position of a shape. (read-only)</summary>
        /// <remarks>The z-order position of a shape is the position of the shape in the z-order of all shapes on the given slide, layout, or master.</remarks>
        public int ZOrderPosition
        {
            get
            {
                try
                {
                    // This reads the same stacking order that the ZOrder method changes.
                    return (int)this.value.GetType().InvokeMember("ZOrderPosition", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an OLEFormat object that represents the linking and embedding (OLE) properties related to the specified shape.</summary>
        public OLEFormat OLEFormat
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("OLEFormat", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new OLEFormat(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a LinkFormat object that represents all information relative to linking the specified object to the external file that was inserted to create the object.</summary>
        public LinkFormat LinkFormat
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("LinkFormat", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new LinkFormat(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a PlaceholderFormat object that contains information about a placeholder shape. (read-only)</summary>
        public PlaceholderFormat PlaceholderFormat
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("PlaceholderFormat", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new PlaceholderFormat(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an AnimationSettings object that contains basic animation properties that can be applied to the shape. (read-only)</summary>
        public AnimationSettings AnimationSettings
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("AnimationSettings", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new AnimationSettings(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an ActionSettings collection that represents the mouse-button and mouse-over actions for the specified shape. (read-only)</summary>
        public ActionSettings ActionSettings
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("ActionSettings", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new ActionSettings(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a Tags collection that represents the tags associated with the specified object. (read-only)</summary>
        public Tags Tags
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Tags", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new Tags(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a PpMediaType constant indicating the media type of the media associated with the shape. Read-only PpMediaType.</summary>
        public PpMediaType MediaType
        {
            get
            {
                try
                {
                    // The returned value is first unboxed as int and then converted to the enum.
                    // This conversion works even though PpMediaType is declared elsewhere and not
                    // in the Office core library.
                    return (PpMediaType)(int)this.value.GetType().InvokeMember("MediaType", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an MsoTriState constant value that specifies whether the shape can contain text. (read-only)</summary>
        public MsoTriState HasTextFrame
        {
            get
            {
                try
                {
                    // Check this flag before reading TextFrame or TextFrame2. The program raises
                    // an error when a shape that cannot hold text is asked for its frame.
                    return (MsoTriState)this.value.GetType().InvokeMember("HasTextFrame", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a SoundFormat object that controls the playing of a sound file. (read-only)</summary>
        public SoundFormat SoundFormat
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("SoundFormat", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new SoundFormat(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a Script object for the specified shape. (read-only)</summary>
        public Microsoft.Office.Core.Script Script
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Script", BindingFlags.GetProperty, null, this.value, null);
                    // The script object is cast to the Office core type directly instead of being
                    // wrapped. A COM object that does not support that interface makes the cast
                    // throw.
                    return returnValue != null ? (Microsoft.Office.Core.Script)returnValue : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets accessible alternative text describing a picture or other object. Use this property to make the content of slides more accessible to the visually impaired.</summary>
        public string AlternativeText
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("AlternativeText", BindingFlags.GetProperty, null, this.value, null);
                    return (returnValue != null) ? (string)returnValue : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("AlternativeText", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an MsoTriState constant indicating whether the shape contains a table. (read-only)</summary>
        public MsoTriState HasTable
        {
            get
            {
                try
                {
                    // Check HasTable before reading Table. The program raises an error when a
                    // shape without a table is asked for one.
                    return (MsoTriState)this.value.GetType().InvokeMember("HasTable", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a Table object that represents the table of a shape. (read-only)</summary>
        public Table Table
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Table", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new Table(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an MsoTriState constant indicating whether the specified shape contains a diagram. (read-only)</summary>
        public MsoTriState HasDiagram
        {
            get
            {
                try
                {
                    // HasDiagram and HasDiagramNode are meant to be read before the matching
                    // Diagram and DiagramNode properties.
                    return (MsoTriState)this.value.GetType().InvokeMember("HasDiagram", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a Diagram object that represents the diagram within the specified shape. (read-only)</summary>
        public Diagram Diagram
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Diagram", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new Diagram(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an MsoTriState constant indicating whether the specified shape contains a diagram node. (read-only)</summary>
        public MsoTriState HasDiagramNode
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("HasDiagramNode", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a DiagramNode object that represents the diagram node for the specified shape. (read-only)</summary>
        public DiagramNode DiagramNode
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("DiagramNode", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new DiagramNode(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an MsoTriState constant indicating whether the specified shape is a diagram child node. (read-only)</summary>
        public MsoTriState Child
        {
            get
            {
                try
                {
                    return (MsoTriState)this.value.GetType().InvokeMember("Child", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a Shape object that represents the group that contains the specified shape. (read-only)</summary>
        public Shape ParentGroup
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("ParentGroup", BindingFlags.GetProperty, null, this.value, null);
                    // The containing group comes back as a new Shape wrapper, or as null if the
                    // program returns nothing.
                    return returnValue != null ? new Shape(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a CanvasShapes object that represents all objects in a drawing canvas. (read-only)</summary>
        public CanvasShapes CanvasItems
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("CanvasItems", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new CanvasShapes(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a 32-bit integer that uniquely identifies a shape on a slide. (read-only)</summary>
        public int Id
        {
            get
            {
                try
                {
                    // This id is unique only among shapes on the same slide, so pair it with the
                    // slide when it is used as a key.
                    return (int)this.value.GetType().InvokeMember("Id", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Sets the text of a shape frame with rich-text format. (write-only)</summary>
        public string RTF
        {
            // This property has a setter only. The text can be read back through TextFrame or
            // TextFrame2, but not in rich-text form.
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("RTF", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a CustomerData object that represents an item in the custom XML data store of the specified object. (read-only)</summary>
        public CustomerData CustomerData
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("CustomerData", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new CustomerData(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a TextFrame2 object that contains the text for the specified shape.</summary>
        public TextFrame2 TextFrame2
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("TextFrame2", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new TextFrame2(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an MsoTriState constant indicating whether the specified shape contains a chart. (read-only)</summary>
        public MsoTriState HasChart
        {
            get
            {
                try
                {
                    // Check HasChart before reading Chart. The program raises an error when a
                    // shape without a chart is asked for one.
                    return (MsoTriState)this.value.GetType().InvokeMember("HasChart", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets an MsoShapeStyleIndex constant that represents a theme-defined shape style corresponding to the specified shape.</summary>
        public MsoShapeStyleIndex ShapeStyle
        {
            get
            {
                try
                {
                    return (MsoShapeStyleIndex)this.value.GetType().InvokeMember("ShapeStyle", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("ShapeStyle", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets an MsoBackgroundStyleIndex constant that represents a theme-defined background style corresponding to the specified shape.</summary>
        public MsoBackgroundStyleIndex BackgroundStyle
        {
            get
            {
                try
                {
                    return (MsoBackgroundStyleIndex)this.value.GetType().InvokeMember("BackgroundStyle", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("BackgroundStyle", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns SoftEdgeFormat object that represents the soft edge formatting properties for the specified shape. (read-only)</summary>
        public Microsoft.Office.Core.SoftEdgeFormat SoftEdge
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("SoftEdge", BindingFlags.GetProperty, null, this.value, null);
                    // SoftEdge, Glow and Reflection return the Office core objects directly, with
                    // no wrapper, so their members bind early.
                    return (returnValue != null) ? (Microsoft.Office.Core.SoftEdgeFormat)returnValue : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an Office object that represents the glow formatting properties for the specified shape. (read-only)</summary>
        public Microsoft.Office.Core.GlowFormat Glow
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Glow", BindingFlags.GetProperty, null, this.value, null);
                    return (returnValue != null) ? (Microsoft.Office.Core.GlowFormat)returnValue : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an Office object that represents the reflection formatting properties for the specified shape. (read-only)</summary>
        public Microsoft.Office.Core.ReflectionFormat Reflection
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Reflection", BindingFlags.GetProperty, null, this.value, null);
                    return (returnValue != null) ? (Microsoft.Office.Core.ReflectionFormat)returnValue : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a Chart object that represents the chart attached to the specified shape. (read-only)</summary>
        public Chart Chart
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Chart", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new Chart(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns an MsoTriState constant indicating whether the specified shape contains a SmartArt graphic. (read-only)</summary>
        public MsoTriState HasSmartArt
        {
            get
            {
                try
                {
                    // Check HasSmartArt before reading SmartArt. The program raises an error when
                    // a shape without SmartArt is asked for it.
                    return (MsoTriState)this.value.GetType().InvokeMember("HasSmartArt", BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a SmartArt object that represents the SmartArt graphic attached to the specified shape. (read-only)</summary>
        public Microsoft.Office.Core.SmartArt SmartArt
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("SmartArt", BindingFlags.GetProperty, null, this.value, null);
                    // The SmartArt object is cast to the Office core type directly instead of
                    // being wrapped.
                    return returnValue != null ? (Microsoft.Office.Core.SmartArt)returnValue : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns or sets the text that appears in the title of the object.</summary>
        public string Title
        {
            get
            {
                try
                {
                    Object returnValue = this.value.GetType().InvokeMember("Title", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? (string)returnValue : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
            set
            {
                try
                {
                    this.value.GetType().InvokeMember("Title", BindingFlags.SetProperty, null, this.value, new Object[] { value });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }

        /// <summary>Returns a MediaFormat object that represents the formatting for the media. (read-only)</summary>
        public MediaFormat MediaFormat
        {
            get
            {
                try
                {
                    // This is meaningful only for shapes whose MediaType marks them as sound or
                    // movie.
                    Object returnValue = this.value.GetType().InvokeMember("MediaFormat", BindingFlags.GetProperty, null, this.value, null);
                    return returnValue != null ? new MediaFormat(returnValue) : null;
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
