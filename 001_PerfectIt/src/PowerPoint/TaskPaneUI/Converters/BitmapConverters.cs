using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using TorvoTor.Controls;
using TorvoTor.Controls.Utilities;
using JetBrains.Annotations;
using WpfImage = System.Windows.Controls.Image;

namespace PerfectIt.PowerPoint.TaskPaneUI.Converters
{
    public static class BitmapConverters
    {
        #region Methods
        /// <summary>
        /// Caller must pass a non-null bitmap. An exception in the conversion propagates after the
        /// handle is released, so a null result is never returned.
        /// </summary>
        public static BitmapSource ConvertToBitmapSource( this Bitmap bitmap )
        {
            BitmapSource returnValue = null;

            // GetHbitmap creates a GDI handle the garbage collector does not free. The finally
            // block deletes it on both success and failure.
            IntPtr hBitmap = bitmap.GetHbitmap();
            try
            {
                returnValue = Imaging.CreateBitmapSourceFromHBitmap( hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions() );
            }
            finally
            {
                DeleteObject( hBitmap );
            }
            return returnValue;
        }

        /// <summary>
        /// Converts the image of a <see cref="TorvoTor.Controls.DpiImage"/> at the current DPI to a <see cref="BitmapSource"/>
        /// for display in a Wpf Image control.
        /// </summary>
        /// <returns><see langword="null"/> if no underlying <see cref="Bitmap"/> was found in the input <see cref="DpiImage"/>.</returns>
        [CanBeNull]
        public static BitmapSource ConvertAsDpiBitmapSource( this DpiImage dpiImage )
        {
            // Returns null when GetImage yields null or a non-Bitmap image, because of the as
            // cast.
            return (dpiImage.GetImage( Utils.DPI ) as Bitmap)?.ConvertToBitmapSource();
        }
        #endregion

        #region Helper Methods
        [DllImport( "gdi32.dll" )]
        [return: MarshalAs( UnmanagedType.Bool )]
        private static extern bool DeleteObject( IntPtr hObject );
        #endregion
    }
}
