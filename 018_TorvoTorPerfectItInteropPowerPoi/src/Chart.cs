using System;

namespace TorvoTor.PerfectIt.Interop.PowerPoint
{
	/// <summary>
	/// Wraps one late-bound chart object from the host application. Every member looks up a member
	/// of the same name on that object at run time, so a misspelt name fails only when it is
	/// called, not at compile time.
	/// </summary>
	public class Chart
	{
		/// <summary>
		/// The raw host object. Every member calls GetType() on it with no null check, so a null
		/// here makes each call throw NullReferenceException.
		/// </summary>
		internal object value;

		/// <summary>
		/// Accepts any object, including null. Nothing is checked until the first member is used.
		/// </summary>
		public Chart(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Hands out the raw host object, so callers can bypass this wrapper and its error
		/// unwrapping.
		/// </summary>
		[Obsolete("Unstable API - this may be removed when the API layer is sufficiently complete")]
		public object VSTOObject { get { return value; } }

		/// <summary>
		/// The Parent property returns the parent object of the specified object (in other words, one level higher in the object hierarchy).
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					// For a COM object, GetType() returns the runtime's COM wrapper type, so
					// InvokeMember dispatches by name through IDispatch. The result is returned
					// unwrapped, as whatever the host produced.
					return this.value.GetType().InvokeMember(
							"Parent",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The ChartType property returns or sets the chart type for a chart.
		/// </summary>
		public Microsoft.Office.Core.XlChartType ChartType
		{
			get
			{
				try
				{
					// The boxed result is cast straight to the interop enum. The call throws
					// InvalidCastException if the host returns a value of another type.
					return (Microsoft.Office.Core.XlChartType)this.value.GetType().InvokeMember(
							"ChartType",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					// The enum is passed as is, unlike PlotBy and the other enum setters, which
					// convert to int first.
					this.value.GetType().InvokeMember(
							"ChartType",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The HasDataTable property returns or sets a Variant value that determines whether a data table is displayed on the specified 2-D area, bar, column, line, or pie chart.
		/// </summary>
		public bool HasDataTable
		{
			get
			{
				try
				{
					// The cast throws InvalidCastException if the host returns something other
					// than a boolean, such as null.
					return (bool)this.value.GetType().InvokeMember(
							"HasDataTable",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"HasDataTable",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The PlotBy property returns or sets a value that determines whether chart data is plotted by rows or by columns.
		/// </summary>
		public XlRowCol PlotBy
		{
			get
			{
				try
				{
					// The host returns a number. It is turned into the local enum with no range
					// check, so a value the enum does not define still comes back as an XlRowCol.
					return (XlRowCol)(int)this.value.GetType().InvokeMember(
							"PlotBy",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					// The value is sent as a plain int, so the dispatch call receives the number
					// rather than a managed enum type.
					this.value.GetType().InvokeMember(
							"PlotBy",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The DataTable property returns a DataTable object that represents the table of values used to make up a chart.
		/// </summary>
		public DataTable DataTable
		{
			get
			{
				try
				{
					// When the host returns null, the getter returns null instead of wrapping
					// null. Callers must check for null before using the wrapper.
					object obj = this.value.GetType().InvokeMember(
							"DataTable",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new DataTable(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The BarShape property returns or sets the shape of the bar or column. 
		/// </summary>
		public XlBarShape BarShape
		{
			get
			{
				try
				{
					// The number is converted to the local enum with no range check, so a value
					// the enum does not define still comes back as an XlBarShape.
					return (XlBarShape)(int)this.value.GetType().InvokeMember(
							"BarShape",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"BarShape",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a Walls (Microsoft.Office.Interop.Excel) object representing the side wall on a 3-D chart
		/// </summary>
		public Walls SideWall
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"SideWall",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new Walls(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns a Walls (Microsoft.Office.Interop.Excel) object representing the back wall on a 3-D chart
		/// </summary>
		public Walls BackWall
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"BackWall",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new Walls(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The ChartStyle property returns or sets a number that indicates how the application formats a chart. 
		/// </summary>
		public object ChartStyle
		{
			get
			{
				try
				{
					// The host value is returned untyped and uncast. Both branches of the check
					// return the same reference, so null passes through as null.
					object obj = this.value.GetType().InvokeMember(
							"ChartStyle",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return obj;
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"ChartStyle",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The HasPivotFields property returns a boolean indicating whether field buttons are displayed on a PivotChart.
		/// </summary>
		public bool HasPivotFields
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember(
							"HasPivotFields",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"HasPivotFields",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns or sets a value controlling whether data labels that would normally be displayed partially outside the plot area are displayed, or whether they are moved entirely within the plot area. Only data labels outside the bubble are affected.
		/// </summary>
		public bool ShowDataLabelsOverMaximum
		{
			get
			{
				try
				{
					// The cast throws InvalidCastException if the host returns a non-boolean
					// value.
					return (bool)this.value.GetType().InvokeMember(
							"ShowDataLabelsOverMaximum",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"ShowDataLabelsOverMaximum",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the source data for a chart.
		/// </summary>
		public ChartData ChartData
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"ChartData",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new ChartData(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Shapes property in this object model returns Shape objects. Use the Shapes property in an Excel application to return either a Worksheet.Shapes collection object or a Chart.Shapes collection object. 
		/// </summary>
		public Shapes Shapes
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"Shapes",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new Shapes(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Creator property returns a 32-bit integer that indicates the application in which this object was created. Read-only XlCreator.
		/// </summary>
		public int Creator
		{
			get
			{
				try
				{
					// The cast throws InvalidCastException if the host returns a value that is not
					// an int.
					return (int)this.value.GetType().InvokeMember(
							"Creator",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the 3D area group in a chart.
		/// </summary>
		public ChartGroup Area3DGroup
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"Area3DGroup",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new ChartGroup(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the 3D bar group in a chart.
		/// </summary>
		public ChartGroup Bar3DGroup
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"Bar3DGroup",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new ChartGroup(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the 3D column group in a chart.
		/// </summary>
		public ChartGroup Column3DGroup
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"Column3DGroup",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new ChartGroup(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the 3D line group in a chart.
		/// </summary>
		public ChartGroup Line3DGroup
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"Line3DGroup",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new ChartGroup(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the 3D pie group in a chart.
		/// </summary>
		public ChartGroup Pie3DGroup
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"Pie3DGroup",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new ChartGroup(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// Returns the surface group in a chart.
		/// </summary>
		public ChartGroup SurfaceGroup
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"SurfaceGroup",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new ChartGroup(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Application property returns an Application object that represents the Excel application. 
		/// </summary>
		public Application Application
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"Application",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new Application(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The AutoScaling property returns or sets a boolean indicating whether automatic (not user-determined) scaling of a 3D chart is in effect. 
		/// </summary>
		public bool AutoScaling
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember(
							"AutoScaling",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"AutoScaling",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The ChartArea property returns a ChartArea object representing the chart area. 
		/// </summary>
		public ChartArea ChartArea
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"ChartArea",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new ChartArea(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The ChartTitle property returns a ChartTitle object that represents the chart title, including formatting information.
		/// </summary>
		public ChartTitle ChartTitle
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"ChartTitle",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new ChartTitle(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Corners property returns a Corners (Microsoft.Office.Interop.Excel) object for the specified 3-D chart. 
		/// </summary>
		public Corners Corners
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"Corners",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new Corners(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The DepthPercent property returns or sets the depth of a 3D chart. 
		/// </summary>
		public int DepthPercent
		{
			get
			{
				try
				{
					// The cast throws InvalidCastException if the host returns a value that is not
					// an int.
					return (int)this.value.GetType().InvokeMember(
							"DepthPercent",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"DepthPercent",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The DisplayBlanksAs property returns or sets how the application plots blank cells on a chart.
		/// </summary>
		public XlDisplayBlanksAs DisplayBlanksAs
		{
			get
			{
				try
				{
					// The number is converted to the local enum with no range check.
					return (XlDisplayBlanksAs)(int)this.value.GetType().InvokeMember(
							"DisplayBlanksAs",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"DisplayBlanksAs",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Elevation property returns or sets the number of degrees in which the chart is angled above the plane formed by the X and Y axis on a 3D chart. The elevation can be from -90 degrees to 90. 
		/// </summary>
		public int Elevation
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(
							"Elevation",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"Elevation",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Floor property returns a Floor object for the specified 3-D chart. 
		/// </summary>
		public Floor Floor
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"Floor",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new Floor(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The GapDepth property returns or sets the gap depth (the distance between chart series in the 3D space) as a percentage of the marker depth. 
		/// </summary>
		public int GapDepth
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(
							"GapDepth",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"GapDepth",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The HasLegend property returns or sets a boolean indicating whether the specified chart has a legend.
		/// </summary>
		public bool HasLegend
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember(
							"HasLegend",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"HasLegend",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The HasTitle property returns or sets a boolean indicating whether a chart title is displayed.
		/// </summary>
		public bool HasTitle
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember(
							"HasTitle",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"HasTitle",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The HeightPercent property returns or sets the height of the 3D chart as a percentage of the base area's width.
		/// </summary>
		public int HeightPercent
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(
							"HeightPercent",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"HeightPercent",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Legend property returns a Legend object that represents the legend.
		/// </summary>
		public Legend Legend
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"Legend",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new Legend(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Name property returns or sets the name of the object. Read/write String. 
		/// </summary>
		public string Name
		{
			get
			{
				try
				{
					// A null name stays null. Any non-null value that is not a string throws
					// InvalidCastException.
					object obj = this.value.GetType().InvokeMember(
							"Name",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return (string)obj;
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"Name",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Perspective property returns or sets an integer that refers to the amount of perceived perspective to use when displaying a chart. The value can be 0 to 100. 
		/// </summary>
		public int Perspective
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(
							"Perspective",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"Perspective",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The PlotArea property returns a PlotArea object representing the plot area, including the axes and all gridlines.
		/// </summary>
		public PlotArea PlotArea
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"PlotArea",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new PlotArea(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The PlotVisibleOnly property returns or sets a boolean value that determines whether to plot only visible cells on a worksheet. True to plot only visible cells.
		/// </summary>
		public bool PlotVisibleOnly
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember(
							"PlotVisibleOnly",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"PlotVisibleOnly",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The RightAngleAxes property returns or sets a boolean value that describes the axes on charts other than 3D column charts. False causes the axes to be displayed as a wedge in the plot area.
		/// </summary>
		public object RightAngleAxes
		{
			get
			{
				try
				{
					// Typed as object, so whatever the host returns passes through unchanged and
					// is not forced into bool.
					object obj = this.value.GetType().InvokeMember(
							"RightAngleAxes",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return obj;
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"RightAngleAxes",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Rotation property returns or sets a variant indicating the rotation of the extruded shape about the z-axis (in degrees, from -360 degrees to 360 degrees; applies only to 3D charts).
		/// </summary>
		public object Rotation
		{
			get
			{
				try
				{
					// Typed as object, so the host's value comes back as is, with no conversion to
					// a number.
					object obj = this.value.GetType().InvokeMember(
							"Rotation",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return obj;
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"Rotation",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Subtype property returns or sets the chart subtype. 
		/// </summary>
		public int Subtype
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(
							"Subtype",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"Subtype",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Type property returns or sets the type of user interface object. See also the following table for a list of the possible values for type,along with brief descriptions of each one.
		/// </summary>
		public int Type
		{
			get
			{
				try
				{
					return (int)this.value.GetType().InvokeMember(
							"Type",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"Type",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Walls property returns a Walls (Microsoft.Office.Interop.Excel) object for the specified 3-D chart. 
		/// </summary>
		public Walls Walls
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"Walls",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new Walls(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Format property returns a ChartFormat object that represents the chart format.
		/// </summary>
		public ChartFormat Format
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"Format",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return new ChartFormat(obj);
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The ShowReportFilterFieldButtons property returns or sets a boolean indicating whether the report filter buttons are displayed on a PivotChart.
		/// </summary>
		public bool ShowReportFilterFieldButtons
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember(
							"ShowReportFilterFieldButtons",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"ShowReportFilterFieldButtons",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The ShowLegendFieldButtons property returns or sets a boolean indicating whether the legend field buttons are displayed on a PivotChart.
		/// </summary>
		public bool ShowLegendFieldButtons
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember(
							"ShowLegendFieldButtons",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"ShowLegendFieldButtons",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The ShowAxisFieldButtons property returns or sets a boolean indicating whether the axis field buttons are displayed on a PivotChart.
		/// </summary>
		public bool ShowAxisFieldButtons
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember(
							"ShowAxisFieldButtons",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"ShowAxisFieldButtons",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The ShowValueFieldButtons property returns or sets a boolean indicating whether the value field buttons are displayed on a PivotChart.
		/// </summary>
		public bool ShowValueFieldButtons
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember(
							"ShowValueFieldButtons",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"ShowValueFieldButtons",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The ShowAllFieldButtons property returns or sets a boolean indicating whether all field buttons are displayed on a PivotChart.
		/// </summary>
		public bool ShowAllFieldButtons
		{
			get
			{
				try
				{
					return (bool)this.value.GetType().InvokeMember(
							"ShowAllFieldButtons",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"ShowAllFieldButtons",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The AlternativeText property returns or sets a string that represents alternative text associated with the shape.
		/// </summary>
		public string AlternativeText
		{
			get
			{
				try
				{
					// A null text stays null. Any non-null value that is not a string throws
					// InvalidCastException.
					object obj = this.value.GetType().InvokeMember(
							"AlternativeText",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return (string)obj;
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"AlternativeText",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The Title property returns the chart title as a text string. This property can also be set using a string.
		/// </summary>
		public string Title
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"Title",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return (string)obj;
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"Title",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The CategoryLabelLevel property returns or sets the level of the labels in a chart. For a 2-D chart, xlCategoryLabelLevelAll shows all levels of the labels.
		/// </summary>
		public XlCategoryLabelLevel CategoryLabelLevel
		{
			get
			{
				try
				{
					// The number is converted to the local enum with no range check.
					return (XlCategoryLabelLevel)(int)this.value.GetType().InvokeMember(
							"CategoryLabelLevel",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"CategoryLabelLevel",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The SeriesNameLevel property returns or sets the level of the series names for multilevel categories in a chart.
		/// </summary>
		public XlSeriesNameLevel SeriesNameLevel
		{
			get
			{
				try
				{
					// The number is converted to the local enum with no range check.
					return (XlSeriesNameLevel)(int)this.value.GetType().InvokeMember(
							"SeriesNameLevel",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"SeriesNameLevel",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { (int)value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}

		/// <summary>
		/// The HasHiddenContent property returns a boolean indicating whether a chart is linked to hidden source data. True if the chart is linked to hidden source data (that is, the source data is in hidden rows or columns).
		/// </summary>
		public bool HasHiddenContent
		{
			get
			{
				try
				{
					// Read-only: there is no setter, so assigning this property does not compile.
					return (bool)this.value.GetType().InvokeMember(
							"HasHiddenContent",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			
		}

		/// <summary>
		/// The ChartColor property returns or sets the color palette of a chart. 
		/// </summary>
		public object ChartColor
		{
			get
			{
				try
				{
					object obj = this.value.GetType().InvokeMember(
							"ChartColor",
							System.Reflection.BindingFlags.GetProperty,
							null,
							this.value,
							null);
					if (obj != null)
						return obj;
					else
						return null;
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember(
							"ChartColor",
							System.Reflection.BindingFlags.SetProperty,
							null,
							this.value,
							new object[] { value });
				}
				catch (System.Reflection.TargetInvocationException t)
				{
					throw t.InnerException;
				}
			}
		}
		/// <summary>
		/// The ApplyDataLabels method displays and formats data labels for the chart.
		/// </summary>
		/// <param name="Type">Optional</param>
		/// <param name="LegendKey">Optional</param>
		/// <param name="AutoText">Optional</param>
		/// <param name="HasLeaderLines">Optional</param>
		/// <param name="ShowSeriesName">Optional</param>
		/// <param name="ShowCategoryName">Optional</param>
		/// <param name="ShowValue">Optional</param>
		/// <param name="ShowPercentage">Optional</param>
		/// <param name="ShowBubbleSize">Optional</param>
		/// <param name="Separator">Optional</param>
		public void ApplyDataLabels([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] XlDataLabelsType Type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object LegendKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object AutoText, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object HasLeaderLines, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ShowSeriesName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ShowCategoryName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ShowValue, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ShowPercentage, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ShowBubbleSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Separator)
		{
			// The order of the arguments here must match the host method's parameter order,
			// because the dispatch call binds them by position. A C# caller who leaves out an
			// [Optional] object parameter passes Type.Missing, which reaches the host as an
			// omitted argument, so the host applies its own default for it.
			object[] parameters = new object[] {
					((int)(Type)),
					LegendKey,
					AutoText,
					HasLeaderLines,
					ShowSeriesName,
					ShowCategoryName,
					ShowValue,
					ShowPercentage,
					ShowBubbleSize,
					Separator};

			try
			{
				this.value.GetType().InvokeMember(
						"ApplyDataLabels",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// Applies a custom chart type to the chart.
		/// </summary>
		/// <param name="ChartType">The XlChartType constant that specifies the new chart type.</param>
		/// <param name="TypeName">Optional</param>
		public void ApplyCustomType([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.XlChartType ChartType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object TypeName)
		{
			// Positional, like every method here. When TypeName is omitted, Type.Missing is passed
			// on so the host falls back to its default.
			object[] parameters = new object[] {
					ChartType,
					TypeName};

			try
			{
				this.value.GetType().InvokeMember(
						"ApplyCustomType",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The GetChartElement method identifies an object on a chart based on x and y coordinates.
		/// </summary>
		/// <param name="X">The x coordinate of the object.</param>
		/// <param name="Y">The y coordinate of the object.</param>
		/// <param name="ElementID">The value that identifies the chart element.</param>
		/// <param name="Arg1">The first argument. Read-only Long.</param>
		/// <param name="Arg2">The second argument. Read-only Long.</param>
		public void GetChartElement([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int X, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Y, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref int ElementID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref int Arg1, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref int Arg2)
		{
			// The array is built from copies of the arguments; the values the host writes back
			// into it are copied to ElementID, Arg1 and Arg2 after the call.
			object[] parameters = new object[] {
					X,
					Y,
					ElementID,
					Arg1,
					Arg2 };

			try
			{
				this.value.GetType().InvokeMember(
						"GetChartElement",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
				ElementID = (int)parameters[2];
				Arg1 = (int)parameters[3];
				Arg2 = (int)parameters[4];
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The SetSourceData method sets the default source data for a chart. For 3-D area, bar, column, line, pie, and surface charts, this sets the data for all the series; for other chart types, this sets the data for one series.
		/// </summary>
		/// <param name="Source">The source data range for a chart.</param>
		/// <param name="PlotBy">Optional</param>
		public void SetSourceData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string Source, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object PlotBy)
		{
			// PlotBy is passed untouched. If omitted it is Type.Missing, which the host treats as
			// not given.
			object[] parameters = new object[] {
					Source,
					PlotBy};

			try
			{
				this.value.GetType().InvokeMember(
						"SetSourceData",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The AutoFormat method automatically formats the chart.
		/// </summary>
		/// <param name="Gallery">The type of autoformat. </param>
		/// <param name="Format">Optional. The format to use in autoformatting the chart.</param>
		public void AutoFormat([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Gallery, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Format)
		{
			object[] parameters = new object[] {
					Gallery,
					Format};

			try
			{
				this.value.GetType().InvokeMember(
						"AutoFormat",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The SetBackgroundPicture method sets the background image for charts of type bubble, doughnut, or pie.
		/// </summary>
		/// <param name="FileName">The path to an existing image file, such as one created with a paint program. Must include the full path to the file.</param>
		public void SetBackgroundPicture([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName)
		{
			// The path goes to the host unchanged. Whether the file exists is checked only by the
			// host, and any failure comes back as the host's exception.
			object[] parameters = new object[] {
					FileName};

			try
			{
				this.value.GetType().InvokeMember(
						"SetBackgroundPicture",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The Paste method pastes the chart from the Clipboard onto the worksheet as a picture. 
		/// </summary>
		/// <param name="Type">Optional.</param>
		public void Paste([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Type)
		{
			object[] parameters = new object[] {
					Type};

			try
			{
				this.value.GetType().InvokeMember(
						"Paste",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// Sets the specified chart as the default chart. That is, any new charts created are based on this specified chart.
		/// </summary>
		/// <param name="Name">The name of the chart.</param>
		public void SetDefaultChart([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Name)
		{
			object[] parameters = new object[] {
					Name};

			try
			{
				this.value.GetType().InvokeMember(
						"SetDefaultChart",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The ApplyChartTemplate method applies the chart to a name from a chart template (.crtx) file.
		/// </summary>
		/// <param name="FileName">The path to the chart template (.crtx) file.</param>
		public void ApplyChartTemplate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName)
		{
			object[] parameters = new object[] {
					FileName};

			try
			{
				this.value.GetType().InvokeMember(
						"ApplyChartTemplate",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The SaveChartTemplate method saves a representation of the chart as a chart template (.crtx) file.
		/// </summary>
		/// <param name="FileName">The path to the chart template file.</param>
		public void SaveChartTemplate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName)
		{
			object[] parameters = new object[] {
					FileName};

			try
			{
				this.value.GetType().InvokeMember(
						"SaveChartTemplate",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// Method ClearToMatchStyle()
		/// </summary>
		public void ClearToMatchStyle()
		{
			try
			{
				// Passing null arguments invokes the method with no parameters.
				this.value.GetType().InvokeMember(
						"ClearToMatchStyle",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						null);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// Applies the built-in chart layout with the given index to the chart.
		/// </summary>
		/// <param name="Layout">The index of the built-in chart layout.</param>
		/// <param name="ChartType">Optional</param>
		public void ApplyLayout([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] int Layout, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ChartType)
		{
			object[] parameters = new object[] {
					Layout,
					ChartType};

			try
			{
				this.value.GetType().InvokeMember(
						"ApplyLayout",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The Refresh method updates the chart with any changes you have made to chart
		/// data.
		/// </summary>
		public void Refresh()
		{
			try
			{
				this.value.GetType().InvokeMember(
						"Refresh",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						null);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The AreaGroups method returns an area chart group, or a collection of all the area chart
		/// groups, on the chart.
		/// </summary>
		/// <param name="Index">
		/// Optional. You may substitute an index value in place of [xlPrimary or
		/// xlSecondary]. You may also use a Constant if the number falls between 1 and 2,
		/// inclusive.
		/// </param>
		/// <returns>Read-only object.</returns>
		public object AreaGroups([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index)
		{
			object[] parameters = new object[] {
					Index};

			try
			{
				// The chart group object or collection comes back raw and is not wrapped in
				// ChartGroup. Callers must cast it or call into it themselves.
				object obj = this.value.GetType().InvokeMember(
						"AreaGroups",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);

				if (obj != null)
					return obj;
				else 
					return null;
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The BarGroups method returns a bar chart group, or a collection of all the bar chart
		/// groups, on the chart.
		/// </summary>
		/// <param name="Index">
		/// Optional. You may substitute an index value in place of [xlPrimary or
		/// xlSecondary]. You may also use a Constant if the number falls between 1 and 2,
		/// inclusive.
		/// </param>
		/// <returns>Returns a ChartGroup object.</returns>
		public object BarGroups([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index)
		{
			object[] parameters = new object[] {
					Index};

			try
			{
				object obj = this.value.GetType().InvokeMember(
						"BarGroups",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);

				if (obj != null)
					return obj;
				else
					return null;
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The ColumnGroups method returns a column chart group, or a collection of all the column
		/// chart groups, on the chart. You cannot change the shape of a group in a 3-D
		/// chart using the ChartGroup object.
		/// </summary>
		/// <param name="Index">
		/// Optional. You may substitute an index value in place of [xlPrimary or
		/// xlSecondary]. You may also use a Constant if the number falls between 1 and 2,
		/// inclusive.
		/// </param>
		/// <returns>Read-only object.</returns>
		public object ColumnGroups([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index)
		{
			object[] parameters = new object[] {
					Index};

			try
			{
				object obj = this.value.GetType().InvokeMember(
						"ColumnGroups",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);

				if (obj != null)
					return obj;
				else
					return null;
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The LineGroups method returns a line chart group, or a collection of all the line chart
		/// groups, on the chart.
		/// </summary>
		/// <param name="Index">
		/// Optional. You may substitute an index value in place of [xlPrimary or
		/// xlSecondary]. You may also use a Constant if the number falls between 1 and 2,
		/// inclusive.
		/// </param>
		/// <returns>Read-only object.</returns>
		public object LineGroups([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index)
		{
			object[] parameters = new object[] {
					Index};

			try
			{
				object obj = this.value.GetType().InvokeMember(
						"LineGroups",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);

				if (obj != null)
					return obj;
				else
					return null;
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The PieGroups method returns a pie chart group, or a collection of all the pie chart
		/// groups, on the chart.
		/// </summary>
		/// <param name="Index">Optional. The index of the chart group. </param>
		/// <returns>Read-only. A ChartGroup object or a collection of ChartGroup objects. </returns>
		public object PieGroups([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index)
		{
			object[] parameters = new object[] {
					Index};

			try
			{
				object obj = this.value.GetType().InvokeMember(
						"PieGroups",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);

				if (obj != null)
					return obj;
				else
					return null;
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The DoughnutGroups method returns a donut chart group, or a collection of all the donut
		/// chart groups, on the chart.
		/// </summary>
		/// <param name="Index">
		/// Optional. You may substitute an index value in place of [xlPrimary or
		/// xlSecondary]. You may also use a Constant if the number falls between 1 and 2,
		/// inclusive.
		/// </param>
		/// <returns>Returns a ChartGroup object.</returns>
		public object DoughnutGroups([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index)
		{
			object[] parameters = new object[] {
					Index};

			try
			{
				object obj = this.value.GetType().InvokeMember(
						"DoughnutGroups",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);

				if (obj != null)
					return obj;
				else
					return null;
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The RadarGroups method returns a radar chart group, or a collection of all the radar chart
		/// groups, on the chart.
		/// </summary>
		/// <param name="Index">
		/// Optional. You may substitute an index value in place of [xlPrimary or
		/// xlSecondary]. You may also use a Constant if the number falls between 1 and 2,
		/// inclusive.
		/// </param>
		/// <returns>Read-only object.</returns>
		public object RadarGroups([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index)
		{
			object[] parameters = new object[] {
					Index};

			try
			{
				object obj = this.value.GetType().InvokeMember(
						"RadarGroups",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);

				if (obj != null)
					return obj;
				else
					return null;
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The XYGroups method returns an XY (Scatter), Surface (2D or 3D), Stock (Open-High-
		/// Low-Close) or Bubble chart group, or a collection of all the XY (Scatter), Surface (2D
		/// or 3D), Stock (Open-High- Low-Close) or Bubble chart groups, on the chart.
		/// </summary>
		/// <param name="Index">
		/// Optional. You may substitute an index value in place of [xlPrimary or
		/// xlSecondary]. You may also use a Constant if the number falls between 1 and 2,
		/// inclusive.
		/// </param>
		/// <returns>Read-only object.</returns>
		public object XYGroups([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index)
		{
			object[] parameters = new object[] {
					Index};

			try
			{
				object obj = this.value.GetType().InvokeMember(
						"XYGroups",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);

				if (obj != null)
					return obj;
				else
					return null;
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The _ApplyDataLabels method is required for interface compliance only. 
		/// </summary>
		/// <param name="Type">
		/// Optional.
		/// </param>
		/// <param name="LegendKey">
		/// Optional.
		/// </param>
		/// <param name="AutoText">
		/// Optional.
		/// </param>
		/// <param name="HasLeaderLines">
		/// Optional.
		/// </param>
		public void _ApplyDataLabels([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] XlDataLabelsType Type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object LegendKey, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object AutoText, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object HasLeaderLines)
		{
			// Has the same positional layout as the first four arguments of ApplyDataLabels.
			object[] parameters = new object[] {
					((int)(Type)),
					LegendKey,
					AutoText,
					HasLeaderLines};

			try
			{
				this.value.GetType().InvokeMember(
						"_ApplyDataLabels",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The Axes method returns the specified axis on the chart. 
		/// </summary>
		/// <param name="Type">
		/// Optional.
		/// </param>
		/// <param name="AxisGroup">
		/// The axis group from which to return the specified axis. 
		/// </param>
		/// <returns>
		/// Returns an ExcelObject that represents the specified axis. Axis or Axes object.
		/// </returns>
		public object Axes([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] XlAxisGroup AxisGroup)
		{
			// Type may be omitted, in which case Type.Missing is passed. AxisGroup is always sent,
			// as an int.
			object[] parameters = new object[] {
					Type,
					((int)(AxisGroup))};

			try
			{
				// Depending on the arguments, the host returns either a single axis or an axes
				// collection. Both come back as an untyped object.
				object obj = this.value.GetType().InvokeMember(
						"Axes",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);

				if (obj != null)
					return obj;
				else 
					return null;
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The ChartGroups method return a chart group, or a collection of all the chart groups, on
		/// a 3D chart. You cannot change the shape of a chart group in a 3D chart using the
		/// ChartGroup object.
		/// </summary>
		/// <param name="Index">
		/// Optional. The index of the chart group. 
		/// </param>
		/// <returns>
		///  Read-only. A ChartGroup object or a collection of ChartGroup objects.
		/// </returns>
		public object ChartGroups([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index)
		{
			object[] parameters = new object[] {
					Index};

			try
			{
				object obj = this.value.GetType().InvokeMember(
						"ChartGroups",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);

				if (obj != null)
					return obj;
				else
					return null;
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The ChartWizard method sets the options on the Microsoft Excel ChartWizard and, if
		/// desired, displays the ChartWizard.
		/// </summary>
		/// <param name="Source">
		/// Optional.
		/// </param>
		/// <param name="Gallery">
		/// Optional.
		/// </param>
		/// <param name="Format">
		/// Optional.
		/// </param>
		/// <param name="PlotBy">
		/// Optional.
		/// </param>
		/// <param name="CategoryLabels">
		/// Optional.
		/// </param>
		/// <param name="SeriesLabels">
		/// Optional.
		/// </param>
		/// <param name="HasLegend">
		/// Optional.
		/// </param>
		/// <param name="Title">
		/// Optional.
		/// </param>
		/// <param name="CategoryTitle">
		/// Optional.
		/// </param>
		/// <param name="ValueTitle">
		/// Optional.
		/// </param>
		/// <param name="ExtraTitle">
		/// Optional.
		/// </param>
		public void ChartWizard([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Source, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Gallery, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Format, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object PlotBy, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CategoryLabels, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SeriesLabels, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object HasLegend, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Title, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object CategoryTitle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ValueTitle, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object ExtraTitle)
		{
			// All eleven arguments are optional. Each one left out is passed as Type.Missing, and
			// they bind by position.
			object[] parameters = new object[] {
					Source,
					Gallery,
					Format,
					PlotBy,
					CategoryLabels,
					SeriesLabels,
					HasLegend,
					Title,
					CategoryTitle,
					ValueTitle,
					ExtraTitle};

			try
			{
				this.value.GetType().InvokeMember(
						"ChartWizard",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The Copy method copies the specified chart object to the Clipboard, a specific
		/// location, or a specified chart location on the same worksheet.
		/// </summary>
		/// <param name="Before">
		/// Optional.
		/// </param>
		/// <param name="After">
		/// Optional.
		/// </param>
		public void Copy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Before, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object After)
		{
			object[] parameters = new object[] {
					Before,
					After};

			try
			{
				this.value.GetType().InvokeMember(
						"Copy",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The CopyPicture method copies the chart as a picture to the Clipboard. 
		/// </summary>
		/// <param name="Appearance">
		/// Optional.
		/// </param>
		/// <param name="Format">
		/// Optional.
		/// </param>
		/// <param name="Size">
		/// Optional.
		/// </param>
		public void CopyPicture([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] XlPictureAppearance Appearance, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] XlCopyPictureFormat Format, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] XlPictureAppearance Size)
		{
			// All three enums are sent as ints, in the order the host expects.
			object[] parameters = new object[] {
					((int)(Appearance)),
					((int)(Format)),
					((int)(Size))};

			try
			{
				this.value.GetType().InvokeMember(
						"CopyPicture",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The Delete method deletes an object.
		/// </summary>
		public void Delete()
		{
			try
			{
				this.value.GetType().InvokeMember(
						"Delete",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						null);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The Export method saves a chart, and the objects on it, as a graphic to the specified
		/// file.
		/// </summary>
		/// <param name="FileName">
		/// The name of the export file.
		/// </param>
		/// <param name="FilterName">
		/// Optional.
		/// </param>
		/// <param name="Interactive">
		/// Optional.
		/// </param>
		/// <returns>
		/// Returns a Boolean value that is True if the chart is successfully exported.
		/// </returns>
		public bool Export([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] string FileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object FilterName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Interactive)
		{
			object[] parameters = new object[] {
					FileName,
					FilterName,
					Interactive};

			try
			{
				// The cast throws InvalidCastException if the host returns no boolean.
				return (bool)this.value.GetType().InvokeMember(
						"Export",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The Select method selects the object.
		/// </summary>
		/// <param name="Replace">
		/// Optional.
		/// </param>
		public void Select([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Replace)
		{
			object[] parameters = new object[] {
					Replace};

			try
			{
				this.value.GetType().InvokeMember(
						"Select",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The SeriesCollection method returns either a single Series object or a collection of Series
		/// objects.
		/// </summary>
		/// <param name="Index">
		/// Optional. Either the name or the index number of the series. Uses the return value
		/// from Microsoft.Office.Interop.Excel.XlSeriesCollectionEnum for a collection.
		/// </param>
		/// <returns>
		/// Read-only. Returns a Series object or a SeriesCollection collection.
		/// </returns>
		public object SeriesCollection([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index)
		{
			object[] parameters = new object[] {
					Index};

			try
			{
				// Depending on Index, the result is a single series or a collection. It is
				// returned untyped.
				object obj = this.value.GetType().InvokeMember(
						"SeriesCollection",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);

				if (obj != null)
					return obj;
				else
					return null;
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The SetElement method sets the chart's type based on the value of msoChartElementType.
		/// </summary>
		/// <param name="Element">
		/// MsoChartElementType. The form of the chart's axis.
		/// </param>
		public void SetElement([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] Microsoft.Office.Core.MsoChartElementType Element)
		{
			// The interop enum is passed as is, not converted to int first.
			object[] parameters = new object[] {
					Element};

			try
			{
				this.value.GetType().InvokeMember(
						"SetElement",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// The FullSeriesCollection method returns a collection of all the Series objects for a specific
		/// chart.
		/// </summary>
		/// <param name="Index">
		/// Optional. The index of the chart group.
		/// </param>
		/// <returns>
		/// Read-only. Returns a collection of Series objects.
		/// </returns>
		public object FullSeriesCollection([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index)
		{
			object[] parameters = new object[] {
					Index};

			try
			{
				object obj = this.value.GetType().InvokeMember(
						"FullSeriesCollection",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						parameters);

				if (obj != null)
					return obj;
				else
					return null;
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		/// <summary>
		/// Deletes hidden source data for a chart.
		/// </summary>
		public void DeleteHiddenContent()
		{
			try
			{
				this.value.GetType().InvokeMember(
						"DeleteHiddenContent",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						null);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}

		///<summary>
		/// The ClearToMatchColorStyle method resets the colors of a chart.
		/// </summary>
		public void ClearToMatchColorStyle()
		{
			try
			{
				this.value.GetType().InvokeMember(
						"ClearToMatchColorStyle",
						System.Reflection.BindingFlags.InvokeMethod,
						null,
						this.value,
						null);
			}
			catch (System.Reflection.TargetInvocationException t)
			{
				throw t.InnerException;
			}
		}	}
}
