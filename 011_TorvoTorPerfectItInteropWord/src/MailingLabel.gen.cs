/*
 * Wraps a Word mailing label object and forwards methods and properties to it by name through
 * Type.InvokeMember. Each method gathers its arguments into an array in declared order and invokes
 * the member of the same name. When the result is not null, the method wraps it in a Document
 * wrapper. Any TargetInvocationException is replaced by its inner exception. Properties follow the
 * same pattern: Application and CustomLabels results are wrapped anew on each read, Parent is
 * returned raw, and DefaultLaserTray crosses as an int. The methods come in pairs: the
 * 2000-suffixed forms take fewer arguments, and the ByID forms take a LabelID where the others
 * take a Name.
 */
namespace TorvoTor.PerfectIt.Interop.Word;

using Core = global::Microsoft.Office.Core;
using Office = global::Microsoft.Office.Core;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using VBA = global::Microsoft.Vbe.Interop;

 public class MailingLabel
{
	/// <summary>
	/// The object all calls go to, set once by the constructor; internal, so other code in this
	/// assembly can reach it.
	/// </summary>
	internal object value;
	/// <summary>
	/// No null check: a null reference makes every member throw NullReferenceException at
	/// value.GetType().
	/// </summary>
	public MailingLabel(object value)
	{
		this.value = value;
	}
	/// <summary>
	/// Gives callers the raw wrapped object for members not forwarded here; each use raises an
	/// Obsolete compiler warning.
	/// </summary>
	[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
	public object VSTOObject { get { return this.value; } }

	/// <summary>
	/// Every parameter is an object marked Optional, so a caller may leave any out; C# then
	/// supplies Type.Missing, which the late-bound call treats as an omitted argument.
	/// </summary>
	public Document CreateNewDocument2000([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ExtractAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LaserTray)
	{
		// The array is passed by position, so its order must match the named member's parameter
		// order exactly; moving Address before Name would send the address into the Name slot.
		Object[] paramArray = new Object[] {
			Name,
			Address,
			AutoText,
			ExtractAddress,
			LaserTray
		};
		try
		{
			object result = value.GetType().InvokeMember("CreateNewDocument2000", BindingFlags.InvokeMethod, null, value, paramArray);
			if (result != null)
			{
				// A null result gives null rather than a Document wrapper around nothing.
				return new Document(result);
			}
			return null;
		}
		catch (TargetInvocationException ex)
		{
			throw ex.InnerException;
		}
	}

	public void PrintOut2000([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ExtractAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LaserTray, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SingleLabel, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Row, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Column)
	{
		// Unlike the create methods, the print arrays have no AutoText entry; this one holds 7
		// arguments, ending with SingleLabel, Row and Column.
		Object[] paramArray = new Object[] {
			Name,
			Address,
			ExtractAddress,
			LaserTray,
			SingleLabel,
			Row,
			Column
		};
		try
		{
			value.GetType().InvokeMember("PrintOut2000", BindingFlags.InvokeMethod, null, value, paramArray);
		}
		catch (TargetInvocationException ex)
		{
			throw ex.InnerException;
		}
	}

	public void LabelOptions()
	{
		try
		{
			// LabelOptions is invoked with no arguments and returns nothing to the caller.
			value.GetType().InvokeMember("LabelOptions", BindingFlags.InvokeMethod, null, value, null);
		}
		catch (TargetInvocationException ex)
		{
			throw ex.InnerException;
		}
	}

	public Document CreateNewDocument([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ExtractAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LaserTray, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintEPostageLabel, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Vertical)
	{
		// Seven entries: the five of CreateNewDocument2000 followed by PrintEPostageLabel and
		// Vertical, in that order.
		Object[] paramArray = new Object[] {
			Name,
			Address,
			AutoText,
			ExtractAddress,
			LaserTray,
			PrintEPostageLabel,
			Vertical
		};
		try
		{
			object result = value.GetType().InvokeMember("CreateNewDocument", BindingFlags.InvokeMethod, null, value, paramArray);
			if (result != null)
			{
				return new Document(result);
			}
			return null;
		}
		catch (TargetInvocationException ex)
		{
			throw ex.InnerException;
		}
	}

	public void PrintOut([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ExtractAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LaserTray, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SingleLabel, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Row, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Column, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintEPostageLabel, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Vertical)
	{
		// Nine entries: the seven of PrintOut2000 followed by PrintEPostageLabel and Vertical.
		Object[] paramArray = new Object[] {
			Name,
			Address,
			ExtractAddress,
			LaserTray,
			SingleLabel,
			Row,
			Column,
			PrintEPostageLabel,
			Vertical
		};
		try
		{
			value.GetType().InvokeMember("PrintOut", BindingFlags.InvokeMethod, null, value, paramArray);
		}
		catch (TargetInvocationException ex)
		{
			throw ex.InnerException;
		}
	}

	public Document CreateNewDocumentByID([In, Optional, MarshalAs(UnmanagedType.Struct)] object LabelID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ExtractAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LaserTray, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintEPostageLabel, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Vertical)
	{
		// Same layout as CreateNewDocument, except LabelID takes the first slot in place of Name.
		Object[] paramArray = new Object[] {
			LabelID,
			Address,
			AutoText,
			ExtractAddress,
			LaserTray,
			PrintEPostageLabel,
			Vertical
		};
		try
		{
			object result = value.GetType().InvokeMember("CreateNewDocumentByID", BindingFlags.InvokeMethod, null, value, paramArray);
			if (result != null)
			{
				return new Document(result);
			}
			return null;
		}
		catch (TargetInvocationException ex)
		{
			throw ex.InnerException;
		}
	}

	public void PrintOutByID([In, Optional, MarshalAs(UnmanagedType.Struct)] object LabelID, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Address, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ExtractAddress, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LaserTray, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SingleLabel, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Row, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Column, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PrintEPostageLabel, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Vertical)
	{
		// Same nine-entry layout as PrintOut, with LabelID in the first slot in place of Name.
		Object[] paramArray = new Object[] {
			LabelID,
			Address,
			ExtractAddress,
			LaserTray,
			SingleLabel,
			Row,
			Column,
			PrintEPostageLabel,
			Vertical
		};
		try
		{
			value.GetType().InvokeMember("PrintOutByID", BindingFlags.InvokeMethod, null, value, paramArray);
		}
		catch (TargetInvocationException ex)
		{
			throw ex.InnerException;
		}
	}

	public Application Application
	{
		get
		{
			try
			{
				object result = value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, value, null);
				if (result != null)
				{
					// Each read builds a fresh Application wrapper, so repeated reads give
					// distinct wrapper instances.
					return new Application(result);
				}
				return null;
			}
			catch (TargetInvocationException ex)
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
				object result = value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, value, null);
				if (result != null)
				{
					// Parent is returned unwrapped; the null check yields the same value on both
					// branches.
					return result;
				}
				return null;
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public bool DefaultPrintBarCode
	{
		get
		{
			try
			{
				// Unboxing to bool throws if the object returns null or a non-bool value.
				return (bool)value.GetType().InvokeMember("DefaultPrintBarCode", BindingFlags.GetProperty, null, value, null);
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
				this.value.GetType().InvokeMember("DefaultPrintBarCode", BindingFlags.SetProperty, null, this.value, new Object[] { value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public WdPaperTray DefaultLaserTray
	{
		get
		{
			try
			{
				// Unboxed as int and then converted, so an integer the enum does not name still
				// comes back as a WdPaperTray value.
				return (WdPaperTray)(int)value.GetType().InvokeMember("DefaultLaserTray", BindingFlags.GetProperty, null, value, null);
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
				// The enum goes out as its int value, so the object never sees this assembly's
				// WdPaperTray type.
				this.value.GetType().InvokeMember("DefaultLaserTray", BindingFlags.SetProperty, null, this.value, new Object[] { (int)value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public CustomLabels CustomLabels
	{
		get
		{
			try
			{
				object result = value.GetType().InvokeMember("CustomLabels", BindingFlags.GetProperty, null, value, null);
				if (result != null)
				{
					// The result is wrapped in a new CustomLabels wrapper on each read; a null
					// result gives null.
					return new CustomLabels(result);
				}
				return null;
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public string DefaultLabelName
	{
		get
		{
			try
			{
				object result = value.GetType().InvokeMember("DefaultLabelName", BindingFlags.GetProperty, null, value, null);
				if (result != null)
				{
					// The cast throws InvalidCastException for any non-string result.
					return (string)result;
				}
				return null;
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
				// In a setter, value is the incoming string, so the target must be named
				// this.value.
				this.value.GetType().InvokeMember("DefaultLabelName", BindingFlags.SetProperty, null, this.value, new Object[] { value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
	public bool Vertical
	{
		get
		{
			try
			{
				// The Vertical property is read and written separately from the Vertical argument
				// of the create and print methods.
				return (bool)value.GetType().InvokeMember("Vertical", BindingFlags.GetProperty, null, value, null);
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
				// The bool is boxed into a one-element array and passed as the new property value.
				this.value.GetType().InvokeMember("Vertical", BindingFlags.SetProperty, null, this.value, new Object[] { value });
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
}
