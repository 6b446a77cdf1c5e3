/*
 * Exposes the properties of a wrapped object as typed C# properties, plus one parameterless
 * method, by calling each one by name at run time through Type.InvokeMember. It follows the same
 * pattern as DefaultWebOptions with a subset of that class's properties, adding
 * UseDefaultFolderSuffix. Each getter or setter goes straight to the wrapped object with nothing
 * cached, and a TargetInvocationException is unwrapped so callers see the target's own exception.
 * Booleans and ints are unboxed, BrowserLevel travels as an int, the Office enums are unboxed and
 * boxed directly, Application is wrapped, and Parent is passed through raw.
 */
using System;
using Microsoft.Vbe.Interop;
using Microsoft.Office.Core;
using System.Diagnostics.CodeAnalysis;

using System.Reflection;

namespace TorvoTor.PerfectIt.Interop.Word
{
	/// <summary>
	///	WebOptions class
	/// </summary>
	public class WebOptions
	{
		/// <summary>
		/// This field is set only by the constructor and is never checked. If it is null, every
		/// member throws NullReferenceException at GetType() before the try block can help.
		/// </summary>
		internal object value;

		public WebOptions(object value)
		{
			this.value = value;
		}

		/// <summary>
		///	Gets the underlying VSTO object. DO NOT USE!
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject
		{
			get { return this.value; }
		}

		#region Methods

		public void  UseDefaultFolderSuffix()
		{
			try
			{
				// The method is invoked with an empty argument array. Because FolderSuffix has no
				// setter here, this call is the only member in this class that acts on the folder
				// suffix.
				this.value.GetType().InvokeMember("UseDefaultFolderSuffix", BindingFlags.InvokeMethod, null, this.value, new object[] {});
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		#endregion

		#region Properties

		public Application Application
		{
			get
			{
				try
				{
					// Each read wraps the result in a new Application, and a null result returns
					// null instead of a wrapper.
					object val = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
					if(null == val)
						return null;
					return new Application(val);
				}
				catch (TargetInvocationException ex)
				{
					// Only TargetInvocationException is unwrapped. Failures raised by reflection
					// itself, such as a member name missing on the wrapped object, propagate as
					// they are.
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
					// The result is unboxed as int and then converted, so an unnamed integer such
					// as 7 still comes back as (WdBrowserLevel)7.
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
					// The value is converted to int before boxing, so the target receives a plain
					// integer rather than a boxed enum.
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
					// The result is unboxed directly to the Office enum without the int step used
					// by BrowserLevel, and the setter passes the boxed enum itself.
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
					// No range check is made here; any rejection by the target comes back through
					// the catch as its own exception.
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

		public string FolderSuffix
		{
			get
			{
				try
				{
					// This property is read-only here. A null result is returned as null, and a
					// non-string result throws InvalidCastException outside the catch.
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
					// Like ScreenSize and Encoding, the result is unboxed straight to the enum
					// type, and the setter passes the boxed enum unchanged.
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

		#endregion

	}
}
