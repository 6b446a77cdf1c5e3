/*
 * Exposes a table object's methods and properties through late binding, forwarding each call by
 * member name with Type.InvokeMember on the object held in value. Methods use InvokeMethod,
 * property reads use GetProperty and writes use SetProperty, each with its own argument array or
 * null when there are no arguments. Object results come back in a new Cell, Application, Columns,
 * Rows, TableStyle or TableBackground wrapper, or as null when the target returns null, while
 * Parent is handed back unwrapped. Booleans, strings and the direction enum are cast straight from
 * the returned object. Exceptions raised by the target are taken out of TargetInvocationException
 * and rethrown.
 */
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;

	/// <summary>
	/// Keeps no state beyond the wrapped object, so every property read goes back to the target and
	/// reflects its current value.
	/// </summary>
	public class Table
	{
		internal object value;
		
		/// <summary>
		/// Stores the object as given; a null here makes every member throw NullReferenceException
		/// at value.GetType().
		/// </summary>
		public Table(object  value) 
		{
			this.value = value;
		}

		/// <summary>
		/// Returns the wrapped object itself, not a new wrapper; each use is flagged as obsolete
		/// when the calling code is built.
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
		/// Row and Column are passed as given, without range checks, so which index base applies
		/// and what an out-of-range value does are left to the target.
		/// </summary>
		public Cell Cell( [In, MarshalAs(UnmanagedType.Struct)]  int Row, [In, MarshalAs(UnmanagedType.Struct)]  int Column) 
		{
					   object[] paramArray = new object[] { Row,Column }; 
           try { 
              object returnItem = value.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, value, paramArray);
              if (returnItem != null)
              { 
                 // A new Cell wrapper is built on every call, so wrappers from separate calls are
                 // never reference-equal, even for the same row and column.
                 return new Cell(returnItem);
              } 
              else
              { 
                 return null;
              } 
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void MergeBorders() 
		{
					   // A null argument array makes InvokeMember call the member with no
					   // arguments.
					   object[] paramArray = null; 
           try { 
              value.GetType().InvokeMember("MergeBorders", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void ScaleProportionally( [In, MarshalAs(UnmanagedType.Struct)]  float scale) 
		{
					   // scale is boxed as a float and passed on without any range check.
					   object[] paramArray = new object[] { scale }; 
           try { 
              value.GetType().InvokeMember("ScaleProportionally", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public void ApplyStyle( [In, MarshalAs(UnmanagedType.Struct)]  string StyleID = "", [In, MarshalAs(UnmanagedType.Struct)]  bool SaveFormatting = false) 
		{
					   // Both defaults are always sent to the target, because the array has two
					   // slots even when the caller omits the arguments.
					   object[] paramArray = new object[] { StyleID,SaveFormatting }; 
           try { 
              value.GetType().InvokeMember("ApplyStyle", BindingFlags.InvokeMethod, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
		}
		public Application Application
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              // Read with GetProperty and no arguments; a null result gives null rather than an
              // Application wrapper around null.
              object returnItem = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, paramArray);
              if (returnItem != null)
              { 
                 return new Application(returnItem);
              } 
              else
              { 
                 return null;
              } 
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public object Parent
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              // Parent is returned raw, with no wrapper, because both branches yield returnItem
              // unchanged.
              object returnItem = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, paramArray);
              if (returnItem != null)
              { 
                 return returnItem;
              } 
              else
              { 
                 return null;
              } 
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public Columns Columns
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              object returnItem = value.GetType().InvokeMember("Columns", BindingFlags.GetProperty, null, value, paramArray);
              if (returnItem != null)
              { 
                 // As with Cell, each read builds a fresh Columns wrapper; the Rows getter below
                 // follows the same pattern.
                 return new Columns(returnItem);
              } 
              else
              { 
                 return null;
              } 
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public Rows Rows
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              object returnItem = value.GetType().InvokeMember("Rows", BindingFlags.GetProperty, null, value, paramArray);
              if (returnItem != null)
              { 
                 return new Rows(returnItem);
              } 
              else
              { 
                 return null;
              } 
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public PpDirection TableDirection
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              // The boxed result is unboxed to int before the cast to PpDirection, so the target
              // must return a boxed int; any other boxed type throws InvalidCastException.
              return (PpDirection)(int)value.GetType().InvokeMember("TableDirection", BindingFlags.GetProperty, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
			set 
			{
					   // Inside a setter, value is the assigned property value, so the enum is
					   // converted with (int)value and the wrapped object has to be reached as
					   // this.value.
					   object[] paramArray = new object[] { (int)value }; 
           try { 
              this.value.GetType().InvokeMember("TableDirection", BindingFlags.SetProperty, null, this.value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public bool FirstRow
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              // Unboxes straight to bool, so a null result throws NullReferenceException and a
              // non-bool result throws InvalidCastException, rather than either giving false.
              return (bool)value.GetType().InvokeMember("FirstRow", BindingFlags.GetProperty, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
			set 
			{
					   // The new bool is boxed into a one-slot array; this.value is the target
					   // here because value means the assigned value.
					   object[] paramArray = new object[] { value }; 
           try { 
              this.value.GetType().InvokeMember("FirstRow", BindingFlags.SetProperty, null, this.value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public bool LastRow
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              return (bool)value.GetType().InvokeMember("LastRow", BindingFlags.GetProperty, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
			set 
			{
					   object[] paramArray = new object[] { value }; 
           try { 
              this.value.GetType().InvokeMember("LastRow", BindingFlags.SetProperty, null, this.value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public bool FirstCol
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              return (bool)value.GetType().InvokeMember("FirstCol", BindingFlags.GetProperty, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
			set 
			{
					   object[] paramArray = new object[] { value }; 
           try { 
              this.value.GetType().InvokeMember("FirstCol", BindingFlags.SetProperty, null, this.value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public bool LastCol
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              return (bool)value.GetType().InvokeMember("LastCol", BindingFlags.GetProperty, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
			set 
			{
					   object[] paramArray = new object[] { value }; 
           try { 
              this.value.GetType().InvokeMember("LastCol", BindingFlags.SetProperty, null, this.value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public bool HorizBanding
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              return (bool)value.GetType().InvokeMember("HorizBanding", BindingFlags.GetProperty, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
			set 
			{
					   object[] paramArray = new object[] { value }; 
           try { 
              this.value.GetType().InvokeMember("HorizBanding", BindingFlags.SetProperty, null, this.value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public bool VertBanding
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              return (bool)value.GetType().InvokeMember("VertBanding", BindingFlags.GetProperty, null, value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
			set 
			{
					   object[] paramArray = new object[] { value }; 
           try { 
              this.value.GetType().InvokeMember("VertBanding", BindingFlags.SetProperty, null, this.value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public TableStyle Style
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              // Each read builds a new TableStyle around the returned object, or returns null; the
              // Background getter below does the same with TableBackground.
              object returnItem = value.GetType().InvokeMember("Style", BindingFlags.GetProperty, null, value, paramArray);
              if (returnItem != null)
              { 
                 return new TableStyle(returnItem);
              } 
              else
              { 
                 return null;
              } 
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public TableBackground Background
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              object returnItem = value.GetType().InvokeMember("Background", BindingFlags.GetProperty, null, value, paramArray);
              if (returnItem != null)
              { 
                 return new TableBackground(returnItem);
              } 
              else
              { 
                 return null;
              } 
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public string AlternativeText
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              object returnItem = value.GetType().InvokeMember("AlternativeText", BindingFlags.GetProperty, null, value, paramArray);
              if (returnItem != null)
              { 
                 // A null result is passed on as null; a result that is not a string throws
                 // InvalidCastException at this cast.
                 return (string)returnItem;
              } 
              else
              { 
                 return null;
              } 
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
			set 
			{
					   // A null assigned here is placed in the array and sent to the target
					   // unchanged.
					   object[] paramArray = new object[] { value }; 
           try { 
              this.value.GetType().InvokeMember("AlternativeText", BindingFlags.SetProperty, null, this.value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
		public string Title
		{
			get 
			{
					   object[] paramArray = null; 
           try { 
              object returnItem = value.GetType().InvokeMember("Title", BindingFlags.GetProperty, null, value, paramArray);
              if (returnItem != null)
              { 
                 return (string)returnItem;
              } 
              else
              { 
                 return null;
              } 
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
			set 
			{
					   // Written the same way as AlternativeText: the assigned string is boxed in
					   // a one-slot array and set on this.value.
					   object[] paramArray = new object[] { value }; 
           try { 
              this.value.GetType().InvokeMember("Title", BindingFlags.SetProperty, null, this.value, paramArray);
           } catch (System.Reflection.TargetInvocationException e) { 
              throw e.InnerException; 
           }
			}
		}
	}
}
