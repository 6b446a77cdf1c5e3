/*
 * Event data carrying an integer Index and an ErrorItem, both settable.
 */
using System;
using System.Windows.Controls;
using PerfectIt.DataTypes;

namespace PerfectIt.Word.TaskPaneUI
{
    internal class ListBoxButtonEventArgs : EventArgs
    {
        public int Index { get; set; }

        public ErrorItem Item { get; set; }
    }
}
