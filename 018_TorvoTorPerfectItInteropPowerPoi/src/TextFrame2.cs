/*
 * Wraps a text frame that is held as a plain object and exposes its layout settings, text and
 * sub-objects through late binding. Every getter and setter calls InvokeMember on the held object
 * with GetProperty or SetProperty and the property's own name, and DeleteText uses InvokeMethod.
 * Results are unboxed to float or to Office enum types, cast to Office interop interfaces for
 * TextRange, Column and Ruler, wrapped in ThreeDFormat, or returned raw for Application and
 * Parent. A TargetInvocationException is always replaced by its inner exception. Nothing is
 * cached, so each read fetches a fresh value from the host and each write goes straight to it.
 */
using System;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class TextFrame2
	{
		/// <summary>
		/// The host object; setters must reach it as this.value, because a bare value inside a
		/// setter means the incoming new value.
		/// </summary>
		internal object value;
		public TextFrame2(object value)
		{
			this.value = value;
		}
		/// <summary>
		/// Returns the same object that every other member dispatches to, without any wrapper.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject { get { return value; } }
		/// <summary>
		/// Takes no arguments; the null args array passed below means an empty argument list for
		/// InvokeMember.
		/// </summary>
		public void DeleteText()
		{
			try
			{
				value.GetType().InvokeMember("DeleteText", BindingFlags.InvokeMethod, null, value, null);
			}
			catch (System.Reflection.TargetInvocationException ex)
			{
				// Rethrowing the inner exception hands callers the host's exception type, so catch
				// blocks can target it directly.
				throw ex.InnerException;
			}
		}
		/// <summary>
		/// Returned as a raw object rather than an Application wrapper, unlike in Axes and
		/// FileConverter, so callers must wrap or cast it themselves.
		/// </summary>
		public object Application
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
					if (retVal != null)  return retVal;
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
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
					return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Also returned raw; no wrapper type is applied to the parent here.
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
					if (retVal != null)  return retVal;
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public float MarginBottom
		{
			get
			{
				try
				{
					// Unboxing to float needs a boxed Single; a boxed double from the host would
					// throw InvalidCastException rather than convert.
					return (float)value.GetType().InvokeMember("MarginBottom", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
			// Inside this setter, value is the float being assigned, and it is boxed into a
			// one-element argument array for SetProperty.
			set
			{
				try
				{
					// For example, setting MarginBottom = 7.2f sends new object[] { 7.2f }, and
					// nothing is cached here that would need updating.
					this.value.GetType().InvokeMember("MarginBottom", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public float MarginLeft
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("MarginLeft", BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("MarginLeft", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public float MarginRight
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("MarginRight", BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("MarginRight", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public float MarginTop
		{
			get
			{
				try
				{
					return (float)value.GetType().InvokeMember("MarginTop", BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("MarginTop", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public Microsoft.Office.Core.MsoTextOrientation Orientation
		{
			get
			{
				try
				{
					// Casting the boxed result to the enum works when the host returns a boxed int
					// or the same enum; an undefined number still converts without error.
					return (Microsoft.Office.Core.MsoTextOrientation)value.GetType().InvokeMember("Orientation", BindingFlags.GetProperty, null, value, null);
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
					// The setter passes the boxed enum itself, unlike Axes.Item, which converts
					// its enum arguments to int first.
					this.value.GetType().InvokeMember("Orientation", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public Microsoft.Office.Core.MsoHorizontalAnchor HorizontalAnchor
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoHorizontalAnchor)value.GetType().InvokeMember("HorizontalAnchor", BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("HorizontalAnchor", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public Microsoft.Office.Core.MsoVerticalAnchor VerticalAnchor
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoVerticalAnchor)value.GetType().InvokeMember("VerticalAnchor", BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("VerticalAnchor", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// PathFormat and WarpFormat follow the same cast-and-box pattern as Orientation.
		/// </summary>
		public Microsoft.Office.Core.MsoPathFormat PathFormat
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoPathFormat)value.GetType().InvokeMember("PathFormat", BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("PathFormat", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public Microsoft.Office.Core.MsoWarpFormat WarpFormat
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoWarpFormat)value.GetType().InvokeMember("WarpFormat", BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("WarpFormat", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public Microsoft.Office.Core.MsoPresetTextEffect WordArtFormat
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoPresetTextEffect)value.GetType().InvokeMember("WordArtFormat", BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("WordArtFormat", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// MsoTriState values are not true and false: msoTrue is -1 and msoFalse is 0, so test
		/// against the enum members rather than against 1.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState WordWrap
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("WordWrap", BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("WordWrap", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// AutoSize has its own enum, so it is read and written as MsoAutoSize, not as a tri-state.
		/// </summary>
		public Microsoft.Office.Core.MsoAutoSize AutoSize
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoAutoSize)value.GetType().InvokeMember("AutoSize", BindingFlags.GetProperty, null, value, null);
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
					this.value.GetType().InvokeMember("AutoSize", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.ThreeDFormat ThreeD
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("ThreeD", BindingFlags.GetProperty, null, value, null);
					// ThreeD is the only sub-object here wrapped in a class from this namespace; a
					// null result stays null, so no wrapper around null is built.
					if (retVal != null)  return new TorvoTor.PerfectIt.Interop.PowerPoint.ThreeDFormat(retVal);
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// Read-only here; there is no setter for HasText.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState HasText
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("HasText", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public Microsoft.Office.Core.TextRange2 TextRange
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("TextRange", BindingFlags.GetProperty, null, value, null);
					// Unlike ThreeD, the result is cast straight to the Office TextRange2
					// interface, which throws InvalidCastException if the host object does not
					// implement it.
					if (retVal != null)  return (Microsoft.Office.Core.TextRange2)retVal;
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public Microsoft.Office.Core.TextColumn2 Column
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Column", BindingFlags.GetProperty, null, value, null);
					// Same direct interface cast as TextRange, here to TextColumn2.
					if (retVal != null)  return (Microsoft.Office.Core.TextColumn2)retVal;
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public Microsoft.Office.Core.Ruler2 Ruler
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Ruler", BindingFlags.GetProperty, null, value, null);
					// Ruler2 is obtained the same way; a null result is returned as null without
					// casting.
					if (retVal != null)  return (Microsoft.Office.Core.Ruler2)retVal;
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		/// <summary>
		/// A read-write tri-state, unlike HasText.
		/// </summary>
		public Microsoft.Office.Core.MsoTriState NoTextRotation
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoTriState)value.GetType().InvokeMember("NoTextRotation", BindingFlags.GetProperty, null, value, null);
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
					// Like the other setters, this one sends the new value through SetProperty and
					// does not read it back; read the property again to get the host's current
					// value.
					this.value.GetType().InvokeMember("NoTextRotation", BindingFlags.SetProperty, null, this.value, new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
