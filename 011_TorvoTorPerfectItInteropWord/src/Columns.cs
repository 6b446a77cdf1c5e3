// this file is auto-generated, do not edit
#pragma warning disable
using System;
using System.Runtime.InteropServices;
// using CS = TorvoTor.PerfectIt.Interop.Core; (no such namespace in this tree, and nothing here uses it)



namespace TorvoTor.PerfectIt.Interop.Word
{

/// <summary>
/// Represents a collection of Column objects.
/// </summary>
public class Columns
: System.Collections.Generic.IEnumerable<Column>
{
	internal System.Object value;

	/// <summary>
	/// Returns an enumerator that iterates through a collection.
	/// </summary>
	/// <returns>An System.Collections.IEnumerator object that can be used to iterate through the collection.</returns>
	public System.Collections.Generic.IEnumerator<Column> GetEnumerator()
	{
		return new ColumnEnumerator(((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator",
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

	public Columns(System.Object value)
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
	/// Creates a new table column.
	/// </summary>
	/// <param name="BeforeColumn">Optional column before which you want the new column inserted.</param>
	public Column Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object BeforeColumn)
	{
		object[] paramArray = new object[] {BeforeColumn};
		try {
			object result = this.value.GetType().InvokeMember("Add",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				this.value,
				paramArray);

			if (result != null) return new Column(result);

			return null;
		}
		catch (System.Reflection.TargetInvocationException e)
		{
			throw e.InnerException;
		}
	}

	/// <summary>
	/// Selects the columns.
	/// </summary>
	public void  Select()
	{
		try {
			this.value.GetType().InvokeMember("Select",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				this.value,
				null);
		}
		catch (System.Reflection.TargetInvocationException e)
		{
			throw e.InnerException;
		}
	}

	/// <summary>
	/// Deletes the specified columns.
	/// </summary>
	public void  Delete()
	{
		try {
			this.value.GetType().InvokeMember("Delete",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				this.value,
				null);
		}
		catch (System.Reflection.TargetInvocationException e)
		{
			throw e.InnerException;
		}
	}

	/// <summary>
	/// Sets the selected columns to the specified width.
	/// </summary>
	/// <param name="ColumnWidth">Column width (in points). Specify a positive value.</param>
	/// <param name="RulerStyle">Specify how column width is adjusted with relation to the width of other columns, if at all.</param>
	public void  SetWidth([In][MarshalAs(UnmanagedType.Struct)] float ColumnWidth,
		[In][MarshalAs(UnmanagedType.Struct)] WdRulerStyle RulerStyle)
	{
		object[] paramArray = new object[] {ColumnWidth, (int)RulerStyle};
		try {
			this.value.GetType().InvokeMember("SetWidth",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				this.value,
				paramArray);
		}
		catch (System.Reflection.TargetInvocationException e)
		{
			throw e.InnerException;
		}
	}

	/// <summary>
	/// Adjusts the width of the selected columns to accommodate the text they contain.
	/// </summary>
	public void  AutoFit()
	{
		try {
			this.value.GetType().InvokeMember("AutoFit",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				this.value,
				null);
		}
		catch (System.Reflection.TargetInvocationException e)
		{
			throw e.InnerException;
		}
	}

	/// <summary>
	/// Evenly distributes the selected columns across the specified table.
	/// </summary>
	public void  DistributeWidth()
	{
		try {
			this.value.GetType().InvokeMember("DistributeWidth",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				this.value,
				null);
		}
		catch (System.Reflection.TargetInvocationException e)
		{
			throw e.InnerException;
		}
	}

	/// <summary>
	/// Gets the number of Column objects in the collection.
	/// </summary>
	/// <value>An Integer value representing the number of Column objects in the collection.</value>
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
	/// Gets a relevant Microsoft Word object.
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
	/// Returns an Object that represents the parent object of the specified object.
	/// </summary>
	/// <value>A read-only object.</value>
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
	/// Gets the first object in the collection.
	/// </summary>
	/// <value>A read-only Column object.</value>
	public Column First {
		get {
			try {
				object result = this.value.GetType().InvokeMember(
					"First",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);

				if (result != null) return new Column(result); else return null;
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}

	/// <summary>
	/// Gets the last object in the collection.
	/// </summary>
	/// <value>A read-only Column object.</value>
	public Column Last {
		get {
			try {
				object result = this.value.GetType().InvokeMember(
					"Last",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);

				if (result != null) return new Column(result); else return null;
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}

	/// <summary>
	/// Gets or sets the width of the columns. Can be a nonnegative Single value.
	/// </summary>
	/// <value>A Single value representing the width of the columns, in points.</value>
	public float Width {
		get {
			try {
				return (float)this.value.GetType().InvokeMember(
					"Width",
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

		set {
			try {
				this.value.GetType().InvokeMember(
					"Width",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] {value});
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}

	/// <summary>
	/// Gets or sets a Borders object that represents the borders for the columns.
	/// </summary>
	/// <value>A Borders object that represents the borders for the columns.</value>
	public Borders Borders {
		get {
			try {
				object result = this.value.GetType().InvokeMember(
					"Borders",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);

				if (result != null)return new Borders(result); else return null;
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		set {
			try {
				this.value.GetType().InvokeMember(
					"Borders",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] {value.value});
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}

	/// <summary>
	/// Gets a read-only Shading object that refers to the shading formatting for the column.
	/// </summary>
	/// <value>Returns a read-only Shading object that refers to the shading formatting for the column.</value>
	public Shading Shading {
		get {
			try {
				object result = this.value.GetType().InvokeMember(
					"Shading",
					System.Reflection.BindingFlags.GetProperty,
					null,
					this.value,
					null);

				if (result != null)return new Shading(result); else return null;
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}

	/// <summary>
	/// Gets a read-only integer that indicates whether or not the row starts, continues, or ends a nested table. A value of 0 indicates that the selection is not in a table.
	/// </summary>
	/// <value>Returns a read-only integer that indicates whether or not the row starts, continues, or ends a nested table. A value of 0 indicates that the selection is not in a table.</value>
	public int NestingLevel {
		get {
			try {
				return (int)this.value.GetType().InvokeMember(
					"NestingLevel",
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
	/// Gets or sets the preferred minimum width for the column.
	/// </summary>
	/// <value>Returns the preferred minimum width, in points, for the column.</value>
	public float PreferredWidth {
		get {
			try {
				return (float)this.value.GetType().InvokeMember(
					"PreferredWidth",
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

		set {
			try {
				this.value.GetType().InvokeMember(
					"PreferredWidth",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] {value});
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}

	/// <summary>
	/// Gets or sets the type of preferred width for the column.
	/// </summary>
	/// <value>Returns the type, as a WdPreferredWidthType constant, of the preferred width for the column.
	/// The following are the possible values:
	/// <br />- wdPreferredWidthAuto Preferred width automatically determined.
	/// <br />- wdPreferredWidthPercent Preferred width equals the percent specified.
	/// <br />- wdPreferredWidthPoints Preferred width equals the points specified.
	/// </value>
	public WdPreferredWidthType PreferredWidthType {
		get {
			try {
				return (WdPreferredWidthType)(int)this.value.GetType().InvokeMember(
					"PreferredWidthType",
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

		set {
			try {
				this.value.GetType().InvokeMember(
					"PreferredWidthType",
					System.Reflection.BindingFlags.SetProperty,
					null,
					this.value,
					new object[] {(int)value});
			}
			catch (System.Reflection.TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}

	/// <summary>
	/// Gets the specified as a Column object.
	/// </summary>
	/// <param name="i">Specifies the number of member in the collection.</param>
	/// <returns>A single Column object.</returns>
	public Column this[int i]
	{
		get {
			try {
				return new Column (this.value.GetType().InvokeMember("Item",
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
