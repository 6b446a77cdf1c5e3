/*
 * Sets and reads public instance properties of WinForms controls and menu items by name through
 * reflection, moving the call onto the UI thread when needed. Each generic get or set checks
 * InvokeRequired; if it is true, the method wraps itself in a matching private delegate and passes
 * the same arguments to container.Invoke, so the repeated call runs on the owning thread and takes
 * the reflection branch. The Text, Value and Enabled helpers only supply a property name to these.
 */
using System.Reflection;
using System.Windows.Forms;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Helper class to make it easier to work with multi-threaded applications and strings, labels, controls etc
    /// </summary>
    public static class ThreadSafeHelpers
    {
        public static void SetProperty<T>(this Control container, Control ctrl, string name, T value)
        {
            // The test is on ctrl, but Invoke runs the call on the thread that owns container's
            // handle.
            if (ctrl.InvokeRequired)
            {
                // Turning the method group into a delegate lets Invoke call SetProperty again with
                // the array's arguments, in the delegate's parameter order.
                SetPropertyThreadSafe<T> method = SetProperty;
                container.Invoke(method, new object[] { container, ctrl, name, value });
            }
            else
            {
                var p = ctrl.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
                // A property that is missing, non-public or read-only is skipped without an error,
                // so a wrong name passes unnoticed.
                if (null != p && p.CanWrite)
                {
                    p.SetValue(ctrl, value, null);
                }
            }
        }

        public static T GetProperty<T>(this Control container, Control ctrl, string name)
        {
            if (ctrl.InvokeRequired)
            {
                GetPropertyThreadSafe<T> method = GetProperty<T>;
                // Invoke returns object, so the result is cast back to T; the repeated call
                // returns default(T) itself when the property is absent.
                return (T)container.Invoke(method, new object[] { container, ctrl, name });
            }
            else
            {
                var p = ctrl.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
                if (null != p && p.CanRead)
                {
                    // The cast throws InvalidCastException if the property's type does not match
                    // T, for example when reading Text as int.
                    return (T)p.GetValue(ctrl, null);
                }
            }
            // Reached when the property is missing or write-only: null for string, false for bool.
            return default(T);
        }

        public static void SetText(this Control container, Control ctrl, string value)
        {
            container.SetProperty(ctrl, nameof(ctrl.Text), value);
        }

        public static string GetText(this Control container, Control ctrl)
        {
            return container.GetProperty<string>(ctrl, nameof(ctrl.Text));
        }

        public static void SetValue(this Control container, Control ctrl, int value)
        {
            // The value goes to the control's int Value property (a progress bar's), as in 038's
            // ThreadSafeHelpers; a control without one is left unchanged.
            container.SetProperty(ctrl, "Value", value);
        }

        public static int GetValue(this Control container, Control ctrl)
        {
            // This reads the int Value property; a control without one gives 0.
            return container.GetProperty<int>(ctrl, "Value");
        }

        public static void SetMenuItemProperty<T>(this Control container, ToolStripMenuItem item, string name, T value)
        {
            // ToolStripMenuItem is not a Control and has no InvokeRequired, so the container's
            // thread decides where the call runs.
            if (container.InvokeRequired)
            {
                SetMenuItemPropertyThreadSafe<T> method = SetMenuItemProperty;
                container.Invoke(method, new object[] { container, item, name, value });
            }
            else
            {
                var p = item.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
                if (null != p && p.CanWrite)
                {
                    p.SetValue(item, value, null);
                }
            }
        }

        public static T GetMenuItemProperty<T>(this Control container, ToolStripMenuItem ctrl, string name)
        {
            if (container.InvokeRequired)
            {
                GetMenuItemPropertyThreadSafe<T> method = GetMenuItemProperty<T>;
                return (T)container.Invoke(method, new object[] { container, ctrl, name });
            }
            else
            {
                var p = ctrl.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
                if (null != p && p.CanRead)
                {
                    return (T)p.GetValue(ctrl, null);
                }
            }
            return default(T);
        }

        public static void SetMenuItemEnabled(this Control container, ToolStripMenuItem ctrl, bool value)
        {
            container.SetMenuItemProperty(ctrl, nameof(ctrl.Enabled), value);
        }

        public static bool GetMenuItemEnabled(this Control container, ToolStripMenuItem ctrl)
        {
            return container.GetMenuItemProperty<bool>(ctrl, nameof(ctrl.Enabled));
        }

        /// <summary>
        /// These delegate types match the generic methods' signatures so that the method groups can
        /// be passed to Control.Invoke, which takes a Delegate.
        /// </summary>
        private delegate T GetMenuItemPropertyThreadSafe<T>(Control container, ToolStripMenuItem ctrl, string name);
        private delegate void SetPropertyThreadSafe<T>(Control container, Control ctrl, string name, T value);
        private delegate T GetPropertyThreadSafe<T>(Control container, Control ctrl, string name);
        private delegate void SetMenuItemPropertyThreadSafe<T>(Control container, ToolStripMenuItem item, string name, T value);


    }
}
