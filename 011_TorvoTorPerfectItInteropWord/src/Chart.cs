/*
 * Wraps a late-bound chart object held as a plain object and forwards its members to it by name
 * through Type.InvokeMember, so no compile-time interop type for the chart is needed. Each method
 * copies its arguments into a fresh object array in the callee's parameter order, calls the
 * same-named member, and converts the reply. Most enum arguments go out as int and come back
 * through int. Sub-objects come back either raw or wrapped in a matching wrapper class. Every
 * InvokeMember call catches TargetInvocationException and rethrows its inner exception, so callers
 * see the error raised by the chart itself. The wrapped object is set at construction and shared
 * by all members.
 */
namespace TorvoTor.PerfectIt.Interop.Word
{
	using global::System;
	using global::System.Runtime.InteropServices;
	using global::System.Reflection;
	using global::Microsoft.Office.Core;
	using global::Microsoft.Vbe.Interop;
	/// <summary>
	/// Holds no state besides the wrapped object, so two Chart instances built around the same
	/// object act on the same chart. The wrapper never releases the object; its lifetime is left to
	/// the caller and the runtime.
	/// </summary>
	public class Chart
	{
		/// <summary>
		/// Stores the object as given, with no null or type check. A null value makes every later
		/// member throw NullReferenceException at this.value.GetType(). An object lacking a
		/// requested member fails only when that member is called, not here.
		/// </summary>
		public Chart(object value)
		{
			this.value = value;
		}
		
		/// <summary>
		/// The late-bound target that every member dispatches on. It is internal, so other classes
		/// in the assembly can reach the raw object, and no member of this class reassigns it after
		/// the constructor.
		/// </summary>
		internal object value;
		
		/// <summary>
		/// Because of this attribute, each use site gets a compiler warning. The getter returns the
		/// same raw object the wrapper dispatches on, so changes made through it are seen by every
		/// member of this wrapper.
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
		/// Index is forwarded without conversion and the reply is returned as the raw object.
		/// Properties such as Legend wrap their result, but this method does not.
		/// </summary>
		public object SeriesCollection([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index)
		{
			// One slot per parameter of the COM method, in its declared order; the position, not
			// the C# name, decides which argument the chart receives.
			object[] paramList = new object[1];
			paramList[0] = Index;
			try
			{
				// BindingFlags.InvokeMethod calls SeriesCollection as a method, looked up by name
				// on the object's runtime type; for a COM object this goes through late-bound
				// dispatch.
				object result = this.value.GetType().InvokeMember("SeriesCollection", BindingFlags.InvokeMethod, null, this.value, paramList);
				// Both branches yield the same value, so a null reply reaches the caller as null
				// and any other reply passes through untouched.
				if ((result == null))
				{
					return null;
				}
				else
				{
					return result;
				}
			}
			catch (TargetInvocationException targetInvocationException)
			{
				// Unwrapping means callers see the chart's own exception type rather than the
				// reflection wrapper. Only TargetInvocationException is caught, so binding
				// failures and other exceptions raised by InvokeMember itself pass through as they
				// are.
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Ten arguments go to the COM method by position. Only Type is required and converted; the
		/// other nine are forwarded exactly as the caller passed them.
		/// </summary>
		public void ApplyDataLabels([In, MarshalAs(UnmanagedType.Struct)] XlDataLabelsType Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object LegendKey, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AutoText, [In, Optional, MarshalAs(UnmanagedType.Struct)] object HasLeaderLines, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ShowSeriesName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ShowCategoryName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ShowValue, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ShowPercentage, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ShowBubbleSize, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Separator)
		{
			object[] paramList = new object[10];
			// The cast sends the enum's underlying number. For example, a member whose value is 2
			// goes out as boxed int 2, and a value with no named member is sent as its number too.
			paramList[0] = ((int)(Type));
			paramList[1] = LegendKey;
			paramList[2] = AutoText;
			paramList[3] = HasLeaderLines;
			paramList[4] = ShowSeriesName;
			paramList[5] = ShowCategoryName;
			paramList[6] = ShowValue;
			paramList[7] = ShowPercentage;
			paramList[8] = ShowBubbleSize;
			// Separator is the last slot, index 9. Reordering these assignments would send values
			// to the wrong parameters with no compile-time error.
			paramList[9] = Separator;
			try
			{
				// The reply, if any, is discarded.
				this.value.GetType().InvokeMember("ApplyDataLabels", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Sets a chart type and an optional type name in one call and returns nothing.
		/// </summary>
		public void ApplyCustomType([In, MarshalAs(UnmanagedType.Struct)] global::Microsoft.Office.Core.XlChartType ChartType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TypeName)
		{
			object[] paramList = new object[2];
			// ApplyDataLabels casts its enum to int, but ChartType is stored here as the enum
			// value itself, so the boxed argument carries the enum type to InvokeMember.
			paramList[0] = ChartType;
			paramList[1] = TypeName;
			try
			{
				this.value.GetType().InvokeMember("ApplyCustomType", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// All five integers are passed in a fresh array. The values the COM method writes back
		/// land in paramList and are copied to ElementID, Arg1 and Arg2.
		/// </summary>
		public void GetChartElement([In, MarshalAs(UnmanagedType.Struct)] int x, [In, MarshalAs(UnmanagedType.Struct)] int y, [In, Out, MarshalAs(UnmanagedType.Struct)] ref int ElementID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref int Arg1, [In, Out, MarshalAs(UnmanagedType.Struct)] ref int Arg2)
		{
			// Slots 2 to 4 start with the caller's current values, so what the caller passes in is
			// what the chart receives as the incoming ElementID, Arg1 and Arg2.
			object[] paramList = new object[5];
			paramList[0] = x;
			paramList[1] = y;
			paramList[2] = ElementID;
			paramList[3] = Arg1;
			paramList[4] = Arg2;
			try
			{
				// The same array object is passed, so whatever InvokeMember leaves in it is
				// visible here after the call.
				this.value.GetType().InvokeMember("GetChartElement", BindingFlags.InvokeMethod, null, this.value, paramList);
				// Each slot is unboxed straight to int. A slot holding anything other than a boxed
				// int throws InvalidCastException, which the catch below does not handle. For
				// example, if slot 3 fails, ElementID has already been updated but Arg1 and Arg2
				// have not.
				ElementID = (int)paramList[2];
				Arg1 = (int)paramList[3];
				Arg2 = (int)paramList[4];
			}
			catch (TargetInvocationException targetInvocationException)
			{
				// If the call itself fails, the ref arguments keep the caller's original values,
				// because the copy-back lines never run.
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Source is typed string and always sent in slot 0. PlotBy is an untyped object forwarded
		/// as given, unlike the PlotBy property, which converts through XlRowCol.
		/// </summary>
		public void SetSourceData([In, MarshalAs(UnmanagedType.Struct)] string Source, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PlotBy)
		{
			object[] paramList = new object[2];
			paramList[0] = Source;
			paramList[1] = PlotBy;
			try
			{
				this.value.GetType().InvokeMember("SetSourceData", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Here the optional Type comes first and the required AxisGroup second. AxisGroup is
		/// converted to int in slot 1, Type passes through unchanged, and the reply is returned
		/// raw.
		/// </summary>
		public object Axes([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type, [In, MarshalAs(UnmanagedType.Struct)] XlAxisGroup AxisGroup)
		{
			object[] paramList = new object[2];
			paramList[0] = Type;
			paramList[1] = ((int)(AxisGroup));
			try
			{
				object result = this.value.GetType().InvokeMember("Axes", BindingFlags.InvokeMethod, null, this.value, paramList);
				if ((result == null))
				{
					return null;
				}
				else
				{
					return result;
				}
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Gallery is a plain int sent as is, and Format is forwarded unchanged. Nothing is
		/// returned.
		/// </summary>
		public void AutoFormat([In, MarshalAs(UnmanagedType.Struct)] int Gallery, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Format)
		{
			object[] paramList = new object[2];
			paramList[0] = Gallery;
			paramList[1] = Format;
			try
			{
				this.value.GetType().InvokeMember("AutoFormat", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// The file name goes to the chart verbatim, with no path or existence check here. A bad
		/// path surfaces as the chart's own exception through the unwrapping catch.
		/// </summary>
		public void SetBackgroundPicture([In, MarshalAs(UnmanagedType.Struct)] string FileName)
		{
			object[] paramList = new object[1];
			paramList[0] = FileName;
			try
			{
				this.value.GetType().InvokeMember("SetBackgroundPicture", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// All eleven arguments are optional objects copied in order into slots 0 to 10. None is
		/// converted, so which values are accepted is decided entirely on the COM side.
		/// </summary>
		public void ChartWizard([In, Optional, MarshalAs(UnmanagedType.Struct)] object Source, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Gallery, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Format, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PlotBy, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CategoryLabels, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SeriesLabels, [In, Optional, MarshalAs(UnmanagedType.Struct)] object HasLegend, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Title, [In, Optional, MarshalAs(UnmanagedType.Struct)] object CategoryTitle, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ValueTitle, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ExtraTitle)
		{
			object[] paramList = new object[11];
			paramList[0] = Source;
			paramList[1] = Gallery;
			paramList[2] = Format;
			paramList[3] = PlotBy;
			paramList[4] = CategoryLabels;
			paramList[5] = SeriesLabels;
			paramList[6] = HasLegend;
			paramList[7] = Title;
			paramList[8] = CategoryTitle;
			paramList[9] = ValueTitle;
			paramList[10] = ExtraTitle;
			try
			{
				this.value.GetType().InvokeMember("ChartWizard", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Each of the three enum arguments is converted to its int value before dispatch, in the
		/// same order as the parameters.
		/// </summary>
		public void CopyPicture([In, MarshalAs(UnmanagedType.Struct)] XlPictureAppearance Appearance, [In, MarshalAs(UnmanagedType.Struct)] XlCopyPictureFormat Format, [In, MarshalAs(UnmanagedType.Struct)] XlPictureAppearance Size)
		{
			object[] paramList = new object[3];
			paramList[0] = ((int)(Appearance));
			paramList[1] = ((int)(Format));
			paramList[2] = ((int)(Size));
			try
			{
				this.value.GetType().InvokeMember("CopyPicture", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Type is forwarded unchanged and any reply is ignored.
		/// </summary>
		public void Paste([In, Optional, MarshalAs(UnmanagedType.Struct)] object Type)
		{
			object[] paramList = new object[1];
			paramList[0] = Type;
			try
			{
				this.value.GetType().InvokeMember("Paste", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Returns the chart's reply as a bool. FilterName and Interactive are forwarded as given
		/// after the file name.
		/// </summary>
		public bool Export([In, MarshalAs(UnmanagedType.Struct)] string FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object FilterName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Interactive)
		{
			object[] paramList = new object[3];
			paramList[0] = FileName;
			paramList[1] = FilterName;
			paramList[2] = Interactive;
			try
			{
				// The cast unboxes the reply. A null reply throws NullReferenceException and a
				// non-bool reply throws InvalidCastException; the handler below catches neither.
				return ((bool)(this.value.GetType().InvokeMember("Export", BindingFlags.InvokeMethod, null, this.value, paramList)));
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Name is typed object, not string, so whatever the caller passes is forwarded without
		/// conversion.
		/// </summary>
		public void SetDefaultChart([In, MarshalAs(UnmanagedType.Struct)] object Name)
		{
			object[] paramList = new object[1];
			paramList[0] = Name;
			try
			{
				this.value.GetType().InvokeMember("SetDefaultChart", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Sends one file name string to the chart and returns nothing; no file access happens on
		/// this side.
		/// </summary>
		public void ApplyChartTemplate([In, MarshalAs(UnmanagedType.Struct)] string FileName)
		{
			object[] paramList = new object[1];
			paramList[0] = FileName;
			try
			{
				this.value.GetType().InvokeMember("ApplyChartTemplate", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Mirrors ApplyChartTemplate: the same one-string array, dispatched under a different
		/// member name, with the reply ignored.
		/// </summary>
		public void SaveChartTemplate([In, MarshalAs(UnmanagedType.Struct)] string FileName)
		{
			object[] paramList = new object[1];
			paramList[0] = FileName;
			try
			{
				this.value.GetType().InvokeMember("SaveChartTemplate", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Passing null as the argument array calls the member with no arguments. Every
		/// parameterless method and every property getter here uses this form.
		/// </summary>
		public void ClearToMatchStyle()
		{
			try
			{
				this.value.GetType().InvokeMember("ClearToMatchStyle", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Layout is a plain int sent as is, and the optional ChartType follows unchanged in slot
		/// 1.
		/// </summary>
		public void ApplyLayout([In, MarshalAs(UnmanagedType.Struct)] int Layout, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ChartType)
		{
			object[] paramList = new object[2];
			paramList[0] = Layout;
			paramList[1] = ChartType;
			try
			{
				this.value.GetType().InvokeMember("ApplyLayout", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// A parameterless action whose reply, if any, is discarded. Failures surface through the
		/// unwrapping catch like every other call here.
		/// </summary>
		public void Refresh()
		{
			try
			{
				this.value.GetType().InvokeMember("Refresh", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// The MsoChartElementType value is placed in the array as the enum itself, not cast to
		/// int.
		/// </summary>
		public void SetElement([In, MarshalAs(UnmanagedType.Struct)] MsoChartElementType Element)
		{
			object[] paramList = new object[1];
			paramList[0] = Element;
			try
			{
				this.value.GetType().InvokeMember("SetElement", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// The group lookups from here through XYGroups share one shape: forward Index, call the
		/// same-named method, and return the raw reply. Only the member name differs.
		/// </summary>
		public object AreaGroups([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index)
		{
			object[] paramList = new object[1];
			paramList[0] = Index;
			try
			{
				object result = this.value.GetType().InvokeMember("AreaGroups", BindingFlags.InvokeMethod, null, this.value, paramList);
				if ((result == null))
				{
					return null;
				}
				else
				{
					return result;
				}
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Same shape as AreaGroups, dispatching to BarGroups.
		/// </summary>
		public object BarGroups([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index)
		{
			object[] paramList = new object[1];
			paramList[0] = Index;
			try
			{
				object result = this.value.GetType().InvokeMember("BarGroups", BindingFlags.InvokeMethod, null, this.value, paramList);
				if ((result == null))
				{
					return null;
				}
				else
				{
					return result;
				}
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Same shape as AreaGroups, dispatching to ColumnGroups.
		/// </summary>
		public object ColumnGroups([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index)
		{
			object[] paramList = new object[1];
			paramList[0] = Index;
			try
			{
				object result = this.value.GetType().InvokeMember("ColumnGroups", BindingFlags.InvokeMethod, null, this.value, paramList);
				if ((result == null))
				{
					return null;
				}
				else
				{
					return result;
				}
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Same shape as AreaGroups, dispatching to LineGroups.
		/// </summary>
		public object LineGroups([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index)
		{
			object[] paramList = new object[1];
			paramList[0] = Index;
			try
			{
				object result = this.value.GetType().InvokeMember("LineGroups", BindingFlags.InvokeMethod, null, this.value, paramList);
				if ((result == null))
				{
					return null;
				}
				else
				{
					return result;
				}
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Same shape as AreaGroups, dispatching to PieGroups.
		/// </summary>
		public object PieGroups([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index)
		{
			object[] paramList = new object[1];
			paramList[0] = Index;
			try
			{
				object result = this.value.GetType().InvokeMember("PieGroups", BindingFlags.InvokeMethod, null, this.value, paramList);
				if ((result == null))
				{
					return null;
				}
				else
				{
					return result;
				}
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Same shape as AreaGroups, dispatching to DoughnutGroups.
		/// </summary>
		public object DoughnutGroups([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index)
		{
			object[] paramList = new object[1];
			paramList[0] = Index;
			try
			{
				object result = this.value.GetType().InvokeMember("DoughnutGroups", BindingFlags.InvokeMethod, null, this.value, paramList);
				if ((result == null))
				{
					return null;
				}
				else
				{
					return result;
				}
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Same shape as AreaGroups, dispatching to RadarGroups.
		/// </summary>
		public object RadarGroups([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index)
		{
			object[] paramList = new object[1];
			paramList[0] = Index;
			try
			{
				object result = this.value.GetType().InvokeMember("RadarGroups", BindingFlags.InvokeMethod, null, this.value, paramList);
				if ((result == null))
				{
					return null;
				}
				else
				{
					return result;
				}
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Last of the group lookups. Like the others, it returns its reply unwrapped, whereas the
		/// 3-D and surface group properties further down wrap theirs in ChartGroup.
		/// </summary>
		public object XYGroups([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index)
		{
			object[] paramList = new object[1];
			paramList[0] = Index;
			try
			{
				object result = this.value.GetType().InvokeMember("XYGroups", BindingFlags.InvokeMethod, null, this.value, paramList);
				if ((result == null))
				{
					return null;
				}
				else
				{
					return result;
				}
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Unlike the other parameterless actions, Delete returns the chart's reply. It comes back
		/// raw and may be null.
		/// </summary>
		public object Delete()
		{
			try
			{
				object result = this.value.GetType().InvokeMember("Delete", BindingFlags.InvokeMethod, null, this.value, null);
				if ((result == null))
				{
					return null;
				}
				else
				{
					return result;
				}
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Before and After are forwarded as given in that order. Nothing is returned.
		/// </summary>
		public void Copy([In, Optional, MarshalAs(UnmanagedType.Struct)] object Before, [In, Optional, MarshalAs(UnmanagedType.Struct)] object After)
		{
			object[] paramList = new object[2];
			paramList[0] = Before;
			paramList[1] = After;
			try
			{
				this.value.GetType().InvokeMember("Copy", BindingFlags.InvokeMethod, null, this.value, paramList);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Replace is forwarded unchanged and the chart's reply is returned raw.
		/// </summary>
		public object Select([In, Optional, MarshalAs(UnmanagedType.Struct)] object Replace)
		{
			object[] paramList = new object[1];
			paramList[0] = Replace;
			try
			{
				object result = this.value.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, this.value, paramList);
				if ((result == null))
				{
					return null;
				}
				else
				{
					return result;
				}
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Same shape as SeriesCollection but dispatches to FullSeriesCollection. The reply is
		/// returned unwrapped.
		/// </summary>
		public object FullSeriesCollection([In, Optional, MarshalAs(UnmanagedType.Struct)] object Index)
		{
			object[] paramList = new object[1];
			paramList[0] = Index;
			try
			{
				object result = this.value.GetType().InvokeMember("FullSeriesCollection", BindingFlags.InvokeMethod, null, this.value, paramList);
				if ((result == null))
				{
					return null;
				}
				else
				{
					return result;
				}
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Takes no arguments and returns nothing. HasHiddenContent further down is a read-only
		/// property on the same object.
		/// </summary>
		public void DeleteHiddenContent()
		{
			try
			{
				this.value.GetType().InvokeMember("DeleteHiddenContent", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// A parameterless action like ClearToMatchStyle, dispatched under its own member name.
		/// </summary>
		public void ClearToMatchColorStyle()
		{
			try
			{
				this.value.GetType().InvokeMember("ClearToMatchColorStyle", BindingFlags.InvokeMethod, null, this.value, null);
			}
			catch (TargetInvocationException targetInvocationException)
			{
				throw targetInvocationException.InnerException;
			}
		}
		
		/// <summary>
		/// Properties use BindingFlags.GetProperty with a null argument array. Parent returns the
		/// raw reply without wrapping it.
		/// </summary>
		public object Parent
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Parent", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return result;
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Boolean getters unbox the reply to bool, so a null or non-bool reply throws outside the
		/// catch. This holds for every bool property below.
		/// </summary>
		public bool HasTitle
		{
			get
			{
				try
				{
					return ((bool)(this.value.GetType().InvokeMember("HasTitle", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			// Inside a setter, value is the incoming bool and this.value is the wrapped chart. The
			// bool is boxed into a one-element array and sent with BindingFlags.SetProperty.
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HasTitle", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// A non-null reply is wrapped in a new ChartTitle on each read, so two reads give distinct
		/// wrapper objects over the chart's title. A null reply yields null rather than a wrapper
		/// around null.
		/// </summary>
		public ChartTitle ChartTitle
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("ChartTitle", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new ChartTitle(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Integer getters unbox the reply straight to int. A reply boxed as another numeric type,
		/// such as short or double, throws InvalidCastException instead of converting.
		/// </summary>
		public int DepthPercent
		{
			get
			{
				try
				{
					return ((int)(this.value.GetType().InvokeMember("DepthPercent", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			// The int is boxed and sent as is. No range check happens here, so any limit is left
			// to the chart.
			set
			{
				try
				{
					this.value.GetType().InvokeMember("DepthPercent", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same int get and set as DepthPercent, dispatched under Elevation.
		/// </summary>
		public int Elevation
		{
			get
			{
				try
				{
					return ((int)(this.value.GetType().InvokeMember("Elevation", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Elevation", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same int get and set as DepthPercent, dispatched under GapDepth.
		/// </summary>
		public int GapDepth
		{
			get
			{
				try
				{
					return ((int)(this.value.GetType().InvokeMember("GapDepth", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("GapDepth", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same int get and set as DepthPercent, dispatched under HeightPercent.
		/// </summary>
		public int HeightPercent
		{
			get
			{
				try
				{
					return ((int)(this.value.GetType().InvokeMember("HeightPercent", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HeightPercent", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same int get and set as DepthPercent, dispatched under Perspective.
		/// </summary>
		public int Perspective
		{
			get
			{
				try
				{
					return ((int)(this.value.GetType().InvokeMember("Perspective", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Perspective", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Typed object, so values pass both ways without conversion. The getter returns whatever
		/// the chart replies, null included, and the setter forwards any object.
		/// </summary>
		public object RightAngleAxes
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("RightAngleAxes", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return result;
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("RightAngleAxes", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same untyped get and set as RightAngleAxes, so Rotation is not forced to an int on this
		/// side.
		/// </summary>
		public object Rotation
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Rotation", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return result;
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Rotation", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// The getter unboxes the reply to int and then casts to the enum, so the reply must be a
		/// boxed int. A number with no named member still converts and is returned as is.
		/// </summary>
		public XlDisplayBlanksAs DisplayBlanksAs
		{
			get
			{
				try
				{
					return ((XlDisplayBlanksAs)(int)(this.value.GetType().InvokeMember("DisplayBlanksAs", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					// The setter sends the enum's int value, undoing the conversion the getter
					// applies.
					this.value.GetType().InvokeMember("DisplayBlanksAs", BindingFlags.SetProperty, null, this.value, new object[] {
								((int)(value))});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Exposed as a raw int with the same unboxing rule as DepthPercent.
		/// </summary>
		public int SubType
		{
			get
			{
				try
				{
					return ((int)(this.value.GetType().InvokeMember("SubType", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("SubType", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Exposed as a raw int, not an enum, so callers compare it against numbers themselves.
		/// </summary>
		public int Type
		{
			get
			{
				try
				{
					return ((int)(this.value.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("Type", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// A non-null reply is wrapped in a new Corners on each read. Like every wrapped sub-object
		/// in this class, it has no setter.
		/// </summary>
		public Corners Corners
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Corners", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new Corners(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// The getter unboxes the reply directly to XlChartType. The runtime allows this when the
		/// reply is boxed as the enum's underlying integer type. The setter sends the enum value
		/// itself rather than an int, unlike DisplayBlanksAs.
		/// </summary>
		public global::Microsoft.Office.Core.XlChartType ChartType
		{
			get
			{
				try
				{
					return ((global::Microsoft.Office.Core.XlChartType)(this.value.GetType().InvokeMember("ChartType", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ChartType", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Boolean flag with the same get and set pattern as HasTitle. The DataTable property below
		/// returns null whenever the chart replies with null.
		/// </summary>
		public bool HasDataTable
		{
			get
			{
				try
				{
					return ((bool)(this.value.GetType().InvokeMember("HasDataTable", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HasDataTable", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same int round trip as DisplayBlanksAs, but for XlRowCol. SetSourceData and ChartWizard
		/// take their PlotBy as an untyped object instead.
		/// </summary>
		public XlRowCol PlotBy
		{
			get
			{
				try
				{
					return ((XlRowCol)(int)(this.value.GetType().InvokeMember("PlotBy", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("PlotBy", BindingFlags.SetProperty, null, this.value, new object[] {
								((int)(value))});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Boolean flag read and written through the same GetProperty and SetProperty pair as
		/// HasTitle. Legend below gives the wrapped legend object.
		/// </summary>
		public bool HasLegend
		{
			get
			{
				try
				{
					return ((bool)(this.value.GetType().InvokeMember("HasLegend", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HasLegend", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Wrapped in a new Legend on each read, or null when the chart returns null.
		/// </summary>
		public Legend Legend
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Legend", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new Legend(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Walls, SideWall and BackWall all wrap their reply in the same Walls class, each fetched
		/// under a different member name.
		/// </summary>
		public Walls Walls
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Walls", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new Walls(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Wrapped in a new Floor on each read, or null when the chart returns null.
		/// </summary>
		public Floor Floor
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Floor", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new Floor(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Wrapped in a new PlotArea on each read, or null when the chart returns null.
		/// </summary>
		public PlotArea PlotArea
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("PlotArea", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new PlotArea(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Boolean flag with the same unboxing rule and setter as HasTitle.
		/// </summary>
		public bool PlotVisibleOnly
		{
			get
			{
				try
				{
					return ((bool)(this.value.GetType().InvokeMember("PlotVisibleOnly", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("PlotVisibleOnly", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Wrapped in a new ChartArea on each read, or null when the chart returns null.
		/// </summary>
		public ChartArea ChartArea
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("ChartArea", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new ChartArea(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Boolean flag with the same unboxing rule and setter as HasTitle.
		/// </summary>
		public bool AutoScaling
		{
			get
			{
				try
				{
					return ((bool)(this.value.GetType().InvokeMember("AutoScaling", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("AutoScaling", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Wrapped in a new DataTable on each read, or null when the chart returns null.
		/// HasDataTable above is the matching flag on the same object.
		/// </summary>
		public DataTable DataTable
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("DataTable", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new DataTable(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same int round trip as DisplayBlanksAs, converting through XlBarShape.
		/// </summary>
		public XlBarShape BarShape
		{
			get
			{
				try
				{
					return ((XlBarShape)(int)(this.value.GetType().InvokeMember("BarShape", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("BarShape", BindingFlags.SetProperty, null, this.value, new object[] {
								((int)(value))});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Reuses the Walls wrapper, dispatched under SideWall.
		/// </summary>
		public Walls SideWall
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("SideWall", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new Walls(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Reuses the Walls wrapper, dispatched under BackWall.
		/// </summary>
		public Walls BackWall
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("BackWall", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new Walls(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Untyped in both directions, like RightAngleAxes: the raw reply is returned and any
		/// object is forwarded on set.
		/// </summary>
		public object ChartStyle
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("ChartStyle", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return result;
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ChartStyle", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Read-only and untyped; the raw reply is returned unwrapped.
		/// </summary>
		public object PivotLayout
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("PivotLayout", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return result;
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Boolean flag with the same unboxing rule and setter as HasTitle.
		/// </summary>
		public bool HasPivotFields
		{
			get
			{
				try
				{
					return ((bool)(this.value.GetType().InvokeMember("HasPivotFields", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("HasPivotFields", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Boolean flag with the same unboxing rule and setter as HasTitle.
		/// </summary>
		public bool ShowDataLabelsOverMaximum
		{
			get
			{
				try
				{
					return ((bool)(this.value.GetType().InvokeMember("ShowDataLabelsOverMaximum", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ShowDataLabelsOverMaximum", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Wrapped in a new ChartData on each read, or null when the chart returns null.
		/// </summary>
		public ChartData ChartData
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("ChartData", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new ChartData(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Read-only and untyped; the raw reply is returned without a wrapper.
		/// </summary>
		public object Shapes
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Shapes", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return result;
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Read-only and untyped; the raw reply is returned without a wrapper.
		/// </summary>
		public object Application
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Application", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return result;
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Read-only int; the reply must be a boxed int to unbox.
		/// </summary>
		public int Creator
		{
			get
			{
				try
				{
					return ((int)(this.value.GetType().InvokeMember("Creator", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// The six 3-D and surface group properties all wrap their reply in ChartGroup. The group
		/// lookup methods above return raw objects instead.
		/// </summary>
		public ChartGroup Area3DGroup
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Area3DGroup", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new ChartGroup(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same ChartGroup wrapping as Area3DGroup, dispatched under Bar3DGroup.
		/// </summary>
		public ChartGroup Bar3DGroup
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Bar3DGroup", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new ChartGroup(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same ChartGroup wrapping as Area3DGroup, dispatched under Column3DGroup.
		/// </summary>
		public ChartGroup Column3DGroup
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Column3DGroup", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new ChartGroup(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same ChartGroup wrapping as Area3DGroup, dispatched under Line3DGroup.
		/// </summary>
		public ChartGroup Line3DGroup
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Line3DGroup", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new ChartGroup(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same ChartGroup wrapping as Area3DGroup, dispatched under Pie3DGroup.
		/// </summary>
		public ChartGroup Pie3DGroup
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("Pie3DGroup", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new ChartGroup(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same ChartGroup wrapping as Area3DGroup, dispatched under SurfaceGroup.
		/// </summary>
		public ChartGroup SurfaceGroup
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("SurfaceGroup", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return (new ChartGroup(result));
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Each of the five field-button flags maps to a same-named bool property. Setting one here
		/// sends only that one property, with no change to the others from this side.
		/// </summary>
		public bool ShowReportFilterFieldButtons
		{
			get
			{
				try
				{
					return ((bool)(this.value.GetType().InvokeMember("ShowReportFilterFieldButtons", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ShowReportFilterFieldButtons", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Boolean flag with the same unboxing rule and setter as the other field-button
		/// properties.
		/// </summary>
		public bool ShowLegendFieldButtons
		{
			get
			{
				try
				{
					return ((bool)(this.value.GetType().InvokeMember("ShowLegendFieldButtons", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ShowLegendFieldButtons", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Boolean flag with the same unboxing rule and setter as the other field-button
		/// properties.
		/// </summary>
		public bool ShowAxisFieldButtons
		{
			get
			{
				try
				{
					return ((bool)(this.value.GetType().InvokeMember("ShowAxisFieldButtons", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ShowAxisFieldButtons", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Boolean flag with the same unboxing rule and setter as the other field-button
		/// properties.
		/// </summary>
		public bool ShowValueFieldButtons
		{
			get
			{
				try
				{
					return ((bool)(this.value.GetType().InvokeMember("ShowValueFieldButtons", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ShowValueFieldButtons", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Sent as a single SetProperty call. Any effect on the four individual field-button flags
		/// happens only on the chart side.
		/// </summary>
		public bool ShowAllFieldButtons
		{
			get
			{
				try
				{
					return ((bool)(this.value.GetType().InvokeMember("ShowAllFieldButtons", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ShowAllFieldButtons", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same int round trip as DisplayBlanksAs, converting through XlCategoryLabelLevel.
		/// </summary>
		public XlCategoryLabelLevel CategoryLabelLevel
		{
			get
			{
				try
				{
					return ((XlCategoryLabelLevel)(int)(this.value.GetType().InvokeMember("CategoryLabelLevel", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("CategoryLabelLevel", BindingFlags.SetProperty, null, this.value, new object[] {
								((int)(value))});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Same int round trip as DisplayBlanksAs, converting through XlSeriesNameLevel.
		/// </summary>
		public XlSeriesNameLevel SeriesNameLevel
		{
			get
			{
				try
				{
					return ((XlSeriesNameLevel)(int)(this.value.GetType().InvokeMember("SeriesNameLevel", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("SeriesNameLevel", BindingFlags.SetProperty, null, this.value, new object[] {
								((int)(value))});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Read-only bool with the same unboxing rule as HasTitle. DeleteHiddenContent above acts
		/// on the same object.
		/// </summary>
		public bool HasHiddenContent
		{
			get
			{
				try
				{
					return ((bool)(this.value.GetType().InvokeMember("HasHiddenContent", BindingFlags.GetProperty, null, this.value, null)));
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
		
		/// <summary>
		/// Untyped in both directions, like ChartStyle: the raw reply is returned and any object is
		/// forwarded on set.
		/// </summary>
		public object ChartColor
		{
			get
			{
				try
				{
					object result = this.value.GetType().InvokeMember("ChartColor", BindingFlags.GetProperty, null, this.value, null);
					if ((result == null))
					{
						return null;
					}
					else
					{
						return result;
					}
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
			set
			{
				try
				{
					this.value.GetType().InvokeMember("ChartColor", BindingFlags.SetProperty, null, this.value, new object[] {
								value});
				}
				catch (TargetInvocationException targetInvocationException)
				{
					throw targetInvocationException.InnerException;
				}
			}
		}
	}
}
