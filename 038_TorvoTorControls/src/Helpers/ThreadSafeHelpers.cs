/*
 * Reads and writes a control's or menu item's public instance property by name through reflection,
 * from any thread. When a cross-thread call is needed, the method calls itself through a matching
 * private delegate on the container's thread with Invoke, which waits for the result. That second
 * run needs no cross-thread call, so it does the reflection. Setting a missing or read-only
 * property does nothing, and getting a missing or write-only one yields default(T). The Text,
 * Value and Enabled helpers fix the property name and type.
 */
using System.Reflection;
using System.Windows.Forms;

namespace TorvoTor.Controls.Helpers
{
    public static class ThreadSafeHelpers
    {
        /// <summary>
        /// Invoke takes a Delegate, so each generic method is wrapped in a delegate type with its
        /// own signature.
        /// </summary>
        private delegate void SetPropertyDelegate<T>(Control container, Control ctrl, string name, T value);

        private delegate void SetMenuItemPropertyDelegate<T>(Control container, ToolStripMenuItem item, string name, T value);

        private delegate T GetPropertyDelegate<out T>(Control container, Control ctrl, string name);

        private delegate T GetMenuItemPropertyDelegate<out T>(Control container, ToolStripMenuItem ctrl, string name);

        /// <summary>
        /// The thread test is on ctrl but the call runs through container, so both must belong to
        /// the same thread.
        /// </summary>
        public static void SetProperty<T>(this Control container, Control ctrl, string name, T value)
        {
            if (ctrl.InvokeRequired)
            {
                SetPropertyDelegate<T> invoker = SetProperty;
                container.Invoke(invoker, new object[]
                {
                    container,
                    ctrl,
                    name,
                    value
                });
                return;
            }
            System.Reflection.PropertyInfo property = ctrl.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
            if (null != property && property.CanWrite)
            {
                property.SetValue(ctrl, value, null);
            }
        }

        /// <summary>
        /// The value is cast to T, so T must match the property type: a ProgressBar's Value read as
        /// int works, but read as string it throws.
        /// </summary>
        public static T GetProperty<T>(this Control container, Control ctrl, string name)
        {
            if (ctrl.InvokeRequired)
            {
                GetPropertyDelegate<T> getter = GetProperty<T>;
                return (T)container.Invoke(getter, new object[]
                {
                    container,
                    ctrl,
                    name
                });
            }
            System.Reflection.PropertyInfo property = ctrl.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
            if (null != property && property.CanRead)
            {
                return (T)property.GetValue(ctrl, null);
            }
            return default(T);
        }

        public static void SetText(this Control container, Control ctrl, string value)
        {
            container.SetProperty(ctrl, "Text", value);
        }

        public static string GetText(this Control container, Control ctrl)
        {
            return container.GetProperty<string>(ctrl, "Text");
        }

        /// <summary>
        /// WaitForm.ResetProgress uses this to put its ProgressBar back to 0.
        /// </summary>
        public static void SetValue(this Control container, Control ctrl, int value)
        {
            container.SetProperty(ctrl, "Value", value);
        }

        /// <summary>
        /// Returns 0 when the control has no readable Value property.
        /// </summary>
        public static int GetValue(this Control container, Control ctrl)
        {
            return container.GetProperty<int>(ctrl, "Value");
        }

        /// <summary>
        /// ToolStripMenuItem is not a Control and has no InvokeRequired, so the container's thread
        /// is tested instead.
        /// </summary>
        public static void SetMenuItemProperty<T>(this Control container, ToolStripMenuItem item, string name, T value)
        {
            if (container.InvokeRequired)
            {
                SetMenuItemPropertyDelegate<T> invoker = SetMenuItemProperty;
                container.Invoke(invoker, new object[]
                {
                    container,
                    item,
                    name,
                    value
                });
                return;
            }
            System.Reflection.PropertyInfo property = item.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
            if (null != property && property.CanWrite)
            {
                property.SetValue(item, value, null);
            }
        }
        public static T GetMenuItemProperty<T>(this Control container, ToolStripMenuItem ctrl, string name)
        {
            if (container.InvokeRequired)
            {
                GetMenuItemPropertyDelegate<T> getter = GetMenuItemProperty<T>;
                return (T)container.Invoke(getter, new object[]
                {
                    container,
                    ctrl,
                    name
                });
            }
            System.Reflection.PropertyInfo property = ctrl.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
            if (null != property && property.CanRead)
            {
                return (T)property.GetValue(ctrl, null);
            }
            return default(T);
        }

        public static void SetMenuItemEnabled(this Control container, ToolStripMenuItem ctrl, bool value)
        {
            container.SetMenuItemProperty(ctrl, "Enabled", value);
        }

        /// <summary>
        /// Yields false when Enabled cannot be read.
        /// </summary>
        public static bool GetMenuItemEnabled(this Control container, ToolStripMenuItem ctrl)
        {
            return container.GetMenuItemProperty<bool>(ctrl, "Enabled");
        }
    }
}
