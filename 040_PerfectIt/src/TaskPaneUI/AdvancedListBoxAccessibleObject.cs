using System;
using System.Windows.Forms;

using TorvoTor.Logging.NLog;
using PerfectIt.Word.TaskPaneUI;
using PerfectIt.DataTypes;

namespace PerfectIt.TaskPaneUI
{
	/// <summary>
	/// Provides information to accessibility client applications for instances of the <see cref="T:PerfectIt.TaskPaneUI.AdvancedListBox" /> class.
	/// </summary>
	public class AdvancedListBoxAccessibleObject : Control.ControlAccessibleObject
	{
		private static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(AdvancedListBoxAccessibleObject));

		private AdvancedListBox box;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:PerfectIt.TaskPaneUI.AdvancedListBoxAccessibleObject" /> class.
		/// </summary>
		/// <param name="advancedListBox">The accessible object of the AdvancedListBox class.</param>
		public AdvancedListBoxAccessibleObject(AdvancedListBox advancedListBox) : base(advancedListBox)
		{
            logger.TraceEnter(nameof(AdvancedListBoxAccessibleObject), null, new[] { nameof(advancedListBox) }, new object[] { advancedListBox });

			// The timestamp taken before the work is passed to TraceLeave on both the normal and
			// the exception path, so every traced exit is paired with its start.
			long __id = System.Diagnostics.Stopwatch.GetTimestamp();
			try
			{
				// The list box is kept so that the child, name and hit-test queries always read
				// its current items and selection rather than a snapshot.
				box = advancedListBox;
			}
			catch (System.Exception __ex)
			{
                logger.TraceLeave(nameof(AdvancedListBoxAccessibleObject), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { __ex });
				throw;
			}
            logger.TraceLeave(nameof(AdvancedListBoxAccessibleObject), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

		/// <summary>
		/// Gets the role of the accessible object.
		/// </summary>
		/// <returns>One of the <see cref="T:System.Windows.Forms.AccessibleRole" /> values indicating that the accessible object is a list.</returns>
		public override AccessibleRole Role
		{
			get { return AccessibleRole.List; }
		}

		/// <summary>
		/// Gets the help string associated with the accessible object.
		/// </summary>
		/// <returns>The help ("Use Up and Down Arrow Keys To Select Items") string associated with the accessible object.</returns>
		public override string Help
		{
			get { return PerfectIt.Properties.StringResource.use_arrow_keys_to_select; }
		}

		/// <summary>
		/// Gets the name of the accessible object.
		/// </summary>
		/// <returns>The value returned by the <see cref="P:System.Windows.Forms.Control.Name" /> property.</returns>
		public override string Name
		{
			// Screen readers announce the control's Name, so renaming the list box changes what
			// users hear.
			get { return box.Name; }
		}

		/// <summary>
		/// Gets the accessible object located at the specified screen coordinates.
		/// </summary>
		/// <param name="x">The horizontal screen coordinate.</param>
		/// <param name="y">The vertical screen coordinate.</param>
		/// <returns>
		/// The accessible object located at the specified screen coordinates.
		/// </returns>
		/// <filterpriority>1</filterpriority>
		public override AccessibleObject HitTest(int x, int y)
		{
            logger.TraceEnter(nameof(HitTest), null, new[] { nameof(x), nameof(y) }, new object[] { x, y });

			long __id = System.Diagnostics.Stopwatch.GetTimestamp();
			System.Windows.Forms.AccessibleObject __result;
			try
			{
				// When a selected ErrorItem exists, it is returned whatever the coordinates, even
				// if x and y lie outside the list. Each call builds a new accessible object, so
				// clients get a fresh instance on every hit test.
				var selected = box.SelectedItem as ErrorItem;
				if (selected != null)
				{
					__result = new ErrorItemAccessibleObject(selected, this);
				}
				else
				{
					// ClientRectangle is in client coordinates while x and y are screen
					// coordinates, so the rectangle is converted before the containment test.
					var boundary = box.RectangleToScreen(box.ClientRectangle);
					// With no selected ErrorItem, any point inside the list's client area reports
					// the list itself, and a point outside reports no object at all.
					__result = boundary.Contains(x, y) ? this : null;
				}
			}
			catch (System.Exception __ex)
			{
                logger.TraceLeave(nameof(HitTest), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { __ex });
				throw;
			}
            logger.TraceLeave(nameof(HitTest), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __result });
			return __result;
		}

		/// <summary>
		/// Gets the index-th child accessible object in the collection.
		/// </summary>
		/// <param name="index">The zero-based index of the child accessible object.</param>
		/// <returns>
		/// An <see cref="T:System.Windows.Forms.AccessibleObject" /> representing the child control specified by the index parameter.
		/// </returns>
		public override AccessibleObject GetChild(int index)
		{
            logger.TraceEnter(nameof(GetChild), null, new[] { nameof(index) }, new object[] { index });

			long __id = System.Diagnostics.Stopwatch.GetTimestamp();
			AccessibleObject __result = default(AccessibleObject);
			try
			{
				// Items[index] is not range-checked here, so an index outside 0..Count-1 throws
				// from Items and is logged and rethrown. An item that is not an ErrorItem becomes
				// null through "as", and the child object is still created around that null.
				__result = new ErrorItemAccessibleObject(box.Items[index] as ErrorItem, this);
			}
			catch (System.Exception __ex)
			{
                logger.TraceLeave(nameof(GetChild), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { __ex });
				throw;
			}
            logger.TraceLeave(nameof(GetChild), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __result });
            return __result;
		}

		/// <summary>
		/// Gets the number of children belonging to an accessible object.
		/// </summary>
		/// <returns>
		/// The number of list items within the list box control.
		/// </returns>
		public override int GetChildCount()
		{
            logger.TraceEnter(nameof(GetChildCount), null, null, null);

			long __id = System.Diagnostics.Stopwatch.GetTimestamp();
			int __result = default(int);
			try
			{
				// The child count is the raw item count, so it matches the indexes that GetChild
				// accepts.
				__result = box.Items.Count;
			}
			catch (System.Exception __ex)
			{
                logger.TraceLeave(nameof(GetChildCount), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { __ex });
				throw;
			}
            logger.TraceLeave(nameof(GetChildCount), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { __result });
			return __result;
		}
	}
}
