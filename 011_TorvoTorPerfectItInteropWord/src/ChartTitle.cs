/*
 * Wraps a chart-title object held as a plain object and exposes its members as typed C# properties
 * and methods. Apart from the constructor and VSTOObject, each member looks up a member of the
 * same name on the held object at run time through Type.InvokeMember. Reads that yield further
 * chart parts (font, interior, fill, border, format) wrap a non-null result in the matching
 * wrapper class of this namespace. Plain values are cast or unboxed to the declared type, and
 * loosely typed ones come back as object. Only the held object is kept and nothing is cached, so
 * members can be called in any order and each call reaches the target when it is made.
 */
using System;
using System.Reflection;



namespace TorvoTor.PerfectIt.Interop.Word
{
    public class ChartTitle
    {
		/// <summary>
		/// Held target object; each forwarding member reads its runtime type and invokes on it.
		/// Being internal, it can also be read by other types in this assembly. Inside setters the
		/// bare name value means the incoming property value, so the field must always be written
		/// as this.value there.
		/// </summary>
		internal object value;
		/// <summary>
		/// Stores the argument without checking it. A null argument is accepted here, but every
		/// forwarding member then throws NullReferenceException at this.value.GetType() on first
		/// use.
		/// </summary>
		public ChartTitle(object value)
		{
		    this.value = value;
		}
		
        /// <summary>
        /// Hands out the raw held object so callers can reach members this wrapper does not expose.
        /// The Obsolete attribute makes the compiler warn at every place that uses it.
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
        /// Delete the object.
        /// </summary>
        public object Delete()
        {
            try
            {
                // Invokes the target's Delete with no arguments and passes back whatever it
                // returns, which may be null. The member name is resolved only at run time, so a
                // target without Delete fails on this call rather than at compile time.
                object returnItem= this.value.GetType().InvokeMember("Delete", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
                // Both branches give the same result; a null from the target simply comes back as
                // null.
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
                // Only TargetInvocationException is caught. It wraps an exception thrown inside
                // the invoked member, and rethrowing the inner exception lets callers catch the
                // target's own exception type. Exceptions raised by the lookup itself, such as a
                // missing member, pass through unchanged.
                throw ex.InnerException;
            }
		}





        /// <summary>
        /// Selects the object.
        /// </summary>
        public object Select()
        {
            try
            {
                // Same late-bound call as Delete; the target's return value is passed through
                // without conversion.
                object returnItem= this.value.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, this.value, null);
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





        /// <summary>
        /// Text of the chart title.
        /// </summary>
        public string Caption
        {
            get
            {
                try
                {
                    // Reads Caption by name with no arguments, so only a parameterless property is
                    // reached.
                    object returnItem = this.value.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        // A reference cast: a non-null result that is not a string throws
                        // InvalidCastException here. That exception arises in this method rather
                        // than in the target, so the catch below does not touch it.
                        return (string)returnItem;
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
                    // Sends the new caption, null included, as the single element of the argument
                    // array for the property set.
                    this.value.GetType().InvokeMember("Caption", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Get the font for the chart title.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.ChartFont Font
        {
            get
            {
                try
                {
                    // Returns a wrapped font only when the target gives back a non-null object.
                    object returnItem = this.value.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        // A new ChartFont wrapper is built on every read, so two reads give two
                        // distinct wrapper instances. Compare wrapped parts by what they hold, not
                        // by reference.
                        return new TorvoTor.PerfectIt.Interop.Word.ChartFont(returnItem);
                    }
                    else
                    {
                        // Returning null instead of wrapping null spares callers a wrapper whose
                        // members would all fail at this.value.GetType().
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
        /// Specifies the horizontal alignment of the title.
        /// </summary>
        public object HorizontalAlignment
        {
            get
            {
                try
                {
                    // The alignment travels as an untyped object in both directions, with no
                    // conversion, so callers must pass and expect the value type the target uses.
                    object returnItem= this.value.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Position of the upper-left corner of the chart title, in points.
        /// </summary>
        public double Left
        {
            get
            {
                try
                {
                     // Unboxing needs the boxed result to be exactly a double. A boxed 12.5 reads
                     // as 12.5, but a boxed int 12 throws InvalidCastException and a null result
                     // throws NullReferenceException. Both are raised here, not in the target, so
                     // they are not unwrapped.
                     return (double)this.value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    // The double is boxed into the argument array. Whether the position is
                    // accepted is up to the target, and any rejection surfaces through the catch
                    // below.
                    this.value.GetType().InvokeMember("Left", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Specifies the orientation of the text.
        /// </summary>
        public object Orientation
        {
            get
            {
                try
                {
                    // Untyped like HorizontalAlignment; whatever the target returns, including
                    // null, is passed back as is.
                    object returnItem= this.value.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    // The incoming object is forwarded unchanged, so its runtime type must be one
                    // the target accepts.
                    this.value.GetType().InvokeMember("Orientation", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// True if the chart title has a shadow.
        /// </summary>
        public bool Shadow
        {
            get
            {
                try
                {
                     // The result must be a boxed bool exactly, following the same unboxing rule
                     // as Left; a boxed number throws InvalidCastException.
                     return (bool)this.value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("Shadow", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Returns or sets the title text.
        /// </summary>
        public string Text
        {
            get
            {
                try
                {
                    // Uses the same read pattern as Caption but sends a different member name;
                    // this wrapper does not tie Text and Caption together.
                    object returnItem = this.value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return (string)returnItem;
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
                    // A null string is forwarded as is; no substitution or trimming happens here.
                    this.value.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Position of the upper-left corner of the chart title, in points.
        /// </summary>
        public double Top
        {
            get
            {
                try
                {
                     // Unboxed like Left. Left and Top are separate calls, so moving the title on
                     // both axes takes two round trips to the target.
                     return (double)this.value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("Top", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Specifies the vertical alignment of the object.
        /// </summary>
        public object VerticalAlignment
        {
            get
            {
                try
                {
                    // Untyped like HorizontalAlignment, with no conversion in either direction.
                    object returnItem= this.value.GetType().InvokeMember("VerticalAlignment", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("VerticalAlignment", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// The reading order
        /// </summary>
        public int ReadingOrder
        {
            get
            {
                try
                {
                     // The result must unbox as an int: a boxed int works, and so does a boxed
                     // enum whose underlying type is int. Any other numeric type throws
                     // InvalidCastException.
                     return (int)this.value.GetType().InvokeMember("ReadingOrder", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    // The int is boxed and sent unchanged; this wrapper does not check the range.
                    this.value.GetType().InvokeMember("ReadingOrder", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Specifies whether to automatically scale the size of the font.
        /// </summary>
        public object AutoScaleFont
        {
            get
            {
                try
                {
                    // Declared as object rather than bool, so whatever the target returns,
                    // including null, is passed back without conversion.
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
                    // Forwards the untyped value unchanged; its type must be one the target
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
        /// Returns an Interior object that's the interior of the chart title
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.Interior Interior
        {
            get
            {
                try
                {
                    // Same wrap-if-non-null pattern as Font, yielding a fresh Interior wrapper on
                    // each read.
                    object returnItem = this.value.GetType().InvokeMember("Interior", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new TorvoTor.PerfectIt.Interop.Word.Interior(returnItem);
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
        /// Returns a `ChartFillFormat` object that represents the fill of the chart title.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.ChartFillFormat Fill
        {
            get
            {
                try
                {
                    // Same wrap-if-non-null pattern, yielding a fresh ChartFillFormat wrapper on
                    // each read.
                    object returnItem = this.value.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new TorvoTor.PerfectIt.Interop.Word.ChartFillFormat(returnItem);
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
        /// Returns a `ChartBorder` object that represents the border of the object. Use the properties and method of the `ChartBorder` object to manipulate the border of the object.
        /// </summary>
        public TorvoTor.PerfectIt.Interop.Word.ChartBorder Border
        {
            get
            {
                try
                {
                    // Same wrap-if-non-null pattern, yielding a fresh ChartBorder wrapper on each
                    // read.
                    object returnItem = this.value.GetType().InvokeMember("Border", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return new TorvoTor.PerfectIt.Interop.Word.ChartBorder(returnItem);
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
        /// Returns the name of the chart title.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    // Read-only: no setter is declared, so this class never sends a set for Name.
                    // Like Caption, a non-string result throws InvalidCastException.
                    object returnItem = this.value.GetType().InvokeMember("Name", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return (string)returnItem;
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
        /// Returns the parent for the chart title.
        /// </summary>
        public object Parent
        {
            get
            {
                try
                {
                    // Returned raw rather than wrapped, so callers get the target's own object and
                    // must cast it or call it by name themselves.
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
        /// Gets or sets the IncludeInLayout property
        /// </summary>
        public bool IncludeInLayout
        {
            get
            {
                try
                {
                     // The result must be a boxed bool exactly, as for Shadow.
                     return (bool)this.value.GetType().InvokeMember("IncludeInLayout", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    this.value.GetType().InvokeMember("IncludeInLayout", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Gets or sets the Position property
        /// </summary>
        public XlChartElementPosition Position
        {
            get
            {
                try
                {
                     // The result is unboxed as an int and then converted to
                     // XlChartElementPosition. That conversion does not check the value, so an
                     // integer that names no enum member still comes back as that number; a boxed
                     // 7 becomes (XlChartElementPosition)7.
                     return (XlChartElementPosition)(int)this.value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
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
                    // The enum is turned into a plain int before boxing, so the target receives a
                    // boxed integer rather than an instance of this library's enum type.
                    this.value.GetType().InvokeMember("Position", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{(int)value});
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
                    // Same wrap-if-non-null pattern, yielding a fresh ChartFormat wrapper on each
                    // read.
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
                    // Returned raw, as Parent is; no wrapper is built.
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
                     // Read-only. The result must unbox as an int under the same rule as
                     // ReadingOrder.
                     return (int)this.value.GetType().InvokeMember("Creator", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Gets the Height property
        /// </summary>
        public double Height
        {
            get
            {
                try
                {
                     // Read-only here, unlike Left and Top, since no setter is declared. The same
                     // exact-double unboxing rule as Left applies.
                     return (double)this.value.GetType().InvokeMember("Height", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Gets the Width property
        /// </summary>
        public double Width
        {
            get
            {
                try
                {
                     // Read-only with the same exact-double unboxing rule as Height.
                     return (double)this.value.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Returns or sets the formula for the chart title, in A1-style notation.
        /// </summary>
        public string Formula
        {
            get
            {
                try
                {
                    // The four formula properties differ only in the member name sent to the
                    // target. Each reads with a string cast and writes the string unchanged, so
                    // notation and localization are handled entirely by the target.
                    object returnItem = this.value.GetType().InvokeMember("Formula", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return (string)returnItem;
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
                    // The formula text is forwarded unchanged; a string the target rejects
                    // surfaces as the target's own exception through the catch below.
                    this.value.GetType().InvokeMember("Formula", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Returns or sets the formula for the chart title, in R1C1-style notation.
        /// </summary>
        public string FormulaR1C1
        {
            get
            {
                try
                {
                    // Same pattern as Formula with a different member name; no notation conversion
                    // happens in this wrapper.
                    object returnItem = this.value.GetType().InvokeMember("FormulaR1C1", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return (string)returnItem;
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
                    this.value.GetType().InvokeMember("FormulaR1C1", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Gets the FormulaLocal property
        /// </summary>
        public string FormulaLocal
        {
            get
            {
                try
                {
                    // Same string pattern as Formula, read by the member name FormulaLocal.
                    object returnItem = this.value.GetType().InvokeMember("FormulaLocal", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return (string)returnItem;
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
                    this.value.GetType().InvokeMember("FormulaLocal", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





        /// <summary>
        /// Gets the FormulaR1C1Local property
        /// </summary>
        public string FormulaR1C1Local
        {
            get
            {
                try
                {
                    // Same string pattern as Formula, read by the member name FormulaR1C1Local.
                    object returnItem = this.value.GetType().InvokeMember("FormulaR1C1Local", System.Reflection.BindingFlags.GetProperty, null, this.value, null);
                    if (returnItem != null)
                    {
                        return (string)returnItem;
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
                    // Forwards the string unchanged, just as the other formula setters do.
                    this.value.GetType().InvokeMember("FormulaR1C1Local", System.Reflection.BindingFlags.SetProperty, null, this.value, new object[]{value});
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }
			}
        }





	}

}
