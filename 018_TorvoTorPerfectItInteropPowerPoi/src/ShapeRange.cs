/*
 * Wraps an object held only as `object` and exposes its shape-range members as typed C# methods,
 * properties and an indexer, calling each one late-bound by name through `Type.InvokeMember` on
 * the object's runtime type. The constructor stores the object in the shared `value` field, and no
 * member of this class reassigns it, so calls may come in any order. Arguments go out in object
 * arrays. Returned objects are wrapped in new instances of the other wrapper classes, cast to an
 * interop type or returned raw; a null result comes back as null. Most members catch
 * `TargetInvocationException` and rethrow its inner exception, so callers see the error the target
 * raised rather than the reflection wrapper.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    using System;
    using System.Reflection;
    
    
    /// <summary>
    /// ShapeRange
    /// </summary>
    public class ShapeRange : System.Collections.Generic.IEnumerable<Shape> {
        
        /// <summary>
        /// The wrapped object every member calls into. Nothing checks it for null. If it is null,
        /// the first `GetType()` throws `NullReferenceException`, which the
        /// `TargetInvocationException` catch blocks do not handle, so it reaches the caller
        /// unchanged.
        /// </summary>
        internal object value;
        
        #region IEnumerable<Shape> Members
        /// <summary>
        /// Gets the target's enumerator by invoking its `GetEnumerator` member by name, casts it to
        /// the non-generic `IEnumerator` and hands it to `ShapeEnumerator`, which yields the typed
        /// `Shape` sequence for `foreach`.
        /// </summary>
        public System.Collections.Generic.IEnumerator<Shape> GetEnumerator() {
            // This call has no try/catch, unlike the other members, so a failure inside the target
            // arrives still wrapped in `TargetInvocationException`. A result that is not an
            // `IEnumerator` fails the cast with `InvalidCastException`.
            return new ShapeEnumerator(((System.Collections.IEnumerator)(this.value.GetType().InvokeMember("GetEnumerator", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null))));
        }
        
        /// <summary>
        /// The non-generic interface method forwards to the generic one, so enumerating through
        /// either interface goes down the same `ShapeEnumerator` path.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.GetEnumerator();
        }
        #endregion Enumerator
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ShapeRange"/> class.
        /// </summary>
        /// <param name="value">Instance of COM object to wrap</param>
        public ShapeRange(object value)
        {
            // The reference is stored as given, with no null or type check. Any problem with it
            // shows up only when a member first calls into it.
            this.value = value;
        }
        
        /// <summary>
        /// Gets or sets the VSTO runtime object that corresponds to this PIA object.
        /// </summary>
        [System.Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
        public object VSTOObject
        {
            get
            {
                // Returns the same reference the constructor received, not a copy or a new
                // wrapper. The `Obsolete` attribute makes the compiler warn at every use of this
                // property.
                return this.value;
            }
        }
        
        /// <summary>
        /// Apply
        /// </summary>
        public void Apply()
        {
            // `InvokeMethod` with a null argument array calls the target's member as a method with
            // no arguments. Every parameterless method below follows this same pattern.
            try {
                this.value.GetType().InvokeMember("Apply", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                // Reflection wraps any exception thrown inside the invoked member in
                // `TargetInvocationException`. Rethrowing `InnerException` gives callers the
                // target's own exception type, so they can catch it as if they had called the
                // target directly. The rethrown exception's stack trace then starts at this throw.
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Delete
        /// </summary>
        public void Delete()
        {
            try {
                // After the call this wrapper still holds the same reference. What any later
                // member call on it does is decided entirely by the target.
                this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Flip
        /// </summary>
        public void Flip(Microsoft.Office.Core.MsoFlipCmd FlipCmd)
        {
            // The enum argument is boxed as its own enum type inside the one-element array that
            // `InvokeMember` passes as the argument list.
            object[] paramList = new object[] {
                    FlipCmd};
            try {
                // Exceptions not wrapped in `TargetInvocationException`, such as a binding failure
                // raised by `InvokeMember` itself, are not caught here and propagate unchanged.
                this.value.GetType().InvokeMember("Flip", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// IncrementLeft
        /// </summary>
        public void IncrementLeft(float Increment)
        {
            // The float is boxed as `Single`. For example, `IncrementLeft(10f)` sends the argument
            // array `{ 10f }`.
            object[] paramList = new object[] {
                    Increment};
            try {
                // Positive or negative increments go to the target as given. This wrapper does no
                // range check or clamping.
                this.value.GetType().InvokeMember("IncrementLeft", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// IncrementRotation
        /// </summary>
        public void IncrementRotation(float Increment)
        {
            // Same one-float argument pattern as `IncrementLeft`. The increment is forwarded
            // without any normalisation of its range.
            object[] paramList = new object[] {
                    Increment};
            try {
                // Only a `TargetInvocationException` is unwrapped. Any other exception from this
                // call passes through as thrown.
                this.value.GetType().InvokeMember("IncrementRotation", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// IncrementTop
        /// </summary>
        public void IncrementTop(float Increment)
        {
            // The increment is boxed as `Single` and sent as the single argument to the target's
            // `IncrementTop`.
            object[] paramList = new object[] {
                    Increment};
            try {
                // Like the other increment methods, this returns nothing. The new position has to
                // be read back through `Top` if it is needed.
                this.value.GetType().InvokeMember("IncrementTop", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// PickUp
        /// </summary>
        public void PickUp()
        {
            try {
                // A parameterless call. Any state it sets up lives in the target, not in this
                // wrapper, which keeps no fields besides `value`.
                this.value.GetType().InvokeMember("PickUp", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// RerouteConnections
        /// </summary>
        public void RerouteConnections()
        {
            try {
                // A parameterless call with the standard unwrap-and-rethrow handling below.
                this.value.GetType().InvokeMember("RerouteConnections", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// ScaleHeight
        /// </summary>
        public void ScaleHeight(float Factor, Microsoft.Office.Core.MsoTriState RelativeToOriginalSize, Microsoft.Office.Core.MsoScaleFrom fScale = Microsoft.Office.Core.MsoScaleFrom.msoScaleFromTopLeft)
        {
            // Arguments go in the order `Factor`, `RelativeToOriginalSize`, `fScale`. The optional
            // default is filled in at the call site at compile time, so all three are always sent.
            // For example, `ScaleHeight(1.5f, msoFalse)` sends `{ 1.5f, msoFalse,
            // msoScaleFromTopLeft }`.
            object[] paramList = new object[] {
                    Factor,
                    RelativeToOriginalSize,
                    fScale};
            try {
                // The target's `ScaleHeight` receives all three arguments by position, so their
                // order in `paramList` must match its parameter order.
                this.value.GetType().InvokeMember("ScaleHeight", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// ScaleWidth
        /// </summary>
        public void ScaleWidth(float Factor, Microsoft.Office.Core.MsoTriState RelativeToOriginalSize, Microsoft.Office.Core.MsoScaleFrom fScale = Microsoft.Office.Core.MsoScaleFrom.msoScaleFromTopLeft)
        {
            // Same three-argument layout as `ScaleHeight`, with `fScale` defaulting to
            // `msoScaleFromTopLeft` when the caller omits it.
            object[] paramList = new object[] {
                    Factor,
                    RelativeToOriginalSize,
                    fScale};
            try {
                // Uses positional binding, as `ScaleHeight` does, and returns nothing. The
                // resulting size can be read through `Width` and `Height`.
                this.value.GetType().InvokeMember("ScaleWidth", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// SetShapesDefaultProperties
        /// </summary>
        public void SetShapesDefaultProperties()
        {
            try {
                // A parameterless call with no return value.
                this.value.GetType().InvokeMember("SetShapesDefaultProperties", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Ungroup
        /// </summary>
        public ShapeRange Ungroup()
        {
            try {
                // The target's result is captured before wrapping so that null can be told apart
                // from an object.
                object result = this.value.GetType().InvokeMember("Ungroup", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                // A non-null result is wrapped in a new `ShapeRange`, and a null result is
                // returned as null, so callers must check before using it. Each call creates a
                // fresh wrapper, so two calls never return reference-equal objects.
                if ((result != null)) {
                    return new ShapeRange(result);
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// ZOrder
        /// </summary>
        public void ZOrder(Microsoft.Office.Core.MsoZOrderCmd ZOrderCmd)
        {
            // The z-order command is boxed as its enum type and sent as the only argument.
            object[] paramList = new object[] {
                    ZOrderCmd};
            try {
                // Returns nothing. The resulting position can be read back through
                // `ZOrderPosition`.
                this.value.GetType().InvokeMember("ZOrder", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Cut
        /// </summary>
        public void Cut()
        {
            try {
                // A parameterless call. Only `TargetInvocationException` is unwrapped.
                this.value.GetType().InvokeMember("Cut", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Copy
        /// </summary>
        public void Copy()
        {
            try {
                // A parameterless call with the same unwrap-and-rethrow handling as `Cut`.
                this.value.GetType().InvokeMember("Copy", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Select
        /// </summary>
        public void Select(Microsoft.Office.Core.MsoTriState Replace = Microsoft.Office.Core.MsoTriState.msoTrue)
        {
            // `Replace` defaults to `msoTrue` at compile time, so a bare `Select()` still sends
            // one argument, `{ msoTrue }`, and never an empty list.
            object[] paramList = new object[] {
                    Replace};
            try {
                this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Duplicate
        /// </summary>
        public ShapeRange Duplicate()
        {
            try {
                // Like `Ungroup`, a non-null result is wrapped in a new `ShapeRange` and null is
                // returned as null.
                object result = this.value.GetType().InvokeMember("Duplicate", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if ((result != null)) {
                    return new ShapeRange(result);
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// _Index
        /// </summary>
        public object _Index(int Index)
        {
            // `Index` is boxed as `Int32` and sent unchanged. This wrapper applies no base or
            // range adjustment.
            object[] paramList = new object[] {
                    Index};
            try {
                // Unlike most members, the result is not wrapped, so the caller gets the raw
                // object.
                object result = this.value.GetType().InvokeMember("_Index", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
                // Both branches give the caller the result itself; null is returned as null.
                if ((result != null)) {
                    return result;
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Group
        /// </summary>
        public Shape Group()
        {
            try {
                // The result is wrapped in a single `Shape`, not a `ShapeRange`. A null result is
                // returned as null.
                object result = this.value.GetType().InvokeMember("Group", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if ((result != null)) {
                    return new Shape(result);
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Regroup
        /// </summary>
        public Shape Regroup()
        {
            try {
                // Follows the same wrapping as `Group`: a non-null result becomes a new `Shape`,
                // and null stays null.
                object result = this.value.GetType().InvokeMember("Regroup", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                if ((result != null)) {
                    return new Shape(result);
                }
                else {
                    return null;
                }
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Align
        /// </summary>
        public void Align(Microsoft.Office.Core.MsoAlignCmd AlignCmd, Microsoft.Office.Core.MsoTriState RelativeTo)
        {
            // Two arguments in the order `AlignCmd`, `RelativeTo`, each boxed as its enum type.
            object[] paramList = new object[] {
                    AlignCmd,
                    RelativeTo};
            try {
                // Bound by position, so the order in `paramList` must match the target's parameter
                // order.
                this.value.GetType().InvokeMember("Align", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Distribute
        /// </summary>
        public void Distribute(Microsoft.Office.Core.MsoDistributeCmd DistributeCmd, Microsoft.Office.Core.MsoTriState RelativeTo)
        {
            // Same two-argument layout as `Align`: the command first, then `RelativeTo`.
            object[] paramList = new object[] {
                    DistributeCmd,
                    RelativeTo};
            try {
                // Returns nothing. The new positions can be read back through `Left` and `Top`.
                this.value.GetType().InvokeMember("Distribute", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// GetPolygonalRepresentation
        /// </summary>
        public void GetPolygonalRepresentation(uint maxPointsInBuffer, float pPoints, uint numPointsInPolygon, Microsoft.Office.Core.MsoTriState IsOpen)
        {
            // Four values in the order `maxPointsInBuffer`, `pPoints`, `numPointsInPolygon`,
            // `IsOpen`. The `uint` values are boxed as `UInt32` and `pPoints` as `Single`.
            object[] paramList = new object[] {
                    maxPointsInBuffer,
                    pPoints,
                    numPointsInPolygon,
                    IsOpen};
            try {
                // The call's return value is not captured, and this method returns `void`.
                this.value.GetType().InvokeMember("GetPolygonalRepresentation", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// CanvasCropLeft
        /// </summary>
        public void CanvasCropLeft(float Increment)
        {
            // The increment is boxed as `Single` and sent as the only argument.
            object[] paramList = new object[] {
                    Increment};
            try {
                // Each of the four canvas-crop methods sends one float to the target member of the
                // same name.
                this.value.GetType().InvokeMember("CanvasCropLeft", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// CanvasCropTop
        /// </summary>
        public void CanvasCropTop(float Increment)
        {
            // Same one-float argument shape as `CanvasCropLeft`.
            object[] paramList = new object[] {
                    Increment};
            try {
                // Only `TargetInvocationException` is unwrapped. Other exceptions pass through
                // unchanged.
                this.value.GetType().InvokeMember("CanvasCropTop", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// CanvasCropRight
        /// </summary>
        public void CanvasCropRight(float Increment)
        {
            // The increment is forwarded as given, with no range check in this wrapper.
            object[] paramList = new object[] {
                    Increment};
            try {
                // Returns nothing. Any effect is visible only through the target.
                this.value.GetType().InvokeMember("CanvasCropRight", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// CanvasCropBottom
        /// </summary>
        public void CanvasCropBottom(float Increment)
        {
            // The last of the four canvas-crop methods, with the same single-float argument.
            object[] paramList = new object[] {
                    Increment};
            try {
                // Sent by position as the target's only argument.
                this.value.GetType().InvokeMember("CanvasCropBottom", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// ConvertTextToSmartArt
        /// </summary>
        public void ConvertTextToSmartArt(Microsoft.Office.Core.SmartArtLayout Layout)
        {
            // The layout is already an interop object, so it is passed as is. It is not a wrapper
            // here, so there is no `.value` to unwrap, unlike `MergeShapes`.
            object[] paramList = new object[] {
                    Layout};
            try {
                // Returns nothing. The effect is visible only through the target.
                this.value.GetType().InvokeMember("ConvertTextToSmartArt", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// PickupAnimation
        /// </summary>
        public void PickupAnimation()
        {
            try {
                // A parameterless call, paired in name with `ApplyAnimation` below.
                this.value.GetType().InvokeMember("PickupAnimation", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// ApplyAnimation
        /// </summary>
        public void ApplyAnimation()
        {
            try {
                // A parameterless call. This wrapper keeps no state between it and
                // `PickupAnimation`.
                this.value.GetType().InvokeMember("ApplyAnimation", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// UpgradeMedia
        /// </summary>
        public void UpgradeMedia()
        {
            try {
                // A parameterless call with the standard unwrap-and-rethrow handling.
                this.value.GetType().InvokeMember("UpgradeMedia", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// MergeShapes
        /// </summary>
        public void MergeShapes(Microsoft.Office.Core.MsoMergeCmd MergeCmd, Shape PrimaryShape)
        {
            // The target needs the underlying object, so the wrapper's `value` field is passed
            // rather than the `Shape` wrapper. This array is built before the try block, so a null
            // `PrimaryShape` throws `NullReferenceException` here, before any call is made.
            object[] paramList = new object[] {
                    MergeCmd,
                    PrimaryShape.value};
            try {
                // Arguments go in the order `MergeCmd`, then the unwrapped primary shape.
                this.value.GetType().InvokeMember("MergeShapes", System.Reflection.BindingFlags.InvokeMethod, null, this.value, paramList);
            }
            catch (System.Reflection.TargetInvocationException ex) {
                throw ex.InnerException;
            }
        }
        
        /// <summary>
        /// Gets the Application property.
        /// </summary>
        public object Application
        {
            get {
                try {
                    // `GetProperty` with a null argument array reads a property. The raw result is
                    // returned unwrapped.
                    object result = this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    // A null result is returned as null, as any object is.
                    if ((result != null)) {
                        return result;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Creator property.
        /// </summary>
        public int Creator
        {
            get {
                try {
                    // Unboxes the result as `int`. A box of any other numeric type throws
                    // `InvalidCastException`, and a null result throws `NullReferenceException`.
                    return ((int)(this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Parent property.
        /// </summary>
        public object Parent
        {
            get {
                try {
                    // Returned raw and unwrapped, so the caller has to find out the object's type
                    // itself.
                    object result = this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return result;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Adjustments property.
        /// </summary>
        public Adjustments Adjustments
        {
            get {
                try {
                    // A non-null result is wrapped in a new `Adjustments` on every read, so
                    // repeated reads give distinct wrapper objects around whatever the target
                    // returned.
                    object result = this.value.GetType().InvokeMember("Adjustments", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Adjustments(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the AutoShapeType property.
        /// </summary>
        public Microsoft.Office.Core.MsoAutoShapeType AutoShapeType
        {
            get {
                try {
                    // Unboxes straight to the enum. This succeeds when the box holds the enum or
                    // its underlying integer type; any other boxed type throws
                    // `InvalidCastException`.
                    return ((Microsoft.Office.Core.MsoAutoShapeType)(this.value.GetType().InvokeMember("AutoShapeType", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The `SetProperty` binding with a one-element array assigns the property,
                    // with the new value boxed as its enum type.
                    this.value.GetType().InvokeMember("AutoShapeType", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the BlackWhiteMode property.
        /// </summary>
        public Microsoft.Office.Core.MsoBlackWhiteMode BlackWhiteMode
        {
            get {
                try {
                    // Unboxes the returned value directly to the enum type. A null result throws
                    // `NullReferenceException`.
                    return ((Microsoft.Office.Core.MsoBlackWhiteMode)(this.value.GetType().InvokeMember("BlackWhiteMode", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // Writes the new mode through the target's property setter. Inside this
                    // accessor, `value` means the incoming value, while `this.value` is the
                    // wrapped object.
                    this.value.GetType().InvokeMember("BlackWhiteMode", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Callout property.
        /// </summary>
        public CalloutFormat Callout
        {
            get {
                try {
                    // A non-null result becomes a new `CalloutFormat` on every read, and null is
                    // returned as null.
                    object result = this.value.GetType().InvokeMember("Callout", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new CalloutFormat(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the ConnectionSiteCount property.
        /// </summary>
        public int ConnectionSiteCount
        {
            get {
                try {
                    // Unboxes the count as `int`, with no range check.
                    return ((int)(this.value.GetType().InvokeMember("ConnectionSiteCount", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Connector property.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Connector
        {
            get {
                try {
                    // Read-only here: no setter is defined, so this wrapper cannot assign it.
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("Connector", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the ConnectorFormat property.
        /// </summary>
        public ConnectorFormat ConnectorFormat
        {
            get {
                try {
                    // Wrapped in a new `ConnectorFormat` when non-null.
                    object result = this.value.GetType().InvokeMember("ConnectorFormat", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new ConnectorFormat(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Fill property.
        /// </summary>
        public FillFormat Fill
        {
            get {
                try {
                    // Each read builds a new `FillFormat` around the target's result, so keep the
                    // reference when making several changes.
                    object result = this.value.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new FillFormat(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the GroupItems property.
        /// </summary>
        public GroupShapes GroupItems
        {
            get {
                try {
                    // A non-null result is wrapped in `GroupShapes`, and null passes through.
                    object result = this.value.GetType().InvokeMember("GroupItems", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new GroupShapes(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the Height property.
        /// </summary>
        public float Height
        {
            get {
                try {
                    // Unboxing requires the box to hold a `Single`. A boxed `12.5f` returns
                    // `12.5f`, but a boxed double `12.5` would throw `InvalidCastException` rather
                    // than convert.
                    return ((float)(this.value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The float is boxed as `Single` and written through the target's property
                    // setter.
                    this.value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the HorizontalFlip property.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState HorizontalFlip
        {
            get {
                try {
                    // Read-only: no setter exists, so flipping goes through `Flip`.
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("HorizontalFlip", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the Left property.
        /// </summary>
        public float Left
        {
            get {
                try {
                    // Same `Single` unboxing rule as `Height`.
                    return ((float)(this.value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // Writes the float as given, with no clamping in this wrapper.
                    this.value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Line property.
        /// </summary>
        public LineFormat Line
        {
            get {
                try {
                    // Wrapped in a new `LineFormat` when non-null.
                    object result = this.value.GetType().InvokeMember("Line", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new LineFormat(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the LockAspectRatio property.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState LockAspectRatio
        {
            get {
                try {
                    // Unboxes to `MsoTriState`. A null result throws `NullReferenceException`.
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("LockAspectRatio", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The tri-state is boxed as its enum type for the setter.
                    this.value.GetType().InvokeMember("LockAspectRatio", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the Name property.
        /// </summary>
        public string Name
        {
            get {
                try {
                    // The null check comes before the cast, so a null name returns null.
                    object result = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        // A reference cast, so a result that is not a string throws
                        // `InvalidCastException`.
                        return ((string)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // A null value is passed inside the array as is. What a null name does is up
                    // to the target.
                    this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Nodes property.
        /// </summary>
        public ShapeNodes Nodes
        {
            get {
                try {
                    // Wrapped in a new `ShapeNodes` when non-null.
                    object result = this.value.GetType().InvokeMember("Nodes", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new ShapeNodes(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the Rotation property.
        /// </summary>
        public float Rotation
        {
            get {
                try {
                    // Same `Single` unboxing rule as the other float properties.
                    return ((float)(this.value.GetType().InvokeMember("Rotation", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The angle is sent unchanged. This wrapper does not normalise it into any
                    // range.
                    this.value.GetType().InvokeMember("Rotation", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the PictureFormat property.
        /// </summary>
        public PictureFormat PictureFormat
        {
            get {
                try {
                    // Wrapped in a new `PictureFormat` when non-null, and null otherwise.
                    object result = this.value.GetType().InvokeMember("PictureFormat", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new PictureFormat(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Shadow property.
        /// </summary>
        public ShadowFormat Shadow
        {
            get {
                try {
                    // Wrapped in a new `ShadowFormat` when non-null.
                    object result = this.value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new ShadowFormat(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the TextEffect property.
        /// </summary>
        public TextEffectFormat TextEffect
        {
            get {
                try {
                    // Wrapped in a new `TextEffectFormat` when non-null.
                    object result = this.value.GetType().InvokeMember("TextEffect", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new TextEffectFormat(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the TextFrame property.
        /// </summary>
        public TextFrame TextFrame
        {
            get {
                try {
                    // Wrapped in a new `TextFrame` when non-null. The separate `TextFrame2`
                    // property reads a different member.
                    object result = this.value.GetType().InvokeMember("TextFrame", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new TextFrame(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the ThreeD property.
        /// </summary>
        public ThreeDFormat ThreeD
        {
            get {
                try {
                    // Wrapped in a new `ThreeDFormat` when non-null.
                    object result = this.value.GetType().InvokeMember("ThreeD", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new ThreeDFormat(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the Top property.
        /// </summary>
        public float Top
        {
            get {
                try {
                    // Unboxes as `Single`, the same as `Left`.
                    return ((float)(this.value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // Writes the float through the target's setter.
                    this.value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Type property.
        /// </summary>
        public Microsoft.Office.Core.MsoShapeType Type
        {
            get {
                try {
                    // Unboxes to `MsoShapeType`. Read-only, with no setter.
                    return ((Microsoft.Office.Core.MsoShapeType)(this.value.GetType().InvokeMember("Type", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the VerticalFlip property.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState VerticalFlip
        {
            get {
                try {
                    // Read-only counterpart of `HorizontalFlip`.
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("VerticalFlip", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Vertices property.
        /// </summary>
        public object Vertices
        {
            get {
                try {
                    // Returned raw with no wrapping or conversion.
                    object result = this.value.GetType().InvokeMember("Vertices", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return result;
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the Visible property.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Visible
        {
            get {
                try {
                    // Unboxes to `MsoTriState`.
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The tri-state is boxed and written through the target's setter.
                    this.value.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the Width property.
        /// </summary>
        public float Width
        {
            get {
                try {
                    // Same `Single` unboxing rule as `Height`.
                    return ((float)(this.value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // Writes the float through the target's setter.
                    this.value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the ZOrderPosition property.
        /// </summary>
        public int ZOrderPosition
        {
            get {
                try {
                    // Unboxes as `int`. Read-only here; `ZOrder` is the method that changes it.
                    return ((int)(this.value.GetType().InvokeMember("ZOrderPosition", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the OLEFormat property.
        /// </summary>
        public OLEFormat OLEFormat
        {
            get {
                try {
                    // Wrapped in a new `OLEFormat` when non-null.
                    object result = this.value.GetType().InvokeMember("OLEFormat", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new OLEFormat(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the LinkFormat property.
        /// </summary>
        public LinkFormat LinkFormat
        {
            get {
                try {
                    // Wrapped in a new `LinkFormat` when non-null.
                    object result = this.value.GetType().InvokeMember("LinkFormat", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new LinkFormat(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the PlaceholderFormat property.
        /// </summary>
        public PlaceholderFormat PlaceholderFormat
        {
            get {
                try {
                    // Wrapped in a new `PlaceholderFormat` when non-null.
                    object result = this.value.GetType().InvokeMember("PlaceholderFormat", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new PlaceholderFormat(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the AnimationSettings property.
        /// </summary>
        public AnimationSettings AnimationSettings
        {
            get {
                try {
                    // Wrapped in a new `AnimationSettings` when non-null.
                    object result = this.value.GetType().InvokeMember("AnimationSettings", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new AnimationSettings(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the ActionSettings property.
        /// </summary>
        public ActionSettings ActionSettings
        {
            get {
                try {
                    // Wrapped in a new `ActionSettings` when non-null.
                    object result = this.value.GetType().InvokeMember("ActionSettings", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new ActionSettings(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Tags property.
        /// </summary>
        public Tags Tags
        {
            get {
                try {
                    // Each read returns a new `Tags` wrapper around the target's result.
                    object result = this.value.GetType().InvokeMember("Tags", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Tags(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the MediaType property.
        /// </summary>
        public PpMediaType MediaType
        {
            get {
                try {
                    // Unboxes as `int` first and then converts to `PpMediaType`, so the box must
                    // hold an `Int32` exactly; any other boxed type throws `InvalidCastException`.
                    return ((PpMediaType)(int)(this.value.GetType().InvokeMember("MediaType", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the HasTextFrame property.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState HasTextFrame
        {
            get {
                try {
                    // Unboxes to `MsoTriState`.
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("HasTextFrame", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the SoundFormat property.
        /// </summary>
        public SoundFormat SoundFormat
        {
            get {
                try {
                    // Wrapped in a new `SoundFormat` when non-null.
                    object result = this.value.GetType().InvokeMember("SoundFormat", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new SoundFormat(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Count property.
        /// </summary>
        public int Count
        {
            get {
                try {
                    // Unboxes as `int`. The value is whatever the target reports, with no check
                    // against enumeration.
                    return ((int)(this.value.GetType().InvokeMember("Count", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Script property.
        /// </summary>
        public Microsoft.Office.Core.Script Script
        {
            get {
                try {
                    // Cast to the interop `Script` type instead of being wrapped. A result that
                    // does not support that type throws `InvalidCastException`.
                    object result = this.value.GetType().InvokeMember("Script", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((Microsoft.Office.Core.Script)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the AlternativeText property.
        /// </summary>
        public string AlternativeText
        {
            get {
                try {
                    // Null is returned as null, and any non-string result fails the cast.
                    object result = this.value.GetType().InvokeMember("AlternativeText", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((string)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The string, or null, is sent as the single setter argument.
                    this.value.GetType().InvokeMember("AlternativeText", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the HasTable property.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState HasTable
        {
            get {
                try {
                    // Unboxes to `MsoTriState`. Read it before using `Table`.
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("HasTable", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Table property.
        /// </summary>
        public Table Table
        {
            get {
                try {
                    // Wrapped in a new `Table` when non-null.
                    object result = this.value.GetType().InvokeMember("Table", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Table(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the HasDiagram property.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState HasDiagram
        {
            get {
                try {
                    // Unboxes to `MsoTriState`.
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("HasDiagram", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Diagram property.
        /// </summary>
        public Diagram Diagram
        {
            get {
                try {
                    // Wrapped in a new `Diagram` when non-null.
                    object result = this.value.GetType().InvokeMember("Diagram", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Diagram(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the HasDiagramNode property.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState HasDiagramNode
        {
            get {
                try {
                    // Unboxes to `MsoTriState`.
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("HasDiagramNode", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the DiagramNode property.
        /// </summary>
        public DiagramNode DiagramNode
        {
            get {
                try {
                    // Wrapped in a new `DiagramNode` when non-null.
                    object result = this.value.GetType().InvokeMember("DiagramNode", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new DiagramNode(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the Child property.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState Child
        {
            get {
                try {
                    // Unboxes to `MsoTriState`.
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("Child", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the ParentGroup property.
        /// </summary>
        public Shape ParentGroup
        {
            get {
                try {
                    // Wrapped in a `Shape`, not a `ShapeRange`, when non-null.
                    object result = this.value.GetType().InvokeMember("ParentGroup", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Shape(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the CanvasItems property.
        /// </summary>
        public CanvasShapes CanvasItems
        {
            get {
                try {
                    // Wrapped in a new `CanvasShapes` when non-null.
                    object result = this.value.GetType().InvokeMember("CanvasItems", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new CanvasShapes(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the Id property.
        /// </summary>
        public int Id
        {
            get {
                try {
                    // Unboxes as `int`.
                    return ((int)(this.value.GetType().InvokeMember("Id", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Sets the value of the RTF property.
        /// </summary>
        public string RTF
        {
            set
            {
                try {
                    // Set-only: the property has no getter, so this wrapper cannot read the value
                    // back.
                    this.value.GetType().InvokeMember("RTF", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the CustomerData property.
        /// </summary>
        public CustomerData CustomerData
        {
            get {
                try {
                    // Wrapped in a new `CustomerData` when non-null.
                    object result = this.value.GetType().InvokeMember("CustomerData", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new CustomerData(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the TextFrame2 property.
        /// </summary>
        public TextFrame2 TextFrame2
        {
            get {
                try {
                    // Wrapped in a new `TextFrame2`, a different wrapper from `TextFrame`.
                    object result = this.value.GetType().InvokeMember("TextFrame2", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new TextFrame2(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// Gets the HasChart property.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState HasChart
        {
            get {
                try {
                    // Unboxes to `MsoTriState`. Read it before using `Chart`.
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("HasChart", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the ShapeStyle property.
        /// </summary>
        public Microsoft.Office.Core.MsoShapeStyleIndex ShapeStyle
        {
            get {
                try {
                    // Unboxes to `MsoShapeStyleIndex`.
                    return ((Microsoft.Office.Core.MsoShapeStyleIndex)(this.value.GetType().InvokeMember("ShapeStyle", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The style index is boxed as its enum type for the setter.
                    this.value.GetType().InvokeMember("ShapeStyle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the BackgroundStyle property.
        /// </summary>
        public Microsoft.Office.Core.MsoBackgroundStyleIndex BackgroundStyle
        {
            get {
                try {
                    // Unboxes to `MsoBackgroundStyleIndex`.
                    return ((Microsoft.Office.Core.MsoBackgroundStyleIndex)(this.value.GetType().InvokeMember("BackgroundStyle", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The style index is boxed as its enum type for the setter.
                    this.value.GetType().InvokeMember("BackgroundStyle", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the SoftEdge property.
        /// </summary>
        public Microsoft.Office.Core.SoftEdgeFormat SoftEdge
        {
            get {
                try {
                    // Cast to the interop `SoftEdgeFormat` type rather than wrapped, as with
                    // `Script`.
                    object result = this.value.GetType().InvokeMember("SoftEdge", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((Microsoft.Office.Core.SoftEdgeFormat)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the Glow property.
        /// </summary>
        public Microsoft.Office.Core.GlowFormat Glow
        {
            get {
                try {
                    // Cast to the interop `GlowFormat` type. A null result is returned as null.
                    object result = this.value.GetType().InvokeMember("Glow", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((Microsoft.Office.Core.GlowFormat)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the Reflection property.
        /// </summary>
        public Microsoft.Office.Core.ReflectionFormat Reflection
        {
            get {
                try {
                    // Cast to the interop `ReflectionFormat` type. A result that does not support
                    // it throws `InvalidCastException`.
                    object result = this.value.GetType().InvokeMember("Reflection", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((Microsoft.Office.Core.ReflectionFormat)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the Chart property.
        /// </summary>
        public Chart Chart
        {
            get {
                try {
                    // Wrapped in a new `Chart` when non-null.
                    object result = this.value.GetType().InvokeMember("Chart", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new Chart(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the HasSmartArt property.
        /// </summary>
        public Microsoft.Office.Core.MsoTriState HasSmartArt
        {
            get {
                try {
                    // Unboxes to `MsoTriState`. Read it before using `SmartArt`.
                    return ((Microsoft.Office.Core.MsoTriState)(this.value.GetType().InvokeMember("HasSmartArt", System.Reflection.BindingFlags.GetProperty, null, this.value, null)));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the SmartArt property.
        /// </summary>
        public Microsoft.Office.Core.SmartArt SmartArt
        {
            get {
                try {
                    // Cast to the interop `SmartArt` type, not wrapped.
                    object result = this.value.GetType().InvokeMember("SmartArt", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((Microsoft.Office.Core.SmartArt)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the Title property.
        /// </summary>
        public string Title
        {
            get {
                try {
                    // Null is returned as null, and any non-string result fails the cast.
                    object result = this.value.GetType().InvokeMember("Title", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return ((string)(result));
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
            set {
                try {
                    // The string, or null, is written through the target's setter.
                    this.value.GetType().InvokeMember("Title", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[] {
                                value});
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Gets the MediaFormat property.
        /// </summary>
        public MediaFormat MediaFormat
        {
            get {
                try {
                    // Wrapped in a new `MediaFormat` when non-null.
                    object result = this.value.GetType().InvokeMember("MediaFormat", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if ((result != null)) {
                        return new MediaFormat(result);
                    }
                    else {
                        return null;
                    }
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
        
        /// <summary>
        /// The indexer calls the target's `Item` member as a method, with `i` boxed as `Int32` and
        /// sent unchanged, so index base and range are decided by the target.
        /// </summary>
        public Shape this[int i] {
            get {
                try {
                    // Unlike the other members, this skips the null check and always wraps the
                    // result in a new `Shape`. Here `value` is the field, since the indexer has no
                    // setter.
                    return new Shape(value.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, value, new object[] {
                                i}));
                }
                catch (System.Reflection.TargetInvocationException ex) {
                    throw ex.InnerException;
                }
            }
        }
    }
}
