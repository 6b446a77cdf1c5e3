/*
 * Gives read-only access to one file converter entry, which is held as a plain object and queried
 * by late binding. Each property calls InvokeMember with its own name. It then unboxes bool or int
 * results, casts text results to string, or wraps object results in Application or FileConverters.
 * A TargetInvocationException is replaced by its inner exception, so the host's own error reaches
 * the caller. There are no setters or methods, so reads can come in any order, and the only state
 * is the object passed to the constructor.
 */
using System;
using System.Reflection;
namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	public class FileConverter
	{
		internal object value;
		/// <summary>
		/// No null check here: a null argument surfaces later as NullReferenceException on the
		/// first property read.
		/// </summary>
		public FileConverter(object value)
		{
			this.value = value;
		}
		/// <summary>
		/// Exposes the raw host object for members this wrapper does not cover; calls made on it
		/// skip the unwrapping of TargetInvocationException.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")] public object VSTOObject { get { return value; } }
		public TorvoTor.PerfectIt.Interop.PowerPoint.Application Application
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
					if (retVal != null)  return new TorvoTor.PerfectIt.Interop.PowerPoint.Application(retVal);
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public bool CanOpen
		{
			get
			{
				try
				{
					// Unboxing to bool throws InvalidCastException if the host returns any other
					// boxed type, and that exception is not caught below.
					return (bool)value.GetType().InvokeMember("CanOpen", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public bool CanSave
		{
			get
			{
				try
				{
					return (bool)value.GetType().InvokeMember("CanSave", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public string ClassName
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("ClassName", BindingFlags.GetProperty, null, value, null);
					// A null result is passed on as null; a non-null result that is not a string
					// makes the cast throw InvalidCastException.
					if (retVal != null)  return (string)retVal;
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
					// Creator is the host's int code, as TextFrame2 and Axes expose it.
					return (int)value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public string Extensions
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Extensions", BindingFlags.GetProperty, null, value, null);
					if (retVal != null)  return (string)retVal;
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public string FormatName
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("FormatName", BindingFlags.GetProperty, null, value, null);
					if (retVal != null)  return (string)retVal;
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public string Name
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, value, null);
					if (retVal != null)  return (string)retVal;
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public TorvoTor.PerfectIt.Interop.PowerPoint.FileConverters Parent
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
					// Parent is wrapped as the FileConverters collection, so a caller can go from
					// one entry back to its collection.
					if (retVal != null)  return new TorvoTor.PerfectIt.Interop.PowerPoint.FileConverters(retVal);
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public string Path
		{
			get
			{
				try
				{
					object retVal = value.GetType().InvokeMember("Path", BindingFlags.GetProperty, null, value, null);
					if (retVal != null)  return (string)retVal;
					else return null;
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public int OpenFormat
		{
			get
			{
				try
				{
					// OpenFormat and SaveFormat come back as plain ints with no enum mapping, so
					// callers compare raw numbers.
					return (int)value.GetType().InvokeMember("OpenFormat", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
		public int SaveFormat
		{
			get
			{
				try
				{
					return (int)value.GetType().InvokeMember("SaveFormat", BindingFlags.GetProperty, null, value, null);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					throw ex.InnerException;
				}
			}
		}
	}
}
