/*
 * Forwards application-level event calls to a wrapped object by late binding. EApplication holds
 * one object in value, and each public method unwraps its wrapper arguments through their value
 * fields. It packs them, with any plain values, into a new object array in declared order and
 * calls the same-named method on the wrapped object through Type.InvokeMember. Methods with a ref
 * bool Cancel read their array slot back after the call, so a change made by the target reaches
 * the caller. Exceptions the target throws are taken out of TargetInvocationException and
 * rethrown, and no state is kept between calls beyond the wrapped object.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using Microsoft.Office.Core;

	/// <summary>
	/// Holds nothing but the wrapped object, so two EApplication instances around the same object
	/// forward every call to that same target.
	/// </summary>
	public class EApplication
	{
		/// <summary>
		/// Every forwarded call goes to this object; it is internal, so other types in this
		/// assembly can unwrap an EApplication the same way these methods read Sel.value or
		/// Pres.value.
		/// </summary>
		internal object value;
		
		/// <summary>
		/// Stores the object as given, with no check; a null here only shows up later, as a
		/// NullReferenceException from value.GetType() on the first forwarded call.
		/// </summary>
		public EApplication(object  value) 
		{
			this.value = value;
		}

		/// <summary>
		/// Returns the wrapped object itself rather than a new wrapper; because of the Obsolete
		/// attribute, each use is flagged as obsolete when the calling code is built.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get 
			{
				return value;
			}
		}
		/// <summary>
		/// Unwrapping happens while the array is built, so a null Sel throws NullReferenceException
		/// on Sel.value before the target is reached; every method below behaves the same way with
		/// its wrapper arguments.
		/// </summary>
		public void WindowSelectionChange( [In, MarshalAs(UnmanagedType.Struct)]  Selection Sel) 
		{
					   object[] paramArray = new object[] { Sel.value }; 
           try { 
              // The member name is a string literal resolved at run time, so renaming this C#
              // method leaves the forwarded name unchanged, and a name the target lacks is only
              // found out when the call runs.
              value.GetType().InvokeMember("WindowSelectionChange", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              // Callers see the exception type the target raised instead of the reflection
              // wrapper; reflection errors that InvokeMember raises without wrapping them in
              // TargetInvocationException pass through this catch untouched.
              throw e.InnerException; 
           }
		}
		/// <summary>
		/// Cancel is passed inside the array, and the value the target sets there is read back
		/// after the call.
		/// </summary>
		public void WindowBeforeRightClick( [In, MarshalAs(UnmanagedType.Struct)]  Selection Sel, [In, Out, MarshalAs(UnmanagedType.Struct)]  ref bool Cancel) 
		{
					   // Cancel is boxed into slot 1, after the unwrapped selection; InvokeMember
					   // writes by-ref results into the array, not into the parameter.
					   object[] paramArray = new object[] { Sel.value,Cancel }; 
           try { 
              value.GetType().InvokeMember("WindowBeforeRightClick", BindingFlags.InvokeMethod, null, value, paramArray);
              // Only reached when the call returns normally, so if the target throws, Cancel keeps
              // the caller's value. Example: called with Cancel false, the target sets slot 1 to
              // true, and the caller sees Cancel true afterwards.
              Cancel = (bool)paramArray[1];
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		/// <summary>
		/// Same Cancel handling as WindowBeforeRightClick: slot 1 goes in with the caller's value
		/// and is copied back only after a normal return.
		/// </summary>
		public void WindowBeforeDoubleClick( [In, MarshalAs(UnmanagedType.Struct)]  Selection Sel, [In, Out, MarshalAs(UnmanagedType.Struct)]  ref bool Cancel) 
		{
					   object[] paramArray = new object[] { Sel.value,Cancel }; 
           try { 
              value.GetType().InvokeMember("WindowBeforeDoubleClick", BindingFlags.InvokeMethod, null, value, paramArray);
              Cancel = (bool)paramArray[1];
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void PresentationClose( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres) 
		{
					   object[] paramArray = new object[] { Pres.value }; 
           try { 
              value.GetType().InvokeMember("PresentationClose", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void PresentationSave( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres) 
		{
					   object[] paramArray = new object[] { Pres.value }; 
           try { 
              value.GetType().InvokeMember("PresentationSave", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void PresentationOpen( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres) 
		{
					   object[] paramArray = new object[] { Pres.value }; 
           try { 
              value.GetType().InvokeMember("PresentationOpen", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void NewPresentation( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres) 
		{
					   object[] paramArray = new object[] { Pres.value }; 
           try { 
              value.GetType().InvokeMember("NewPresentation", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void PresentationNewSlide( [In, MarshalAs(UnmanagedType.Struct)]  Slide Sld) 
		{
					   object[] paramArray = new object[] { Sld.value }; 
           try { 
              value.GetType().InvokeMember("PresentationNewSlide", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		/// <summary>
		/// Both wrappers are unwrapped in parameter order, so the target receives the presentation
		/// object first and the window object second; a null for either throws before the call.
		/// </summary>
		public void WindowActivate( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres, [In, MarshalAs(UnmanagedType.Struct)]  DocumentWindow Wn) 
		{
					   object[] paramArray = new object[] { Pres.value,Wn.value }; 
           try { 
              value.GetType().InvokeMember("WindowActivate", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void WindowDeactivate( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres, [In, MarshalAs(UnmanagedType.Struct)]  DocumentWindow Wn) 
		{
					   object[] paramArray = new object[] { Pres.value,Wn.value }; 
           try { 
              value.GetType().InvokeMember("WindowDeactivate", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void SlideShowBegin( [In, MarshalAs(UnmanagedType.Struct)]  SlideShowWindow Wn) 
		{
					   object[] paramArray = new object[] { Wn.value }; 
           try { 
              value.GetType().InvokeMember("SlideShowBegin", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void SlideShowNextBuild( [In, MarshalAs(UnmanagedType.Struct)]  SlideShowWindow Wn) 
		{
					   object[] paramArray = new object[] { Wn.value }; 
           try { 
              value.GetType().InvokeMember("SlideShowNextBuild", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void SlideShowNextSlide( [In, MarshalAs(UnmanagedType.Struct)]  SlideShowWindow Wn) 
		{
					   object[] paramArray = new object[] { Wn.value }; 
           try { 
              value.GetType().InvokeMember("SlideShowNextSlide", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void SlideShowEnd( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres) 
		{
					   object[] paramArray = new object[] { Pres.value }; 
           try { 
              value.GetType().InvokeMember("SlideShowEnd", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void PresentationPrint( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres) 
		{
					   object[] paramArray = new object[] { Pres.value }; 
           try { 
              value.GetType().InvokeMember("PresentationPrint", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		/// <summary>
		/// The target receives the object held by the SlideRange wrapper, not the wrapper itself.
		/// </summary>
		public void SlideSelectionChanged( [In, MarshalAs(UnmanagedType.Struct)]  SlideRange SldRange) 
		{
					   object[] paramArray = new object[] { SldRange.value }; 
           try { 
              value.GetType().InvokeMember("SlideSelectionChanged", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void ColorSchemeChanged( [In, MarshalAs(UnmanagedType.Struct)]  SlideRange SldRange) 
		{
					   object[] paramArray = new object[] { SldRange.value }; 
           try { 
              value.GetType().InvokeMember("ColorSchemeChanged", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		/// <summary>
		/// As with the other Cancel parameters, the value the target sets is read back after the call.
		/// </summary>
		public void PresentationBeforeSave( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres, [In, Out, MarshalAs(UnmanagedType.Struct)]  ref bool Cancel) 
		{
					   object[] paramArray = new object[] { Pres.value,Cancel }; 
           try { 
              value.GetType().InvokeMember("PresentationBeforeSave", BindingFlags.InvokeMethod, null, value, paramArray);
              Cancel = (bool)paramArray[1];
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void SlideShowNextClick( [In, MarshalAs(UnmanagedType.Struct)]  SlideShowWindow Wn, [In, MarshalAs(UnmanagedType.Struct)]  Effect nEffect) 
		{
					   object[] paramArray = new object[] { Wn.value,nEffect.value }; 
           try { 
              value.GetType().InvokeMember("SlideShowNextClick", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void AfterNewPresentation( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres) 
		{
					   object[] paramArray = new object[] { Pres.value }; 
           try { 
              value.GetType().InvokeMember("AfterNewPresentation", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void AfterPresentationOpen( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres) 
		{
					   object[] paramArray = new object[] { Pres.value }; 
           try { 
              value.GetType().InvokeMember("AfterPresentationOpen", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void PresentationSync( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres, [In, MarshalAs(UnmanagedType.Struct)]  MsoSyncEventType SyncEventType) 
		{
					   // SyncEventType goes into the array as a boxed enum of its own type, with
					   // no conversion to int.
					   object[] paramArray = new object[] { Pres.value,SyncEventType }; 
           try { 
              value.GetType().InvokeMember("PresentationSync", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void SlideShowOnNext( [In, MarshalAs(UnmanagedType.Struct)]  SlideShowWindow Wn) 
		{
					   object[] paramArray = new object[] { Wn.value }; 
           try { 
              value.GetType().InvokeMember("SlideShowOnNext", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void SlideShowOnPrevious( [In, MarshalAs(UnmanagedType.Struct)]  SlideShowWindow Wn) 
		{
					   object[] paramArray = new object[] { Wn.value }; 
           try { 
              value.GetType().InvokeMember("SlideShowOnPrevious", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		/// <summary>
		/// Cancel round-trips through slot 1 as in the other Before methods; if the target throws,
		/// the caller's Cancel is left as it was.
		/// </summary>
		public void PresentationBeforeClose( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres, [In, Out, MarshalAs(UnmanagedType.Struct)]  ref bool Cancel) 
		{
					   object[] paramArray = new object[] { Pres.value,Cancel }; 
           try { 
              value.GetType().InvokeMember("PresentationBeforeClose", BindingFlags.InvokeMethod, null, value, paramArray);
              Cancel = (bool)paramArray[1];
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void ProtectedViewWindowOpen( [In, MarshalAs(UnmanagedType.Struct)]  ProtectedViewWindow ProtViewWindow) 
		{
					   object[] paramArray = new object[] { ProtViewWindow.value }; 
           try { 
              value.GetType().InvokeMember("ProtectedViewWindowOpen", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		/// <summary>
		/// Cancel again occupies slot 1, after the unwrapped protected-view window, and is read
		/// back from there.
		/// </summary>
		public void ProtectedViewWindowBeforeEdit( [In, MarshalAs(UnmanagedType.Struct)]  ProtectedViewWindow ProtViewWindow, [In, Out, MarshalAs(UnmanagedType.Struct)]  ref bool Cancel) 
		{
					   object[] paramArray = new object[] { ProtViewWindow.value,Cancel }; 
           try { 
              value.GetType().InvokeMember("ProtectedViewWindowBeforeEdit", BindingFlags.InvokeMethod, null, value, paramArray);
              Cancel = (bool)paramArray[1];
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void ProtectedViewWindowBeforeClose( [In, MarshalAs(UnmanagedType.Struct)]  ProtectedViewWindow ProtViewWindow, [In, MarshalAs(UnmanagedType.Struct)]  PpProtectedViewCloseReason ProtectedViewCloseReason, [In, Out, MarshalAs(UnmanagedType.Struct)]  ref bool Cancel) 
		{
					   // The close reason is converted to its underlying int before boxing, and
					   // Cancel is the third entry. Example: the array starts as {window object,
					   // reason as int, false}; if the target sets slot 2 to true, Cancel comes
					   // back true.
					   object[] paramArray = new object[] { ProtViewWindow.value,(int)ProtectedViewCloseReason,Cancel }; 
           try { 
              value.GetType().InvokeMember("ProtectedViewWindowBeforeClose", BindingFlags.InvokeMethod, null, value, paramArray);
              // Read from index 2, not 1, because the close reason sits between the window and
              // Cancel.
              Cancel = (bool)paramArray[2];
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void ProtectedViewWindowActivate( [In, MarshalAs(UnmanagedType.Struct)]  ProtectedViewWindow ProtViewWindow) 
		{
					   object[] paramArray = new object[] { ProtViewWindow.value }; 
           try { 
              value.GetType().InvokeMember("ProtectedViewWindowActivate", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void ProtectedViewWindowDeactivate( [In, MarshalAs(UnmanagedType.Struct)]  ProtectedViewWindow ProtViewWindow) 
		{
					   object[] paramArray = new object[] { ProtViewWindow.value }; 
           try { 
              value.GetType().InvokeMember("ProtectedViewWindowDeactivate", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void PresentationCloseFinal( [In, MarshalAs(UnmanagedType.Struct)]  Presentation Pres) 
		{
					   object[] paramArray = new object[] { Pres.value }; 
           try { 
              value.GetType().InvokeMember("PresentationCloseFinal", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void AfterDragDropOnSlide(  [In, MarshalAs(UnmanagedType.Struct)]  Slide Sld , [In, MarshalAs(UnmanagedType.Struct)]  float X , [In, MarshalAs(UnmanagedType.Struct)]  float Y) 
		{
					   // X and Y are boxed floats placed after the unwrapped slide, for example
					   // {slide object, 120f, 45.5f}; they are passed on as given, with no range
					   // check.
					   object[] paramArray = new object[] { Sld.value,X,Y }; 
           try { 
              value.GetType().InvokeMember("AfterDragDropOnSlide", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void AfterShapeSizeChange( [In, MarshalAs(UnmanagedType.Struct)]  Shape shp) 
		{
					   object[] paramArray = new object[] { shp.value }; 
           try { 
              // Like every method in this class, it returns nothing and discards whatever object
              // InvokeMember gives back.
              value.GetType().InvokeMember("AfterShapeSizeChange", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
	}
}
