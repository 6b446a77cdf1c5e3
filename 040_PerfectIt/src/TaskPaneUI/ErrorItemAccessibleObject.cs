using System;
using System.Windows.Forms;

using TorvoTor.Logging.NLog;
using PerfectIt.DataTypes;

namespace PerfectIt.TaskPaneUI
{
	/// <summary>
	/// Provides information to accessibility client applications about the <see cref="T:PerfectIt.TaskPaneUI.ErrorItem" /> class.
	/// </summary>
	public class ErrorItemAccessibleObject : AccessibleObject
	{
		private static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(ErrorItemAccessibleObject));

		private ErrorItem errorItem;

		/// <summary>
		/// The owning list's accessible object is stored but is not read by any member shown here.
		/// </summary>
		private readonly AdvancedListBoxAccessibleObject owner;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:PerfectIt.TaskPaneUI.ErrorItemAccessibleObject" /> class.
		/// </summary>
		/// <param name="errorItem">The error.</param>
		/// <param name="owner">The accessible object of the list box that contains the item.</param>
		public ErrorItemAccessibleObject(ErrorItem errorItem, AdvancedListBoxAccessibleObject owner)
		{
            logger.TraceEnter(nameof(ErrorItemAccessibleObject), null, new[] { nameof(errorItem), nameof(owner) }, new object[] { errorItem, owner });

            long __id = System.Diagnostics.Stopwatch.GetTimestamp();
			try
			{
				// The item is held by reference, so Name, Help and State reflect its current text
				// and light each time they are read.
				this.errorItem = errorItem;
				this.owner = owner;
			}
			catch (System.Exception __ex)
			{
                logger.TraceLeave(nameof(ErrorItemAccessibleObject), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { __ex });
				throw;
			}
            logger.TraceLeave(nameof(ErrorItemAccessibleObject), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

		/// <summary>
		/// Gets the name of the accessible object.
		/// </summary>
		/// <returns>
		/// The string representation of the error item. If the error is blank or white space, the method will return null.
		/// </returns>
		public override string Name
		{
			get
			{
				// ToString is evaluated twice, once for the test and once for the result. A blank
				// or whitespace-only text yields null instead of an empty name.
				if (!string.IsNullOrWhiteSpace(errorItem.ToString()))
				{
					return errorItem.ToString();
				}

				return null;
			}
		}

		/// <summary>
		/// Gets a string that describes the visual appearance of the specified object. Not all objects have this property.
		/// </summary>
		/// <returns>
		/// A string that describes the item type.
		/// </returns>
		/// <filterpriority>1</filterpriority>
		public override string Help
		{
			get
			{
				// Only Amber, Green and White have help text; any other light gives an empty
				// string rather than null.
				switch (errorItem.Light)
				{
					case TrafficLight.Amber:
                        return string.Format("Light yellow appears if a minor situation has arisen. For example, this can occur if PerfectIt identifies a precise issue but cannot fix it for you.");
					case TrafficLight.Green:
                        return string.Format("PerfectIt will fix this automatically for you now.");
					case TrafficLight.White:
                        return string.Format("Suspect but without a precise proposal available.");
					default:
						return string.Empty;
				}
			}
		}

		/// <summary>
		/// Gets the role of the accessible object.
		/// </summary>
		/// <returns>One of the <see cref="T:System.Windows.Forms.AccessibleRole" /> values representing the role of the accessible item.</returns>
		public override AccessibleRole Role
		{
			get
			{
				return AccessibleRole.ListItem;
			}
		}

		/// <summary>
		/// Modifies the selection or moves the keyboard focus of the accessible object.
		/// </summary>
		/// <param name="flags">One of the <see cref="T:System.Windows.Forms.AccessibleSelection" /> values specifying how to modify the selection or move focus.</param>
		/// <filterpriority>1</filterpriority>
		public override void Select(AccessibleSelection flags)
		{
            logger.TraceEnter(nameof(Select), null, new[] { nameof(flags) }, new object[] { flags });

			long __id = System.Diagnostics.Stopwatch.GetTimestamp();
			try
			{
				// Selection is passed straight to the base implementation; only the tracing is
				// added here.
				base.Select(flags);
			}
			catch (System.Exception __ex)
			{
                logger.TraceLeave(nameof(Select), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { __ex });
				throw;
			}
            logger.TraceLeave(nameof(Select), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
        }

		/// <summary>
		/// Gets the state of this accessible object.
		/// </summary>
		/// <returns>
		/// The state of this <see cref="T:System.Windows.Forms.AccessibleObject" />.
		/// </returns>
		/// <filterpriority>1</filterpriority>
		public override AccessibleStates State
		{
			get
			{
				AccessibleStates totalState = base.State;

				// report green items as selected
				if(errorItem.Light == TrafficLight.Green)
					totalState = totalState | AccessibleStates.Selected;

				return totalState;
			}
		}
	}
}
