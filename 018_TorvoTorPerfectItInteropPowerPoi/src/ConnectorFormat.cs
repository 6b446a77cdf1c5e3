/*
 * Wraps a connector-format object held as a plain Object and forwards each method and property to
 * it by name through reflection, so no compile-time reference to the target's type is needed.
 * Every member except the constructor and VSTOObject follows one path: build an argument array if
 * the call needs one, call InvokeMember on the wrapped object's runtime type, and replace any
 * TargetInvocationException with its inner exception. Shape arguments are unwrapped to their value
 * field on the way in, and shape results are wrapped in new Shape instances on the way out. The
 * wrapper keeps no state besides the wrapped object, so every read goes back to the target.
 */
using System;
using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
  public  class ConnectorFormat
  {
          /// <summary>
          /// Target of every forwarded call, set once by the constructor and never reassigned. It
          /// is internal so other wrappers in the assembly can read it, the same way this class
          /// reads the value field of Shape.
          /// </summary>
          internal Object value;
  
      /// <summary>
      /// There is no null check. A null is stored as given, and every member except VSTOObject then
      /// throws NullReferenceException at value.GetType().
      /// </summary>
      public ConnectorFormat(Object value)
      {
          this.value = value;
      }

      /// <summary>
      /// Returns the wrapped object by reference, so callers can reach members this wrapper does
      /// not expose.
      /// </summary>
      [Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
      public object VSTOObject
      {
          get
          {
              return value;
          }
      }

      public void BeginConnect([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
Shape ConnectedShape, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
int ConnectionSite)
      {
          // The target receives the Shape's inner object, not the wrapper. A null ConnectedShape
          // throws NullReferenceException here, before any call is made. For example,
          // BeginConnect(s, 3) sends the array {s.value, 3} in that order.
          Object[] args = new Object[] {ConnectedShape.value, ConnectionSite};

          try
          {
              // InvokeMember resolves the method by name at run time. A failed lookup is thrown by
              // InvokeMember itself and is not caught below.
              value.GetType().InvokeMember("BeginConnect", BindingFlags.InvokeMethod, null, value, args);
          }
          catch (TargetInvocationException ex)
          {
              // Exceptions raised inside the target arrive wrapped in TargetInvocationException.
              // Rethrowing the inner one gives callers the target's own exception type.
              throw ex.InnerException;
          }
      }

      public void BeginDisconnect()
      {
          try
          {
              // A null argument array invokes the member with no arguments.
              value.GetType().InvokeMember("BeginDisconnect", BindingFlags.InvokeMethod, null, value,  null);
          }
          catch (TargetInvocationException ex)
          {
              throw ex.InnerException;
          }
      }

      public void EndConnect([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
Shape ConnectedShape, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
int ConnectionSite)
      {
          // Same layout as BeginConnect: the unwrapped shape first, then the site number.
          Object[] args = new Object[] {ConnectedShape.value, ConnectionSite};

          try
          {
              value.GetType().InvokeMember("EndConnect", BindingFlags.InvokeMethod, null, value, args);
          }
          catch (TargetInvocationException ex)
          {
              throw ex.InnerException;
          }
      }

      public void EndDisconnect()
      {
          try
          {
              value.GetType().InvokeMember("EndDisconnect", BindingFlags.InvokeMethod, null, value,  null);
          }
          catch (TargetInvocationException ex)
          {
              throw ex.InnerException;
          }
      }

      public object Application
      {
          get
          {
              try
              {
                  // The result is passed through untyped and is not wrapped; a null result comes
                  // back as null.
                  object retVal = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value,  null);
                  if (retVal != null)
                      return retVal;
                  return null;
              }
              catch (TargetInvocationException ex)
              {
                  throw ex.InnerException;
              }
          }
      }

      public int Creator
      {
          get
          {
              try
              {
                  // The unboxing cast requires a boxed int exactly. Any other boxed type throws
                  // InvalidCastException, which the catch below does not handle.
                  return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value,  null);
              }
              catch (TargetInvocationException ex)
              {
                  throw ex.InnerException;
              }
          }
      }

      public object Parent
      {
          get
          {
              try
              {
                  object retVal = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value,  null);
                  if (retVal != null)
                      return retVal;
                  return null;
              }
              catch (TargetInvocationException ex)
              {
                  throw ex.InnerException;
              }
          }
      }

    public Microsoft.Office.Core.MsoTriState BeginConnected
    {
        get
        {
            try
            {
                // Unboxing to the enum succeeds only when the boxed value is that enum or its
                // underlying integer type; any other type throws InvalidCastException.
                return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("BeginConnected", BindingFlags.GetProperty, null, value,  null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Shape BeginConnectedShape
    {
        get
        {
            try
            {
                // Unlike Application and Parent, a non-null result is wrapped in a new Shape on
                // each read, so two reads give two distinct wrapper instances. A null result stays
                // null.
                Object retVal = value.GetType().InvokeMember("BeginConnectedShape", BindingFlags.GetProperty, null, value,  null);
                if (retVal != null)
                    return new Shape(retVal);
                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public int BeginConnectionSite
    {
        get
        {
            try
            {
                // Same unboxing rule as Creator: the target must return a boxed int.
                return (int)value.GetType().InvokeMember("BeginConnectionSite", BindingFlags.GetProperty, null, value,  null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoTriState EndConnected
    {
        get
        {
            try
            {
                return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("EndConnected", BindingFlags.GetProperty, null, value,  null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Shape EndConnectedShape
    {
        get
        {
            try
            {
                // Wrapped the same way as BeginConnectedShape: a new Shape for a non-null result,
                // otherwise null.
                Object retVal = value.GetType().InvokeMember("EndConnectedShape", BindingFlags.GetProperty, null, value,  null);
                if (retVal != null)
                    return new Shape(retVal);
                return null;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public int EndConnectionSite
    {
        get
        {
            try
            {
                return (int)value.GetType().InvokeMember("EndConnectionSite", BindingFlags.GetProperty, null, value,  null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

    public Microsoft.Office.Core.MsoConnectorType Type
    {
        get
        {
            try
            {
                // The boxed result must be MsoConnectorType or its underlying integer type for the
                // cast to succeed.
                return (Microsoft.Office.Core.MsoConnectorType)value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, value,  null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
        set
        {
            try
            {
                // In this setter the bare name value is the incoming enum and this.value is the
                // wrapped field, so the this. qualifier keeps the two apart. The enum is boxed
                // into a one-element array as is.
                this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new Object[] {value });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }

  }
}
