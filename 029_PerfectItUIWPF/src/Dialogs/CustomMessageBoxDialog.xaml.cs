/*
 * Shows a modal message box in WPF. The constructor sets the title, text and size and picks an
 * icon, and the static ShowDialog builds the window and blocks until it closes. Icons come from
 * the Windows system icons, converted from their GDI handles into WPF images.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace PerfectIt.UI.WPF.Dialogs
{
    /// <summary>
    /// Recreation of System.Windows.Forms.MessageBox.ShowDialog, since that type is not imported in this project. WPF does not provide an equivalent.
    /// </summary>
    public partial class CustomMessageBoxDialog : Window
    {
        public CustomMessageBoxDialog(string message, MessageBoxImage messageBoxImage, string title = "Error Message", double height = 220, double width = 450)
        {
            InitializeComponent();
            Title = title;
            MessageText.Text = message;
            Height = height;
            Width = width;
            SetIcon(messageBoxImage);
        }
        private void OnOkClick(object sender, RoutedEventArgs e) => Close();
        private void SetIcon(MessageBoxImage messageBoxImage)
        {
            // MessageBoxImage aliases share values, so Error and Stop land on Hand, Warning on
            // Exclamation, and Asterisk on Information.
            switch (messageBoxImage)
            {
                case MessageBoxImage.Hand:
                    {
                        ShowIcon(SystemIcons.Error);
                        break;
                    }
                case MessageBoxImage.Exclamation:
                    {
                        ShowIcon(SystemIcons.Exclamation);
                        break;
                    }
                case MessageBoxImage.Information:
                    {
                        ShowIcon(SystemIcons.Information);
                        break;
                    }
                case MessageBoxImage.Question:
                    {
                        ShowIcon(SystemIcons.Question);
                        break;
                    }
                default:
                    {
                        // None and any other value collapse the image so that it takes no layout
                        // space.
                        IconImage.Visibility = System.Windows.Visibility.Collapsed;
                        break;
                    }
            }
        }

        private void ShowIcon(Icon icon)
        {
            // Int32Rect.Empty takes the whole icon, and the empty size options keep its native
            // size.
            var iconImage = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            IconImage.Source = iconImage;
        }

        public static bool? ShowDialog(string message, MessageBoxImage messageBoxImage, string title = "Error Message", double height = 220, double width = 450)
        {
            var customMessageBoxDialog = new CustomMessageBoxDialog(message, messageBoxImage, title, height, width);
            // The OK handler closes without setting DialogResult, so this returns false both after
            // OK and after closing the window.
            return customMessageBoxDialog.ShowDialog();
        }
    }
}
