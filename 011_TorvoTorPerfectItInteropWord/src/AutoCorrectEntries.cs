// this file is auto-generated, do not edit
#pragma warning disable
using System;
using System.Runtime.InteropServices;
// using CS = TorvoTor.PerfectIt.Interop.Core; (no such namespace in this tree, and nothing here uses it)



namespace TorvoTor.PerfectIt.Interop.Word
{

/// <summary>
/// Contains a collection of AutoCorrectEntry objects.
/// </summary>
public class AutoCorrectEntries
: System.Collections.Generic.IEnumerable<AutoCorrectEntry>
{
	internal System.Object value;

	/// <summary>
	/// Returns an enumerator that iterates through a collection.
	/// </summary>
	/// <returns>An System.Collections.IEnumerator object that can be used to iterate through the collection.</returns>
	public System.Collections.Generic.IEnumerator<AutoCorrectEntry> GetEnumerator()
	{
		return new AutoCorrectEntryEnumerator(((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator",
			System.Reflection.BindingFlags.InvokeMethod,
			null,
			value,
			null)));
	}

	/// <summary>
	/// Returns an enumerator that iterates through a collection.
	/// </summary>
	/// <returns>An System.Collections.IEnumerator object that can be used to iterate through the collection.</returns>
	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
	{
		return this.GetEnumerator();
	}

	#region Constructor

	public AutoCorrectEntries(System.Object value)
	{
		this.value = value;
	}

	#endregion Constructor

	#region Post Office 2000 Hack

	/// <summary>
	/// Provides access to the underlying VSTO object, not designed for external use.
	/// </summary>
	[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
	public object VSTOObject
	{
		get { return this.value; }
	}

	#endregion PostOffice 2000 Hack

	#region Interface

	/// <summary>
	/// Add a new AutoCorrect entry.
	/// </summary>
	/// <param name="Name">String to replace.</param>
	/// <param name="Value">Replacement string.</param>
	/// <returns>An AutoCorrect entry.</returns>
	public AutoCorrectEntry Add([In][MarshalAs(UnmanagedType.Struct)] string Name,
		[In][MarshalAs(UnmanagedType.Struct)] string Value)
	{
		object[] paramArray = new object[] {Name, Value};
		try {
			object result = this.value.GetType().InvokeMember("Add",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				this.value,
				paramArray);

			if (result != null) return new AutoCorrectEntry(result);

			return null;
		}
		catch (System.Reflection.TargetInvocationException e)
		{
			throw e.InnerException;
		}
	}

	/// <summary>
	/// Adds a formatted AutoCorrect entry that keeps the text attributes of the specified range.
	/// </summary>
	/// <param name="Name">Required String The text to be searched for.</param>
	/// <param name="Range">Required Range The input range.</param>
	/// <returns>An AutoCorrect entry.</returns>
	public AutoCorrectEntry AddRichText([In][MarshalAs(UnmanagedType.Struct)] string Name,
		[In][MarshalAs(UnmanagedType.Struct)] Range Range)
	{
		object[] paramArray = new object[] {Name, Range.value};
		try {
			object result = this.value.GetType().InvokeMember("AddRichText",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				this.value,
				paramArray);

			if (result != null) return new AutoCorrectEntry(result);

			return null;
		}
		catch (System.Reflection.TargetInvocationException e)
		{
			throw e.InnerException;
		}
	}

	/// <summary>
	/// Returns an Application object that represents the Microsoft Word application.
	/// </summary>
	/// <value>A read-only Application object.</value>
	public Application Application {
		get {
			try {
				object result = this.value.GetType().InvokeMember(
					"Application",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);

				if (result != null) return new Application(result); else return null;
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}

	/// <summary>
	/// Gets the application in which this object was created.
	/// </summary>
	/// <value>A read-only Integer value indicating the application in which the object was created.</value>
	public int Creator {
		get {
			try {
				return (int)this.value.GetType().InvokeMember(
					"Creator",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}

	/// <summary>
	/// Returns a read-only Object that represents the parent object of the AutoCorrectEntries collection.
	/// </summary>
	/// <value>A read-only Object that represents the parent object of the AutoCorrectEntries collection.</value>
	public object Parent {
		get {
			try {
				object result = this.value.GetType().InvokeMember(
					"Parent",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);

				if (result != null) return result; else return null;
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}

	/// <summary>
	/// Returns the number of objects in the collection.
	/// </summary>
	/// <value>Returns the number of objects in the collection.</value>
	public int Count {
		get {
			try {
				return (int)this.value.GetType().InvokeMember(
					"Count",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}

	/// <summary>
	/// Gets the specified as a AutoCorrectEntry object.
	/// </summary>
	/// <param name="i">Specifies the number of member in the collection.</param>
	/// <returns>A single AutoCorrectEntry object.</returns>
	public AutoCorrectEntry this[int i]
	{
		get {
			try {
				return new AutoCorrectEntry (this.value.GetType().InvokeMember("Item",
					System.Reflection.BindingFlags.InvokeMethod,
					null,
					this.value,
					new object[]{i}));
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}

	#endregion Interface 

}
}
