/*
 * Wraps a chart data-table object held as a plain object and forwards each member to it by name
 * through Type.InvokeMember, following the same late-bound pattern as ChartTitle. Select and
 * Delete discard the target's return value, and the border switches and ShowLegendKey unbox their
 * result to bool. Border, font and format reads wrap non-null results in ChartBorder, ChartFont
 * and ChartFormat, while parent and application are handed back raw. Nothing is cached, so each
 * read or write reaches the target when it is made, and exceptions thrown inside the target are
 * unwrapped from TargetInvocationException before they reach the caller.
 */
using System;
using System.Reflection;



namespace TorvoTor.PerfectIt.Interop.Word
{
    public class DataTable
    {
		/// <summary>
		/// Held target object that every forwarding member invokes on; it is internal and so also
		/// readable within this assembly. In setters, this.value is the target and the bare value
		/// is the incoming property value.
		/// </summary>
		internal object value;
		/// <summary>
		/// No null check is made. A null argument makes every forwarding member throw
		/// NullReferenceException at this.value.GetType().
		/// </summary>
		public DataTable(object value)
		{
		    this.value = value;
		}
		
        /// <summary>
        /// Exposes the raw target for members not wrapped here; using it triggers an Obsolete
        /// compiler warning.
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
        /// Selects the data table
        /// </summary>
        public void Select()
        {
            try
            {
                // Unlike ChartTitle.Select, the target's return value is discarded, so callers get
                // nothing back.
                this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrowing the inner exception lets callers catch the target's own exception
                // rather than the reflection wrapper. Failures in the lookup itself are not caught
                // here.
                throw ex.InnerException;
            }
		}




        /// <summary>
        /// Deletes the data table
        /// </summary>
        public void Delete()
        {
            try
            {
                // Also discards the target's result. After deletion, further calls on this wrapper
                // still go to the same held object, and what happens then is up to the target.
                this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
		}





        /// <summary>
        /// Whether to display the legend key for the data table
        /// </summary>
        public bool ShowLegendKey
        {
            get
            {
                try
                {
                     // The result must be a boxed bool exactly; a boxed number throws
                     // InvalidCastException and a null result throws NullReferenceException, both
                     // raised here rather than unwrapped.
                     return (bool)this.value.GetType().InvokeMember("ShowLegendKey", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    // The bool is boxed and sent as the single element of the argument array.
                    this.value.GetType().InvokeMember("ShowLegendKey", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Whether the data table has horizontal borders
        /// </summary>
        public bool HasBorderHorizontal
        {
            get
            {
                try
                {
                     // Same exact-bool unboxing as ShowLegendKey.
                     return (bool)this.value.GetType().InvokeMember("HasBorderHorizontal", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    // The boxed bool is forwarded without any check.
                    this.value.GetType().InvokeMember("HasBorderHorizontal", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Determines whether the data table has vertical borders
        /// </summary>
        public bool HasBorderVertical
        {
            get
            {
                try
                {
                     // Same exact-bool unboxing as ShowLegendKey.
                     return (bool)this.value.GetType().InvokeMember("HasBorderVertical", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("HasBorderVertical", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Determines whether the data table has an outline border
        /// </summary>
        public bool HasBorderOutline
        {
            get
            {
                try
                {
                     // Same exact-bool unboxing. This switch and the horizontal and vertical ones
                     // are independent calls, so setting all three means three round trips to the
                     // target.
                     return (bool)this.value.GetType().InvokeMember("HasBorderOutline", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("HasBorderOutline", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Returns a ChartBorder object that represents the border of the data table
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.ChartBorder Border
        {
            get
            {
                try
                {
                    // A new ChartBorder wrapper is built on each non-null read, so repeated reads
                    // yield distinct instances.
                    object returnItem = this.value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new TorvoTor.PerfectIt.Interop.Word.ChartBorder(returnItem);
                    }
                    else
                    {
                        // Null is returned rather than wrapped, so callers never hold a wrapper
                        // around a null target.
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }





        /// <summary>
        /// A `ChartFont` object represents the font for the data table
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.ChartFont Font
        {
            get
            {
                try
                {
                    // Same wrap-if-non-null pattern, yielding a fresh ChartFont wrapper each time.
                    object returnItem = this.value.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new TorvoTor.PerfectIt.Interop.Word.ChartFont(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }





        /// <summary>
        /// Returns the parent for the data table
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Returned raw, with no wrapper, so callers must cast it or call it by name.
                    object returnItem= this.value.GetType().InvokeMember("Parent", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }





        /// <summary>
        /// Determines whether the font size of the data table text automatically scales
        /// </summary>
        public object AutoScaleFont
        {
            get
            {
                try
                {
                    // Kept as object, so the target's value, null included, is passed back without
                    // conversion.
                    object returnItem= this.value.GetType().InvokeMember("AutoScaleFont", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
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
                    // The untyped value is forwarded unchanged; its type must be one the target
                    // accepts.
                    this.value.GetType().InvokeMember("AutoScaleFont", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Gets the Format property
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.ChartFormat Format
        {
            get
            {
                try
                {
                    // Same wrap-if-non-null pattern, yielding a fresh ChartFormat wrapper each
                    // time.
                    object returnItem = this.value.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new TorvoTor.PerfectIt.Interop.Word.ChartFormat(returnItem);
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }





        /// <summary>
        /// Gets the Application property
        /// </summary>
        public object Application
        {
            get
            {
                try
                {
                    // Returned raw like Parent.
                    object returnItem= this.value.GetType().InvokeMember("Application", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return returnItem;
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
            }
        }





        /// <summary>
        /// Gets the Creator property
        /// </summary>
        public int Creator
        {
            get
            {
                try
                {
                     // Read-only. The result must unbox as an int, so a boxed int or an int-based
                     // enum works and any other type throws InvalidCastException.
                     return (int)this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





	}

}
