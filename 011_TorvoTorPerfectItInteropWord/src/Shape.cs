/*
 * Holds an object as a plain object and reaches its shape members by name through
 * Type.InvokeMember, so no member is bound until it runs. Every method, getter and setter follows
 * the same path: get the runtime type of the stored object, invoke the named member with an
 * argument array, then do one of these: return nothing, unbox a number or enum, cast to a string
 * or an Office Core interface, or pass a non-null object result to the constructor of another
 * class. Errors raised inside the target arrive wrapped in TargetInvocationException and are
 * rethrown as the inner exception. The stored object is the only state, set in the constructor,
 * and no call order is required.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Office.Core;
using Microsoft.Vbe.Interop;

namespace TorvoTor.PerfectIt.Interop.Word {
   /// <summary/>
   public class Shape {
      /// <summary>
      /// Holds the target that every member forwards to. Because it is internal, other classes in
      /// this assembly can read it directly. Nothing here checks it for null, so a null target
      /// makes every member throw NullReferenceException at value.GetType(), outside the try/catch
      /// unwrapping.
      /// </summary>
      internal object value;

      /// <summary/>
      public Shape(object value) {
         // Stores the object without checking its type. A mismatched object is only noticed later,
         // when a forwarded member name cannot be found or a result cannot be cast.
         this.value = value;
      }

      /// <summary/>
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject { get { return value; } }

      /// <summary/>
      public void Apply() {
         // Each member in this class uses the same try/catch shape. Only TargetInvocationException
         // is caught, so an error from InvokeMember itself (an unknown name, for example) passes
         // through unchanged.
         try {
            // The member name is a string looked up at run time. A misspelt name therefore
            // compiles and fails only when the call runs. An empty argument array means the member
            // is called with no arguments.
            value.GetType().InvokeMember("Apply", BindingFlags.InvokeMethod, null, value, new object[] {  });
         } catch (TargetInvocationException ex) {
            // Reflection wraps any exception thrown by the invoked member. Rethrowing
            // InnerException means callers see the target's own error type, for example a
            // COMException, instead of the reflection wrapper.
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void Delete() {
         try {
            // Nothing marks this wrapper as deleted afterwards. Later calls still forward to the
            // same object, and any error they raise comes back through the same unwrapping.
            value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, value, new object[] {  });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public Shape Duplicate() {
         try {
            // The copy comes back as a separate object. It is given its own wrapper, and this
            // instance keeps pointing at the original.
            object rtn = value.GetType().InvokeMember("Duplicate", BindingFlags.InvokeMethod, null, value, new object[] {  });
            // A null result stays null rather than becoming a wrapper around null, which would
            // otherwise fail with NullReferenceException on its first member call.
            return rtn == null ? null : new Shape(rtn);
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void Flip([In, MarshalAs(UnmanagedType.Struct)] MsoFlipCmd FlipCmd) {
         try {
            // The marshalling attributes on the parameter only describe this method's signature.
            // The command actually reaches the target as a boxed enum inside the argument array.
            value.GetType().InvokeMember("Flip", BindingFlags.InvokeMethod, null, value, new object[] { FlipCmd });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void IncrementLeft([In, MarshalAs(UnmanagedType.Struct)] float Increment) {
         try {
            // The increment is boxed as a float, so the target receives a single-precision value
            // rather than a double. This differs from the Left setter, which replaces the position
            // instead of adjusting it.
            value.GetType().InvokeMember("IncrementLeft", BindingFlags.InvokeMethod, null, value, new object[] { Increment });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void IncrementRotation([In, MarshalAs(UnmanagedType.Struct)] float Increment) {
         try {
            // Same forwarding as IncrementLeft, but to the rotation member. The Rotation property
            // further down reads or replaces the absolute angle.
            value.GetType().InvokeMember("IncrementRotation", BindingFlags.InvokeMethod, null, value, new object[] { Increment });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void IncrementTop([In, MarshalAs(UnmanagedType.Struct)] float Increment) {
         try {
            // Vertical counterpart of IncrementLeft. The Top property is the absolute setting it
            // adjusts.
            value.GetType().InvokeMember("IncrementTop", BindingFlags.InvokeMethod, null, value, new object[] { Increment });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void PickUp() {
         try {
            // Takes no arguments and returns nothing. Any result from the target is discarded.
            value.GetType().InvokeMember("PickUp", BindingFlags.InvokeMethod, null, value, new object[] {  });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void RerouteConnections() {
         try {
            // Another argument-free call. Its effect depends entirely on the target object.
            value.GetType().InvokeMember("RerouteConnections", BindingFlags.InvokeMethod, null, value, new object[] {  });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void ScaleHeight([In, MarshalAs(UnmanagedType.Struct)] float Factor, [In, MarshalAs(UnmanagedType.Struct)] MsoTriState RelativeToOriginalSize, [In, MarshalAs(UnmanagedType.Struct)] MsoScaleFrom Scale = 0) {
         try {
            // All three arguments are always sent, in this order, because InvokeMember binds them
            // by position. When the caller omits Scale, the enum's zero value is sent explicitly.
            // For example, ScaleHeight(1.5f, msoFalse) sends {1.5f, msoFalse, (MsoScaleFrom)0}.
            value.GetType().InvokeMember("ScaleHeight", BindingFlags.InvokeMethod, null, value, new object[] { Factor, RelativeToOriginalSize, Scale });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void ScaleWidth([In, MarshalAs(UnmanagedType.Struct)] float Factor, [In, MarshalAs(UnmanagedType.Struct)] MsoTriState RelativeToOriginalSize, [In, MarshalAs(UnmanagedType.Struct)] MsoScaleFrom Scale = 0) {
         try {
            // Mirrors ScaleHeight argument for argument, so the same rule applies: a caller that
            // omits Scale still sends the zero enum value.
            value.GetType().InvokeMember("ScaleWidth", BindingFlags.InvokeMethod, null, value, new object[] { Factor, RelativeToOriginalSize, Scale });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void Select([In, Optional, MarshalAs(UnmanagedType.Struct)] object Replace) {
         try {
            // Replace carries [Optional] with no default value. For an object parameter like this,
            // a C# caller that leaves it out gets Type.Missing filled in. That value is forwarded
            // unchanged in the argument array.
            value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, value, new object[] { Replace });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void SetShapesDefaultProperties() {
         try {
            // No arguments and no result. The call only forwards to the target.
            value.GetType().InvokeMember("SetShapesDefaultProperties", BindingFlags.InvokeMethod, null, value, new object[] {  });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public ShapeRange Ungroup() {
         try {
            // The result is given to ShapeRange rather than Shape, so the caller gets a range
            // object back.
            object rtn = value.GetType().InvokeMember("Ungroup", BindingFlags.InvokeMethod, null, value, new object[] {  });
            // A null result is returned as null rather than being wrapped.
            return rtn == null ? null : new ShapeRange(rtn);
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void ZOrder([In, MarshalAs(UnmanagedType.Struct)] MsoZOrderCmd ZOrderCmd) {
         try {
            // The command is sent as a boxed enum. ZOrderPosition, further down, reads the
            // resulting position but has no setter.
            value.GetType().InvokeMember("ZOrder", BindingFlags.InvokeMethod, null, value, new object[] { ZOrderCmd });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public InlineShape ConvertToInlineShape() {
         try {
            // Returns an InlineShape built from the target's result, or null. This Shape wrapper
            // keeps its own reference, and nothing here updates it after the conversion.
            object rtn = value.GetType().InvokeMember("ConvertToInlineShape", BindingFlags.InvokeMethod, null, value, new object[] {  });
            return rtn == null ? null : new InlineShape(rtn);
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public Frame ConvertToFrame() {
         try {
            object rtn = value.GetType().InvokeMember("ConvertToFrame", BindingFlags.InvokeMethod, null, value, new object[] {  });
            // Same pattern as ConvertToInlineShape, but the result is passed to Frame.
            return rtn == null ? null : new Frame(rtn);
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void Activate() {
         try {
            // Argument-free forwarding with no result.
            value.GetType().InvokeMember("Activate", BindingFlags.InvokeMethod, null, value, new object[] {  });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void CanvasCropLeft([In, MarshalAs(UnmanagedType.Struct)] float Increment) {
         try {
            // This method and the three that follow differ only in the member name. Each sends one
            // boxed float.
            value.GetType().InvokeMember("CanvasCropLeft", BindingFlags.InvokeMethod, null, value, new object[] { Increment });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void CanvasCropTop([In, MarshalAs(UnmanagedType.Struct)] float Increment) {
         try {
            // Top-edge variant. It takes the same single float argument as the other crop calls.
            value.GetType().InvokeMember("CanvasCropTop", BindingFlags.InvokeMethod, null, value, new object[] { Increment });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void CanvasCropRight([In, MarshalAs(UnmanagedType.Struct)] float Increment) {
         try {
            // Right-edge variant of the crop calls.
            value.GetType().InvokeMember("CanvasCropRight", BindingFlags.InvokeMethod, null, value, new object[] { Increment });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public void CanvasCropBottom([In, MarshalAs(UnmanagedType.Struct)] float Increment) {
         try {
            // Bottom-edge variant of the crop calls.
            value.GetType().InvokeMember("CanvasCropBottom", BindingFlags.InvokeMethod, null, value, new object[] { Increment });
         } catch (TargetInvocationException ex) {
            throw ex.InnerException;
         }
      }

      /// <summary/>
      public Application Application {
         get {
            try {
               // Property reads use BindingFlags.GetProperty with a null argument array, which
               // means no index arguments. The result is wrapped in Application, or left as null.
               object rtn = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
               return rtn == null ? null : new Application(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public int Creator {
         get {
            try {
               // The cast to int is an unboxing operation, which succeeds only on a boxed int. A
               // boxed short or long would throw InvalidCastException, and that exception is not
               // unwrapped by the catch.
               return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public object Parent {
         get {
            try {
               // The result is returned as the raw object with no wrapper. Callers must wrap it or
               // reach it by reflection themselves.
               object rtn = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
               return rtn == null ? null : rtn;
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public Adjustments Adjustments {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Adjustments", BindingFlags.GetProperty, null, value, null);
               // Returns a new Adjustments on every read, so two reads give two different wrapper
               // instances.
               return rtn == null ? null : new Adjustments(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoAutoShapeType AutoShapeType {
         get {
            try {
               // Unboxing straight to the enum works when the boxed value is that enum or its
               // underlying integer type.
               return (MsoAutoShapeType)value.GetType().InvokeMember("AutoShapeType", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Inside a setter, the keyword value is the incoming property value and it shadows
               // the field. That is why the target is written as this.value here. Using
               // value.GetType() instead would invoke the member on the new value rather than on
               // the shape.
               this.value.GetType().InvokeMember("AutoShapeType", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public CalloutFormat Callout {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Callout", BindingFlags.GetProperty, null, value, null);
               return rtn == null ? null : new CalloutFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public int ConnectionSiteCount {
         get {
            try {
               // Read-only integer. It is unboxed the same way as Creator.
               return (int)value.GetType().InvokeMember("ConnectionSiteCount", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoTriState Connector {
         get {
            try {
               // Read-only tri-state flag unboxed to MsoTriState. No setter is defined.
               return (MsoTriState)value.GetType().InvokeMember("Connector", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public ConnectorFormat ConnectorFormat {
         get {
            try {
               object rtn = value.GetType().InvokeMember("ConnectorFormat", BindingFlags.GetProperty, null, value, null);
               // Non-null results are wrapped in ConnectorFormat. The result does not depend on
               // Connector being read first.
               return rtn == null ? null : new ConnectorFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public FillFormat Fill {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Fill", BindingFlags.GetProperty, null, value, null);
               // Returns a new FillFormat on every read, or null.
               return rtn == null ? null : new FillFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public GroupShapes GroupItems {
         get {
            try {
               object rtn = value.GetType().InvokeMember("GroupItems", BindingFlags.GetProperty, null, value, null);
               // The group's members come back wrapped in GroupShapes. A null result stays null.
               return rtn == null ? null : new GroupShapes(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public float Height {
         get {
            try {
               // Unboxes to float, so the target must return a boxed single. A boxed double would
               // throw InvalidCastException here.
               return (float)value.GetType().InvokeMember("Height", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the new height as a boxed float in a one-element argument array.
               this.value.GetType().InvokeMember("Height", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoTriState HorizontalFlip {
         get {
            try {
               // Read-only. In this class the flip state can only be changed through the Flip
               // method.
               return (MsoTriState)value.GetType().InvokeMember("HorizontalFlip", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public float Left {
         get {
            try {
               // The absolute horizontal position, read as a float. IncrementLeft adjusts it
               // relative to its current value.
               return (float)value.GetType().InvokeMember("Left", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Replaces the position outright with the boxed float given.
               this.value.GetType().InvokeMember("Left", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public LineFormat Line {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Line", BindingFlags.GetProperty, null, value, null);
               // Returns a new LineFormat on every read, or null.
               return rtn == null ? null : new LineFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoTriState LockAspectRatio {
         get {
            try {
               // Read as MsoTriState, the same way as the other tri-state flags.
               return (MsoTriState)value.GetType().InvokeMember("LockAspectRatio", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the boxed MsoTriState directly, without converting it to int first.
               this.value.GetType().InvokeMember("LockAspectRatio", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public string Name {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
               // A null result passes through as null. A non-string result would throw
               // InvalidCastException from the cast.
               return rtn == null ? null : (string)rtn;
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // A null name is sent as a null element of the argument array. How that is handled
               // is up to the target.
               this.value.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public ShapeNodes Nodes {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Nodes", BindingFlags.GetProperty, null, value, null);
               // Returns a new ShapeNodes on every read, or null.
               return rtn == null ? null : new ShapeNodes(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public float Rotation {
         get {
            try {
               // The absolute rotation angle as a float. IncrementRotation changes it relative to
               // its current value.
               return (float)value.GetType().InvokeMember("Rotation", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Replaces the angle with the boxed float given.
               this.value.GetType().InvokeMember("Rotation", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public PictureFormat PictureFormat {
         get {
            try {
               object rtn = value.GetType().InvokeMember("PictureFormat", BindingFlags.GetProperty, null, value, null);
               // Returns a new PictureFormat, or null.
               return rtn == null ? null : new PictureFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public ShadowFormat Shadow {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Shadow", BindingFlags.GetProperty, null, value, null);
               // Returns a new ShadowFormat, or null.
               return rtn == null ? null : new ShadowFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public TextEffectFormat TextEffect {
         get {
            try {
               object rtn = value.GetType().InvokeMember("TextEffect", BindingFlags.GetProperty, null, value, null);
               // Returns a new TextEffectFormat, or null.
               return rtn == null ? null : new TextEffectFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public TextFrame TextFrame {
         get {
            try {
               object rtn = value.GetType().InvokeMember("TextFrame", BindingFlags.GetProperty, null, value, null);
               // Wrapped in this namespace's TextFrame. TextFrame2, further down, is instead
               // returned as the Office Core interface.
               return rtn == null ? null : new TextFrame(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public ThreeDFormat ThreeD {
         get {
            try {
               object rtn = value.GetType().InvokeMember("ThreeD", BindingFlags.GetProperty, null, value, null);
               // Returns a new ThreeDFormat, or null.
               return rtn == null ? null : new ThreeDFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public float Top {
         get {
            try {
               // The vertical counterpart of Left, unboxed as a float.
               return (float)value.GetType().InvokeMember("Top", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Replaces the vertical position with the boxed float given.
               this.value.GetType().InvokeMember("Top", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoShapeType Type {
         get {
            try {
               // Read-only enum, unboxed the same way as AutoShapeType.
               return (MsoShapeType)value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoTriState VerticalFlip {
         get {
            try {
               return (MsoTriState)value.GetType().InvokeMember("VerticalFlip", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public object Vertices {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Vertices", BindingFlags.GetProperty, null, value, null);
               // Returned raw with no wrapper, the same as Parent.
               return rtn == null ? null : rtn;
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoTriState Visible {
         get {
            try {
               // Tri-state visibility read.
               return (MsoTriState)value.GetType().InvokeMember("Visible", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the boxed MsoTriState as is.
               this.value.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public float Width {
         get {
            try {
               // Unboxed as a float, the same as Height.
               return (float)value.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the width as a boxed float.
               this.value.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public int ZOrderPosition {
         get {
            try {
               // Read-only. ZOrder is the only member here that sends a command affecting it.
               return (int)value.GetType().InvokeMember("ZOrderPosition", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public Hyperlink Hyperlink {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Hyperlink", BindingFlags.GetProperty, null, value, null);
               // Returns a new Hyperlink, or null.
               return rtn == null ? null : new Hyperlink(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public WdRelativeHorizontalPosition RelativeHorizontalPosition {
         get {
            try {
               // Unboxes to int first and then converts to the enum. A boxed value that is not
               // exactly an int therefore fails at the first cast, before any enum conversion.
               return (WdRelativeHorizontalPosition)(int)value.GetType().InvokeMember("RelativeHorizontalPosition", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the enum's integer value rather than a boxed managed enum. For example, a
               // member whose value is 1 goes out as a boxed int 1.
               this.value.GetType().InvokeMember("RelativeHorizontalPosition", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public WdRelativeVerticalPosition RelativeVerticalPosition {
         get {
            try {
               // Same int-then-enum read as RelativeHorizontalPosition.
               return (WdRelativeVerticalPosition)(int)value.GetType().InvokeMember("RelativeVerticalPosition", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends (int)value, matching the horizontal setter.
               this.value.GetType().InvokeMember("RelativeVerticalPosition", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public int LockAnchor {
         get {
            try {
               // Read as a plain int rather than as MsoTriState, unlike LockAspectRatio.
               return (int)value.GetType().InvokeMember("LockAnchor", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the boxed int unchanged.
               this.value.GetType().InvokeMember("LockAnchor", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public WrapFormat WrapFormat {
         get {
            try {
               object rtn = value.GetType().InvokeMember("WrapFormat", BindingFlags.GetProperty, null, value, null);
               // Returns a new WrapFormat, or null.
               return rtn == null ? null : new WrapFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public OLEFormat OLEFormat {
         get {
            try {
               object rtn = value.GetType().InvokeMember("OLEFormat", BindingFlags.GetProperty, null, value, null);
               // Returns a new OLEFormat, or null.
               return rtn == null ? null : new OLEFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public Range Anchor {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Anchor", BindingFlags.GetProperty, null, value, null);
               // Wrapped in this namespace's Range class, so callers stay inside these wrapper
               // types.
               return rtn == null ? null : new Range(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public LinkFormat LinkFormat {
         get {
            try {
               object rtn = value.GetType().InvokeMember("LinkFormat", BindingFlags.GetProperty, null, value, null);
               // Returns a new LinkFormat, or null.
               return rtn == null ? null : new LinkFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public string AlternativeText {
         get {
            try {
               object rtn = value.GetType().InvokeMember("AlternativeText", BindingFlags.GetProperty, null, value, null);
               // Same string handling as Name: null passes through, and any non-string result
               // throws InvalidCastException.
               return rtn == null ? null : (string)rtn;
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the string, or null, as the single argument.
               this.value.GetType().InvokeMember("AlternativeText", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public Microsoft.Office.Core.Script Script {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Script", BindingFlags.GetProperty, null, value, null);
               // Cast to the Office Core interface rather than wrapped. An object that does not
               // implement it throws InvalidCastException, which the catch does not unwrap.
               return rtn == null ? null : (Microsoft.Office.Core.Script)rtn;
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoTriState HasDiagram {
         get {
            try {
               // Tri-state flag read through the usual enum unboxing.
               return (MsoTriState)value.GetType().InvokeMember("HasDiagram", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public Microsoft.Office.Core.IMsoDiagram Diagram {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Diagram", BindingFlags.GetProperty, null, value, null);
               // Interface cast like Script. A null result still returns null.
               return rtn == null ? null : (Microsoft.Office.Core.IMsoDiagram)rtn;
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoTriState HasDiagramNode {
         get {
            try {
               // Read-only tri-state flag.
               return (MsoTriState)value.GetType().InvokeMember("HasDiagramNode", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public DiagramNode DiagramNode {
         get {
            try {
               object rtn = value.GetType().InvokeMember("DiagramNode", BindingFlags.GetProperty, null, value, null);
               // Wrapped in DiagramNode when the result is non-null.
               return rtn == null ? null : new DiagramNode(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoTriState Child {
         get {
            try {
               // Read-only tri-state flag.
               return (MsoTriState)value.GetType().InvokeMember("Child", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public Shape ParentGroup {
         get {
            try {
               object rtn = value.GetType().InvokeMember("ParentGroup", BindingFlags.GetProperty, null, value, null);
               // Every read builds a new Shape. This class does not override Equals, so two
               // wrappers around the same group are not equal by reference or by Equals.
               return rtn == null ? null : new Shape(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public CanvasShapes CanvasItems {
         get {
            try {
               object rtn = value.GetType().InvokeMember("CanvasItems", BindingFlags.GetProperty, null, value, null);
               // Returns a new CanvasShapes, or null.
               return rtn == null ? null : new CanvasShapes(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public int ID {
         get {
            try {
               // Read-only int, unboxed exactly.
               return (int)value.GetType().InvokeMember("ID", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public string RTF {
         set {
            try {
               // Write-only. There is no getter, so code that reads RTF does not compile.
               this.value.GetType().InvokeMember("RTF", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public int LayoutInCell {
         get {
            try {
               // Read as a plain int, the same as LockAnchor.
               return (int)value.GetType().InvokeMember("LayoutInCell", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the boxed int unchanged.
               this.value.GetType().InvokeMember("LayoutInCell", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoTriState HasChart {
         get {
            try {
               // Tri-state flag read through the usual enum unboxing.
               return (MsoTriState)value.GetType().InvokeMember("HasChart", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public Chart Chart {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Chart", BindingFlags.GetProperty, null, value, null);
               // Returns a new Chart when the result is non-null. This happens regardless of what
               // HasChart reports.
               return rtn == null ? null : new Chart(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public float LeftRelative {
         get {
            try {
               // This property and the next three all read and write boxed floats, in the same way
               // as Left and Top.
               return (float)value.GetType().InvokeMember("LeftRelative", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the boxed float.
               this.value.GetType().InvokeMember("LeftRelative", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public float TopRelative {
         get {
            try {
               // Float read, unboxed exactly.
               return (float)value.GetType().InvokeMember("TopRelative", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the boxed float.
               this.value.GetType().InvokeMember("TopRelative", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public float WidthRelative {
         get {
            try {
               // Float read, unboxed exactly.
               return (float)value.GetType().InvokeMember("WidthRelative", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the boxed float.
               this.value.GetType().InvokeMember("WidthRelative", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public float HeightRelative {
         get {
            try {
               // Float read, unboxed exactly.
               return (float)value.GetType().InvokeMember("HeightRelative", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the boxed float.
               this.value.GetType().InvokeMember("HeightRelative", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public WdRelativeHorizontalSize RelativeHorizontalSize {
         get {
            try {
               // Int-then-enum read, the same as RelativeHorizontalPosition.
               return (WdRelativeHorizontalSize)(int)value.GetType().InvokeMember("RelativeHorizontalSize", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the integer value of the enum.
               this.value.GetType().InvokeMember("RelativeHorizontalSize", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public WdRelativeVerticalSize RelativeVerticalSize {
         get {
            try {
               // Int-then-enum read.
               return (WdRelativeVerticalSize)(int)value.GetType().InvokeMember("RelativeVerticalSize", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the integer value of the enum.
               this.value.GetType().InvokeMember("RelativeVerticalSize", BindingFlags.SetProperty, null, this.value, new object[] { (int)value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public SoftEdgeFormat SoftEdge {
         get {
            try {
               object rtn = value.GetType().InvokeMember("SoftEdge", BindingFlags.GetProperty, null, value, null);
               // Returns a new SoftEdgeFormat, or null.
               return rtn == null ? null : new SoftEdgeFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public GlowFormat Glow {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Glow", BindingFlags.GetProperty, null, value, null);
               // Returns a new GlowFormat, or null.
               return rtn == null ? null : new GlowFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public ReflectionFormat Reflection {
         get {
            try {
               object rtn = value.GetType().InvokeMember("Reflection", BindingFlags.GetProperty, null, value, null);
               // Returns a new ReflectionFormat, or null.
               return rtn == null ? null : new ReflectionFormat(rtn);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public Microsoft.Office.Core.TextFrame2 TextFrame2 {
         get {
            try {
               object rtn = value.GetType().InvokeMember("TextFrame2", BindingFlags.GetProperty, null, value, null);
               // Cast to the Office Core interface instead of a wrapper, so this type differs from
               // the one the TextFrame property returns.
               return rtn == null ? null : (Microsoft.Office.Core.TextFrame2)rtn;
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoTriState HasSmartArt {
         get {
            try {
               // Tri-state flag read through the usual enum unboxing.
               return (MsoTriState)value.GetType().InvokeMember("HasSmartArt", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public Microsoft.Office.Core.SmartArt SmartArt {
         get {
            try {
               object rtn = value.GetType().InvokeMember("SmartArt", BindingFlags.GetProperty, null, value, null);
               // Office Core interface cast. A failed cast throws directly.
               return rtn == null ? null : (Microsoft.Office.Core.SmartArt)rtn;
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoShapeStyleIndex ShapeStyle {
         get {
            try {
               // Direct enum unboxing, the same as AutoShapeType.
               return (MsoShapeStyleIndex)value.GetType().InvokeMember("ShapeStyle", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the boxed enum directly, unlike the Wd relative setters, which convert to
               // int first.
               this.value.GetType().InvokeMember("ShapeStyle", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public MsoBackgroundStyleIndex BackgroundStyle {
         get {
            try {
               // Direct enum unboxing.
               return (MsoBackgroundStyleIndex)value.GetType().InvokeMember("BackgroundStyle", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the boxed enum directly.
               this.value.GetType().InvokeMember("BackgroundStyle", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public string Title {
         get {
            try {
               // String read with the same null and cast handling as Name.
               object rtn = value.GetType().InvokeMember("Title", BindingFlags.GetProperty, null, value, null);
               return rtn == null ? null : (string)rtn;
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
         set {
            try {
               // Sends the string, or null.
               this.value.GetType().InvokeMember("Title", BindingFlags.SetProperty, null, this.value, new object[] { value });
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public int AnchorID {
         get {
            try {
               // Read-only int, unboxed exactly.
               return (int)value.GetType().InvokeMember("AnchorID", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }

      /// <summary/>
      public int EditID {
         get {
            try {
               // Read-only int. A result that is not a boxed int throws InvalidCastException.
               return (int)value.GetType().InvokeMember("EditID", BindingFlags.GetProperty, null, value, null);
            } catch (TargetInvocationException ex) {
               throw ex.InnerException;
            }
         }
      }
   }
}
