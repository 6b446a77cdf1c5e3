/*
 * Exposes the properties of a wrapped object as typed C# properties by calling each one by name at
 * run time through Type.InvokeMember. Every getter and setter goes straight to the wrapped object
 * with nothing cached, so each read reflects the object's state at the moment of the call. Results
 * are converted per member: booleans and ints are unboxed, enums are unboxed or converted from
 * int, Application is wrapped in a new Application, Fonts is cast to the Office WebPageFonts
 * interface, and Parent is passed through raw. A TargetInvocationException is unwrapped so that
 * callers see the target's own exception.
 */
using System;
using Microsoft.Vbe.Interop;
using Microsoft.Office.Core;
using System.Diagnostics.CodeAnalysis;

using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	///	DefaultWebOptions class
	/// </summary>
	public class DefaultWebOptions
	{
		/// <summary>
		/// The wrapped object that every member calls through. It is set once by the constructor
		/// and never replaced, and it is internal so other code in the assembly can reach it. If it
		/// is null, each member fails with NullReferenceException at GetType() before any
		/// reflection happens, and that exception is not caught.
		/// </summary>
		internal object value;

		/// <summary>
		/// Stores the object as given, with no null or type check. A wrong object only shows up
		/// later, when InvokeMember cannot find a member name on it; that failure is not a
		/// TargetInvocationException, so it propagates unchanged.
		/// </summary>
		public DefaultWebOptions(object value)
		{
			this.value = value;
		}

		/// <summary>
		///	Gets the underlying VSTO object. DO NOT USE!
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			// Returns the same wrapped reference; because of the Obsolete attribute, every caller
			// compiles with a warning.
			get { return this.value; }
		}

		#region Properties

		public Application Application
		{
			get
			{
				try
				{
					// GetProperty with a null argument list reads the property by name. Each call
					// wraps the result in a new Application, so two reads give two distinct
					// wrapper instances.
					object val = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
					if(null == val)
						return null;
					return new Application(val);
				}
				catch (TargetInvocationException ex)
				{
					// Rethrowing the inner exception lets callers catch the error raised by the
					// target property itself rather than the reflection wrapper. Exceptions of
					// other types, such as InvalidCastException from the unboxing casts, bypass
					// this catch untouched.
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
					// Unboxing to int requires the target to return a boxed Int32. Any other boxed
					// type throws InvalidCastException, and a null result throws
					// NullReferenceException.
					return (int)this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null);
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
					// Returned without a wrapper, so callers get whatever object the property
					// yields; a null result stays null.
					object val = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
					if(null == val)
						return null;
					return val;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool OptimizeForBrowser
		{
			get
			{
				try
				{
					// Uses the same unboxing rule as Creator: the result must be a boxed bool.
					return (bool)this.value.GetType().InvokeMember("OptimizeForBrowser", BindingFlags.GetProperty, null, this.value, null);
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
					// The value is boxed into a one-element argument array, which SetProperty
					// passes as the new property value.
					this.value.GetType().InvokeMember("OptimizeForBrowser", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public WdBrowserLevel BrowserLevel
		{
			get
			{
				try
				{
					// The result is unboxed as int and then converted, so any integer the target
					// returns becomes a WdBrowserLevel even if it has no named member. A returned
					// 2, for example, comes back as (WdBrowserLevel)2.
					return (WdBrowserLevel)(int)this.value.GetType().InvokeMember("BrowserLevel", BindingFlags.GetProperty, null, this.value, null);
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
					// The value is converted to int before boxing, mirroring the getter, so the
					// target receives a plain integer rather than a boxed enum.
					this.value.GetType().InvokeMember("BrowserLevel", BindingFlags.SetProperty, null, this.value, new object[] {(int)value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool RelyOnCSS
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember("RelyOnCSS", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("RelyOnCSS", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool OrganizeInFolder
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember("OrganizeInFolder", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("OrganizeInFolder", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool UpdateLinksOnSave
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember("UpdateLinksOnSave", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("UpdateLinksOnSave", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool UseLongFileNames
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember("UseLongFileNames", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("UseLongFileNames", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool CheckIfOfficeIsHTMLEditor
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember("CheckIfOfficeIsHTMLEditor", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("CheckIfOfficeIsHTMLEditor", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool CheckIfWordIsDefaultHTMLEditor
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember("CheckIfWordIsDefaultHTMLEditor", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("CheckIfWordIsDefaultHTMLEditor", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool RelyOnVML
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember("RelyOnVML", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("RelyOnVML", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool AllowPNG
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember("AllowPNG", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("AllowPNG", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoScreenSize ScreenSize
		{
			get
			{
				try
				{
					// The result is unboxed straight to the Office enum with no int step. The
					// setter below passes the boxed enum itself rather than an int, unlike
					// BrowserLevel.
					return (Microsoft.Office.Core.MsoScreenSize)this.value.GetType().InvokeMember("ScreenSize", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("ScreenSize", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public int PixelsPerInch
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember("PixelsPerInch", BindingFlags.GetProperty, null, this.value, null);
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
					// No range check is made here. Whatever int is given is passed on, and any
					// rejection by the target surfaces as its own exception through the catch.
					this.value.GetType().InvokeMember("PixelsPerInch", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoEncoding Encoding
		{
			get
			{
				try
				{
					// Like ScreenSize, the result is unboxed directly to the enum type, and the
					// setter passes the enum boxed as is.
					return (Microsoft.Office.Core.MsoEncoding)this.value.GetType().InvokeMember("Encoding", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("Encoding", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool AlwaysSaveInDefaultEncoding
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember("AlwaysSaveInDefaultEncoding", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("AlwaysSaveInDefaultEncoding", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.WebPageFonts Fonts
		{
			get
			{
				try
				{
					// The result is cast to the Office WebPageFonts interface rather than wrapped
					// in a class of this layer. An object that does not implement the interface
					// throws InvalidCastException.
					object val = this.value.GetType().InvokeMember("Fonts", BindingFlags.GetProperty, null, this.value, null);
					if(null == val)
						return null;
					return (Microsoft.Office.Core.WebPageFonts)(val);
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public string FolderSuffix
		{
			get
			{
				try
				{
					// This property is read-only here, having no setter. A null result is returned
					// as null instead of being cast.
					object val = this.value.GetType().InvokeMember("FolderSuffix", BindingFlags.GetProperty, null, this.value, null);
					if(null == val)
						return null;
					return (string)val;
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public Microsoft.Office.Core.MsoTargetBrowser TargetBrowser
		{
			get
			{
				try
				{
					return (Microsoft.Office.Core.MsoTargetBrowser)this.value.GetType().InvokeMember("TargetBrowser", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("TargetBrowser", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		public bool SaveNewWebPagesAsWebArchives
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember("SaveNewWebPagesAsWebArchives", BindingFlags.GetProperty, null, this.value, null);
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
					this.value.GetType().InvokeMember("SaveNewWebPagesAsWebArchives", BindingFlags.SetProperty, null, this.value, new object[] {value});
				}
				catch (TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}

		#endregion

	}
}
