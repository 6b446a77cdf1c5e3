/*
 * Attached properties that let any input element act like a toggle button. IsChecked holds a
 * three-state value, and whenever it changes on a UIElement it raises the ToggleButton Checked,
 * Unchecked or Indeterminate routed event from that element, so handlers and styles written for
 * toggle buttons still react. Setting IsVirtualToggleButton to true subscribes mouse and keyboard
 * handlers that flip IsChecked through UpdateIsChecked, and setting it back to false removes them.
 * Because IsChecked binds two-way by default, a flip made by a click or key press flows back to a
 * bound source.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace App.ToggleButtons2
{
    internal static class ToggleButtonBehavior
    {
        /// <summary>
        /// The default is false, so the changed callback and its routed event only run once the
        /// value first differs from false; the Journal flag marks the value for keeping in
        /// navigation journal entries.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.RegisterAttached("IsChecked", typeof(bool?), typeof(ToggleButtonBehavior), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, new PropertyChangedCallback(ToggleButtonBehavior.OnIsCheckedChanged)));
        /// <summary>
        /// The callback runs only on a real change, so setting true twice does not subscribe the
        /// handlers twice.
        /// </summary>
        public static readonly DependencyProperty IsVirtualToggleButtonProperty = DependencyProperty.RegisterAttached("IsVirtualToggleButton", typeof(bool), typeof(ToggleButtonBehavior), new FrameworkPropertyMetadata(false, new PropertyChangedCallback(ToggleButtonBehavior.OnIsVirtualToggleButtonChanged)));

        public static bool? GetIsChecked(DependencyObject o)
        {
            return (bool?)o.GetValue(ToggleButtonBehavior.IsCheckedProperty);
        }

        public static void SetIsChecked(DependencyObject o, bool? value)
        {
            o.SetValue(ToggleButtonBehavior.IsCheckedProperty, value);
        }

        private static void OnIsCheckedChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            // Only UIElements raise events here; on other dependency objects the value is stored
            // silently.
            if (!(o is UIElement element))
                return;
            bool? newValue = (bool?)e.NewValue;
            // true raises Checked, false raises Unchecked and null raises Indeterminate.
            if (newValue.HasValue)
            {
                if (newValue.GetValueOrDefault())
                    element.RaiseChecked();
                else
                    element.RaiseUnchecked();
            }
            else
                element.RaiseIndeterminate();
        }

        public static bool GetIsVirtualToggleButton(DependencyObject o)
        {
            return (bool)o.GetValue(ToggleButtonBehavior.IsVirtualToggleButtonProperty);
        }

        public static void SetIsVirtualToggleButton(DependencyObject o, bool value)
        {
            o.SetValue(ToggleButtonBehavior.IsVirtualToggleButtonProperty, value);
        }

        private static void OnIsVirtualToggleButtonChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            if (!(o is IInputElement element))
                return;
            if ((bool)e.NewValue)
            {
                element.MouseLeftButtonDown += ToggleButtonBehavior.OnMouseLeftButtonDown;
                element.KeyDown += OnKeyDown;
            }
            else
            {
                element.MouseLeftButtonDown -= ToggleButtonBehavior.OnMouseLeftButtonDown;
                element.KeyDown -= OnKeyDown;
            }
        }

        /// <summary>
        /// Returns the raised args so a caller can inspect them afterwards, or null when there is
        /// no source.
        /// </summary>
        internal static RoutedEventArgs RaiseChecked(this UIElement source)
        {
            if (source == null)
                return null;
            RoutedEventArgs e = new RoutedEventArgs()
            {
                RoutedEvent = ToggleButton.CheckedEvent
            };
            RaiseEvent(source, e);
            return e;
        }

        internal static RoutedEventArgs RaiseUnchecked(this UIElement source)
        {
            if (source == null)
                return null;
            RoutedEventArgs e = new RoutedEventArgs()
            {
                RoutedEvent = ToggleButton.UncheckedEvent
            };
            RaiseEvent(source, e);
            return e;
        }

        internal static RoutedEventArgs RaiseIndeterminate(this UIElement source)
        {
            if (source == null)
                return null;
            RoutedEventArgs e = new RoutedEventArgs()
            {
                RoutedEvent = ToggleButton.IndeterminateEvent
            };
            RaiseEvent(source, e);
            return e;
        }

        private static void OnMouseLeftButtonDown(object source, MouseButtonEventArgs e)
        {
            // Marking the press handled keeps ancestor handlers that ignore handled events from
            // also acting on it.
            e.Handled = true;
            ToggleButtonBehavior.UpdateIsChecked(source as DependencyObject);
        }

        private static void OnKeyDown(object source, KeyEventArgs e)
        {
            // Ignores keys bubbling up from child elements, so only key presses aimed at this
            // element itself toggle it.
            if (e.OriginalSource != source)
                return;
            if (e.Key == Key.Space)
            {
                // Alt+Space is left alone: nothing toggles and the event stays unhandled.
                if ((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)
                    return;
                ToggleButtonBehavior.UpdateIsChecked(source as DependencyObject);
                e.Handled = true;
            }
            else
            {
                // Return toggles only on elements whose KeyboardNavigation.AcceptsReturn is true;
                // any other key passes through unhandled.
                if (e.Key != Key.Return || !(bool)(source as DependencyObject).GetValue(KeyboardNavigation.AcceptsReturnProperty))
                    return;
                ToggleButtonBehavior.UpdateIsChecked(source as DependencyObject);
                e.Handled = true;
            }
        }

        private static void UpdateIsChecked(DependencyObject o)
        {
            // Clicks and keys never produce null: true becomes false, false becomes true, and null
            // becomes false because HasValue is false for null.
            bool? isChecked = ToggleButtonBehavior.GetIsChecked(o);
            ToggleButtonBehavior.SetIsChecked(o, new bool?(isChecked.HasValue && !isChecked.GetValueOrDefault()));
        }

        private static void RaiseEvent(DependencyObject source, RoutedEventArgs e)
        {
            // ContentElement sources are handled as well; any other kind of object raises nothing.
            if (source is UIElement uiElement)
                uiElement.RaiseEvent(e);
            else if (source is ContentElement contentElement)
                contentElement.RaiseEvent(e);
        }
    }
}
