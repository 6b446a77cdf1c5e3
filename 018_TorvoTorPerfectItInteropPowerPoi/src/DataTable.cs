/*
 * Wraps an untyped object and forwards each method and property to the same-named member on it
 * through Type.InvokeMember, in the same way as the DataLabels wrapper. Select and Delete discard
 * any return value, and bool and int properties are unboxed strictly, so null or mistyped results
 * throw. Border, Font and Format come back in new wrapper instances on each read, while Parent and
 * AutoScaleFont stay untyped. Every call unwraps TargetInvocationException so the wrapped member's
 * own exception reaches the caller.
 */
using System;


namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    /// <summary>
    /// Keeps no state beyond the wrapped object, so each read goes to that object afresh.
    /// </summary>
    public class DataTable {
		/// <summary>
		/// The forwarding target. It is internal and not readonly, so same-assembly code can read
		/// or swap it, and later calls use the new object.
		/// </summary>
		internal object value;
		/// <summary>
		/// Not checked for null here. Every member starts with value.GetType(), so a null value
		/// makes each later call throw NullReferenceException.
		/// </summary>
		public DataTable(object value)
		{
			this.value = value;
		}
		/// <summary>
		/// Returns the wrapped object itself. Each use raises a compiler warning because of the
		/// Obsolete attribute.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
		/// <summary>
		/// Unlike DataLabels.Select this returns nothing, so whatever the wrapped Select returns is
		/// dropped.
		/// </summary>
		public void Select() 
		{
			try 
			{

				// The name sent comes from nameof(Select), so renaming this method changes the
				// member invoked.
				value.GetType().InvokeMember(nameof(Select),System.Reflection.BindingFlags.InvokeMethod,null,value,null);

			}
			catch (System.Reflection.TargetInvocationException ex) 
			{
				// Rethrows what the wrapped member threw. Exceptions from the reflection lookup
				// itself are not caught and pass through as they are.
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Forwards to Delete with no arguments and drops any result, as Select does.
		/// </summary>
		public void Delete() 
		{
			try 
			{

				value.GetType().InvokeMember(nameof(Delete),System.Reflection.BindingFlags.InvokeMethod,null,value,null);

			}
			catch (System.Reflection.TargetInvocationException ex) 
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// The getter unboxes straight to bool: null throws NullReferenceException and any other
		/// type throws InvalidCastException.
		/// </summary>
		public bool ShowLegendKey 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("ShowLegendKey",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                return ((Boolean)result);
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}

			set
			{
				try 
				{
					// this.value names the wrapped object because the bare value is the setter's
					// incoming bool.
					this.value.GetType().InvokeMember("ShowLegendKey",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Same strict bool unboxing as ShowLegendKey.
		/// </summary>
		public bool HasBorderHorizontal 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("HasBorderHorizontal",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                return ((Boolean)result);
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}

			set
			{
				try 
				{
					this.value.GetType().InvokeMember("HasBorderHorizontal",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Same strict bool unboxing as ShowLegendKey.
		/// </summary>
		public bool HasBorderVertical 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("HasBorderVertical",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                return ((Boolean)result);
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}

			set
			{
				try 
				{
					this.value.GetType().InvokeMember("HasBorderVertical",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Same strict bool unboxing as ShowLegendKey.
		/// </summary>
		public bool HasBorderOutline 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("HasBorderOutline",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                return ((Boolean)result);
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}

			set
			{
				try 
				{
					this.value.GetType().InvokeMember("HasBorderOutline",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Each read wraps the result in a new ChartBorder, so two reads are not reference-equal,
		/// and null gives null.
		/// </summary>
		public ChartBorder Border 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Border",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                if (result != null)
                                    return new ChartBorder(result);
  
                                return null;
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// A new ChartFont is built per read, with null passed through.
		/// </summary>
		public ChartFont Font 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Font",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                if (result != null)
                                    return new ChartFont(result);
  
                                return null;
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Returned raw and untyped, and the caller must cast it.
		/// </summary>
		public object Parent 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Parent",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                if (result != null)
                                    return result;

                                return null;
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Untyped in both directions, with no conversion applied.
		/// </summary>
		public object AutoScaleFont 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("AutoScaleFont",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                if (result != null)
                                    return result;

                                return null;
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}

			set
			{
				try 
				{
					this.value.GetType().InvokeMember("AutoScaleFont",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// A new ChartFormat is built per read, with null passed through.
		/// </summary>
		public ChartFormat Format 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Format",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                if (result != null)
                                    return new ChartFormat(result);
  
                                return null;
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Strict Int32 unboxing, so null or a non-int result throws rather than giving 0.
		/// </summary>
		public int Creator 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Creator",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                return ((Int32)result);
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// A new Application wrapper is built per read, with null passed through.
		/// </summary>
		public Application Application 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Application",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                if (result != null)
                                    return new Application(result);
  
                                return null;
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}

    }
}
