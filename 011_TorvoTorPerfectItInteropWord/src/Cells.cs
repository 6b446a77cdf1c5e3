// this file is auto-generated, do not edit
#pragma warning disable
using System;
using System.Runtime.InteropServices;
// using CS = TorvoTor.PerfectIt.Interop.Core; (no such namespace in this tree, and nothing here uses it)



namespace TorvoTor.PerfectIt.Interop.Word
{

/// <summary>
/// Represents a collection of Cell objects for the specified row or column.
/// </summary>
public class Cells
: System.Collections.Generic.IEnumerable<Cell>
{
	internal System.Object value;

	/// <summary>
	/// Returns an enumerator that iterates through a collection.
	/// </summary>
	/// <returns>An System.Collections.IEnumerator object that can be used to iterate through the collection.</returns>
	public System.Collections.Generic.IEnumerator<Cell> GetEnumerator()
	{
		return new CellEnumerator(((System.Collections.IEnumerator)value.GetType().InvokeMember("GetEnumerator",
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

	public Cells(System.Object value)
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
	/// Creates a new cell and returns the new cell.
	/// </summary>
	/// <param name="BeforeCell">An optional Cell object before which you want the new cell to be placed.</param>
	/// <returns>A read-only Cell object.</returns>
	public Cell Add([In][Optional][MarshalAs(UnmanagedType.Struct)] object BeforeCell)
	{
		object[] paramArray = new object[] {BeforeCell};
		try {
			object result = this.value.GetType().InvokeMember("Add",
				System.Reflection.BindingFlags.InvokeMethod,
				null,
				this.value,
				paramArray);

			if (result != null) return new Cell(result);

			return null;
		}
		catch (System.Reflection.TargetInvocationException e)
		{
			throw e.InnerException;
		}
	}

	/// <summary>
	/// Deletes the cells in the collection.
	/// </summary>
	/// <param name="ShiftCells">True if remaining cells are shifted to close the cell. False if the formatting of the cell takes the place of the deleted cell. The default value is true.</param>
	public void  Delete([In][Optional][MarshalAs(UnmanagedType.Struct)] object ShiftCells)
	{
		object[] paramArray = new object[] {ShiftCells};
		try {
			this.value.GetType().InvokeMember("Delete",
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
	/// Sets the width of selected cells.
	/// </summary>
	/// <param name="ColumnWidth">The column width, in points.</param>
	/// <param name="RulerStyle">The way the column width is adjusted with relation to the width of other columns, if at all.</param>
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
	/// Sets the row height of the selected cells.
	/// </summary>
	/// <param name="RowHeight">The row height, in points.</param>
	/// <param name="HeightRule">Sets the Rule property for a Row object. Can be one of the following WdRowHeightRule constants: wdRowHeightAuto, wdRowHeightAtLeast, or wdRowHeightExactly.</param>
	public void  SetHeight([In][MarshalAs(UnmanagedType.Struct)] object RowHeight,
		[In][MarshalAs(UnmanagedType.Struct)] WdRowHeightRule HeightRule)
	{
		object[] paramArray = new object[] {RowHeight, (int)HeightRule};
		try {
			this.value.GetType().InvokeMember("SetHeight",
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
	/// Merges the selected table cells.
	/// </summary>
	public void  Merge()
	{
		try {
			this.value.GetType().InvokeMember("Merge",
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
	/// Splits the selected cells.
	/// </summary>
	/// <param name="NumRows">Specifies the number of rows which each selected cell is split. Default value is 2.</param>
	/// <param name="NumColumns">Specifies the number of columns in which each selected cell is split. Default value is 2.</param>
	/// <param name="MergeBeforeSplit">True specifies all selected cells in a column or row are merged before the split. This parameter is only applicable when splitting multiple cells.</param>
	public void  Split([In][Optional][MarshalAs(UnmanagedType.Struct)] object NumRows,
		[In][Optional][MarshalAs(UnmanagedType.Struct)] object NumColumns,
		[In][Optional][MarshalAs(UnmanagedType.Struct)] object MergeBeforeSplit)
	{
		object[] paramArray = new object[] {NumRows, NumColumns, MergeBeforeSplit};
		try {
			this.value.GetType().InvokeMember("Split",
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
	/// Evenly distributes row heights across selected cells.
	/// </summary>
	public void  DistributeHeight()
	{
		try {
			this.value.GetType().InvokeMember("DistributeHeight",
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
	/// Evenly distributes column widths across selected cells.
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
	/// Adjust table or cell width to fit contents.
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
	/// Gets the number of Cell objects in the collection.
	/// </summary>
	/// <value>An Integer value representing the number of Cell objects in the collection.</value>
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
	/// Gets or sets the width of the selected cells.
	/// </summary>
	/// <value>The width of the cells, in points.</value>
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
	/// Sets or returns the height of the row. Read/write Single.
	/// </summary>
	/// <value>The height of the row, in points. You can set this to a value from 0 through 1584.</value>
	public float Height {
		get {
			try {
				return (float)this.value.GetType().InvokeMember(
					"Height",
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
					"Height",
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
	/// Gets or sets the height rule for selected rows as one of the following WdRowHeightRule constants: wdRowHeightAtLeast, wdRowHeightExactly, or wdRowHeightAuto.
	/// </summary>
	/// <value><para>Can be the following WdRowHeightRule constants:</para>
	/// <br />- wdRowHeightAuto
	/// <br />- wdRowHeightAtLeast
	/// <br />- wdRowHeightExactly
	/// </value>
	public WdRowHeightRule HeightRule {
		get {
			try {
				return (WdRowHeightRule)(int)this.value.GetType().InvokeMember(
					"HeightRule",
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
					"HeightRule",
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
	/// Gets or sets the vertical alignment of text in all cells in the range.
	/// </summary>
	/// <value><para>Can be one of these WdCellVerticalAlignment constants:</para>
	/// <br />- wdCellAlignVerticalTop
	/// <br />- wdCellAlignVerticalCenter
	/// <br />- wdCellAlignVerticalBottom
	/// </value>
	public WdCellVerticalAlignment VerticalAlignment {
		get {
			try {
				return (WdCellVerticalAlignment)(int)this.value.GetType().InvokeMember(
					"VerticalAlignment",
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
					"VerticalAlignment",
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
	/// Gets a Borders object that represents the borders for the cells.
	/// </summary>
	/// <value>Returns a Borders object that represents the borders for the cells.</value>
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
	/// Gets a Shading object that refers to the shading formatting for the cells.
	/// </summary>
	/// <value>Returns a Shading object that refers to the shading formatting for the cells.</value>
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
	/// Gets or sets the preferred minimum width for the cells.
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
	/// Gets or sets the type of preferred width for the cells.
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
	/// Gets the specified as a Cell object.
	/// </summary>
	/// <param name="i">Specifies the number of member in the collection.</param>
	/// <returns>A single Cell object.</returns>
	public Cell this[int i]
	{
		get {
			try {
				return new Cell (this.value.GetType().InvokeMember("Item",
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
