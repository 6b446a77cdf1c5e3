/*
 * Wraps an untyped object and forwards each method and property to the member of the same name on
 * it. The member is found at run time through Type.InvokeMember, so this code needs no
 * compile-time reference to the wrapped object's type. Results of a known kind come back in a new
 * wrapper on every read: DataLabel, ChartBorder, Interior, ChartFillFormat, ChartFont, ChartFormat
 * or Application. Scalars are unboxed to bool, int, string or an enum, and the rest are returned
 * as plain object. Each call catches TargetInvocationException and rethrows its inner exception,
 * so callers see what the wrapped member threw.
 */
using System;
using System.Runtime.InteropServices;


namespace TorvoTor.PerfectIt.Interop.PowerPoint {
    /// <summary>
    /// Holds nothing but the wrapped object and caches no results, so every property read goes back
    /// to that object and reflects its state at that moment.
    /// </summary>
    public class DataLabels {
		/// <summary>
		/// The object every member forwards to. It is internal and not readonly, so code in the
		/// same assembly can read or replace it, and each call uses whatever it holds when the call
		/// runs.
		/// </summary>
		internal object value;
		/// <summary>
		/// The argument is not checked here. Every member begins with value.GetType(), so a null
		/// value makes any later call throw NullReferenceException.
		/// </summary>
		public DataLabels(object value)
		{
			this.value = value;
		}
		/// <summary>
		/// Returns the wrapped object itself, unwrapped. Because of the Obsolete attribute, every
		/// use of this property produces a compiler warning carrying this message.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }
		/// <summary>
		/// Invokes the wrapped object's Select with no arguments and returns whatever it gives
		/// back, untyped, with a null result coming back as null.
		/// </summary>
		public object Select() 
		{
			try 
			{
				// nameof(Select) becomes the string "Select" at compile time, so renaming this
				// wrapper method would also change the member name sent to the wrapped object.
				var result = value.GetType().InvokeMember(nameof(Select),System.Reflection.BindingFlags.InvokeMethod,null,value,null);
                                if (result != null)
                                   return result;

                                return null;
			}
			catch (System.Reflection.TargetInvocationException ex) 
			{
				// TargetInvocationException wraps whatever the invoked member threw, and
				// rethrowing InnerException lets callers catch that exception's own type.
				// Exceptions raised by the lookup itself are not caught here and pass through
				// unchanged.
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Same forwarding as Select, sent to Delete, and the result is returned untyped.
		/// </summary>
		public object Delete() 
		{
			try 
			{
				var result = value.GetType().InvokeMember(nameof(Delete),System.Reflection.BindingFlags.InvokeMethod,null,value,null);
                                if (result != null)
                                   return result;

                                return null;
			}
			catch (System.Reflection.TargetInvocationException ex) 
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Forwards Index as the only argument to the wrapped object's Item and wraps a non-null
		/// result in a new DataLabel. Index may be of any type and is passed on unchanged, so its
		/// meaning is left to the wrapped object.
		/// </summary>
		public DataLabel Item([In,MarshalAs(UnmanagedType.Struct)] object Index) 
		{
			// InvokeMember takes its arguments as an object array. A null Index still fills the
			// one slot, so the call is made with one null argument rather than none.
			Object[] N3 = new Object[ 1 ];
			N3[0] = Index;


			try 
			{
				var result = value.GetType().InvokeMember(nameof(Item),System.Reflection.BindingFlags.InvokeMethod,null,value, N3);
                                // A null result yields null rather than a DataLabel wrapping null,
                                // so callers must check the return value before using it.
                                if (result != null)
                                    return new DataLabel(result);

                                return null;
			}
			catch (System.Reflection.TargetInvocationException ex) 
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Differs from Item only in the member name sent, which comes from nameof(_Default), and
		/// it has the same single-argument array and the same null handling.
		/// </summary>
		public DataLabel _Default([In,MarshalAs(UnmanagedType.Struct)] object Index) 
		{
			Object[] N3 = new Object[ 1 ];
			N3[0] = Index;


			try 
			{
				var result = value.GetType().InvokeMember(nameof(_Default),System.Reflection.BindingFlags.InvokeMethod,null,value, N3);
                   if (result != null)
                           return new DataLabel(result);

                                return null;
			}
			catch (System.Reflection.TargetInvocationException ex) 
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Forwards Index to Propagate and discards any return value. Failures show up only as the
		/// rethrown inner exception.
		/// </summary>
		public void Propagate([In,MarshalAs(UnmanagedType.Struct)] object Index) 
		{
			Object[] N3 = new Object[ 1 ];
			N3[0] = Index;


			try 
			{

				value.GetType().InvokeMember(nameof(Propagate),System.Reflection.BindingFlags.InvokeMethod,null,value, N3);

			}
			catch (System.Reflection.TargetInvocationException ex) 
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Returned as a raw object, not wrapped, so the caller must know the parent's type and
		/// cast to it.
		/// </summary>
		public object Parent 
		{ 
			get 
			{
				try 
				{
					// Properties are read with BindingFlags.GetProperty and the name given as a
					// string literal, so unlike the nameof calls above, these names do not follow
					// a rename.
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
		/// A non-null result is cast to string, any other type throws InvalidCastException, and
		/// null is passed through as null.
		/// </summary>
		public string Name 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Name",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                if (result != null)
                                    return ((String)result);
  
                                return null;
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Each read builds a new ChartBorder around the returned object, so two reads give
		/// wrappers that are not reference-equal even when they wrap the same object. A null result
		/// gives null.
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
		/// Wrapped in a new Interior on each read, and a null result passes through as null.
		/// </summary>
		public Interior Interior 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Interior",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                if (result != null)
                                    return new Interior(result);
  
                                return null;
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Wrapped in a new ChartFillFormat on each read, with null passed through.
		/// </summary>
		public ChartFillFormat Fill 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Fill",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                if (result != null)
                                    return new ChartFillFormat(result);
  
                                return null;
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Wrapped in a new ChartFont on each read, with null passed through.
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
		/// Read and written as object, so any value reaches the wrapped object without a type check
		/// here, and the caller decides the type.
		/// </summary>
		public object HorizontalAlignment 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("HorizontalAlignment",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					// Inside a setter the bare name value means the incoming value, so this.value
					// is needed to reach the wrapped object. The new value goes in as the single
					// argument of a SetProperty call.
					this.value.GetType().InvokeMember("HorizontalAlignment",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Untyped like HorizontalAlignment, with the value forwarded as is in both directions.
		/// </summary>
		public object Orientation 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Orientation",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					this.value.GetType().InvokeMember("Orientation",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// The getter unboxes straight to bool, so a null result throws NullReferenceException and
		/// a result of any other type throws InvalidCastException instead of giving false.
		/// </summary>
		public bool Shadow 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Shadow",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					// The bool is boxed into a one-element argument array before it is forwarded.
					this.value.GetType().InvokeMember("Shadow",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Untyped in both directions, like HorizontalAlignment.
		/// </summary>
		public object VerticalAlignment 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("VerticalAlignment",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					this.value.GetType().InvokeMember("VerticalAlignment",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Unboxing to Int32 needs a boxed int exactly. A boxed short or double from the wrapped
		/// object would throw InvalidCastException rather than convert, and null throws
		/// NullReferenceException.
		/// </summary>
		public int ReadingOrder 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("ReadingOrder",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                return ((Int32)result);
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
					this.value.GetType().InvokeMember("ReadingOrder",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Untyped, with no conversion in the getter or the setter.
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
		/// Same strict bool unboxing as Shadow, and the setter forwards the bool unchanged.
		/// </summary>
		public bool AutoText 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("AutoText",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					this.value.GetType().InvokeMember("AutoText",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Uses the same string cast as Name. The setter forwards a null string as a null argument.
		/// </summary>
		public string NumberFormat 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("NumberFormat",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                if (result != null)
                                    return ((String)result);
  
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
					this.value.GetType().InvokeMember("NumberFormat",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Strict bool unboxing as in Shadow.
		/// </summary>
		public bool NumberFormatLinked 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("NumberFormatLinked",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					this.value.GetType().InvokeMember("NumberFormatLinked",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Unlike NumberFormat this property is untyped, so no string cast is applied in either
		/// direction.
		/// </summary>
		public object NumberFormatLocal 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("NumberFormatLocal",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					this.value.GetType().InvokeMember("NumberFormatLocal",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Strict bool getter and plain bool setter, as in Shadow.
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
					this.value.GetType().InvokeMember("ShowLegendKey",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Untyped, forwarded unchanged in both directions.
		/// </summary>
		public object Type 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Type",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					this.value.GetType().InvokeMember("Type",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Converted through Int32 both ways: the getter unboxes the result as an int and casts it
		/// to XlDataLabelPosition. For example, an int 3 read back becomes the enum value whose
		/// underlying number is 3, even if no named member has that value.
		/// </summary>
		public XlDataLabelPosition Position 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Position",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                return ((XlDataLabelPosition )(Int32)result);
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
					// Casting to Int32 before boxing means the wrapped object receives a boxed int
					// rather than a boxed XlDataLabelPosition.
					this.value.GetType().InvokeMember("Position",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { (Int32)value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Strict bool unboxing as in Shadow, so a null or non-bool result throws.
		/// </summary>
		public bool ShowSeriesName 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("ShowSeriesName",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					this.value.GetType().InvokeMember("ShowSeriesName",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Same bool handling as ShowSeriesName.
		/// </summary>
		public bool ShowCategoryName 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("ShowCategoryName",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					this.value.GetType().InvokeMember("ShowCategoryName",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Same bool handling as ShowSeriesName.
		/// </summary>
		public bool ShowValue 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("ShowValue",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					this.value.GetType().InvokeMember("ShowValue",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Same bool handling as ShowSeriesName.
		/// </summary>
		public bool ShowPercentage 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("ShowPercentage",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					this.value.GetType().InvokeMember("ShowPercentage",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Same bool handling as ShowSeriesName.
		/// </summary>
		public bool ShowBubbleSize 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("ShowBubbleSize",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					this.value.GetType().InvokeMember("ShowBubbleSize",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Untyped, so whatever the wrapped object holds or accepts passes through with no
		/// conversion.
		/// </summary>
		public object Separator 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Separator",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					this.value.GetType().InvokeMember("Separator",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// Read-only, with strict Int32 unboxing, so a null or non-int result throws instead of
		/// giving 0.
		/// </summary>
		public int Count 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("Count",System.Reflection.BindingFlags.GetProperty,null,value,null);
                                return ((Int32)result);
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}


		/// <summary>
		/// A new ChartFormat is built on each read, and a null result gives null.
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
		/// Read-only, with the same strict Int32 unboxing as Count.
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
		/// A new Application wrapper is built on each read, and a null result gives null.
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


		/// <summary>
		/// Strict bool unboxing as in Shadow, with the setter forwarding the bool unchanged.
		/// </summary>
		public bool ShowRange 
		{ 
			get 
			{
				try 
				{
					var result = value.GetType().InvokeMember("ShowRange",System.Reflection.BindingFlags.GetProperty,null,value,null);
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
					this.value.GetType().InvokeMember("ShowRange",System.Reflection.BindingFlags.SetProperty,null,this.value,new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex) 
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
