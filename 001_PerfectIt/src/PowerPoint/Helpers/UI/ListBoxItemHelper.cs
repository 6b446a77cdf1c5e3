using System.Collections.Generic;
using System.Linq;

namespace PerfectIt.PowerPoint.Helpers.UI
{
    /// <summary>
    /// Pure index arithmetic over the caller's list; neither method changes the list or the
    /// selection it is given.
    /// </summary>
    public static class ListBoxItemHelper
    {
        /// <summary>
        /// Moves up the selected item
        /// </summary>
        /// <param name="list">List of items in list box</param>
        /// <param name="currentSelectedItem">Current selected item</param>        
        /// <returns>The previous item if the currently selected item is after index 0 and is less than count. Otherwise returns the currentSelectedItem, or the first item if the currentSelectedItem is null.</returns>
        public static T MoveUpList<T>(List<T> list, T currentSelectedItem)
        {
            // Get the index of the item before the selected item or return the same item if the item before isn't there.
            var currentIndex = currentSelectedItem == null ? default : list.IndexOf(currentSelectedItem);
            // A null selection gives index 0 and an item not in the list gives -1, so both fail
            // the > 0 test and fall through. An empty list returns the selection or, when that is
            // null, default(T).
            return list.Any() && currentIndex > 0 && currentIndex <= list.Count - 1 ?
                list.ElementAtOrDefault(currentIndex - 1) :
                    currentSelectedItem ?? list.ElementAtOrDefault(0);
        }

        /// <summary>
        /// Moves down the selected item
        /// </summary>
        /// <param name="list">List of items in list box</param>
        /// <param name="currentSelectedItem">Current selected item</param>        
        /// <returns>The next item if the currently selected item is before the last item. Otherwise returns the currentSelectedItem, or the first item if the currentSelectedItem is null.</returns>
        public static T MoveDownList<T>(List<T> list, T currentSelectedItem)
        {
            // Get the index of the item after the selected item or return the same item if the item after isn't there.
            var currentIndex = currentSelectedItem == null ? -1 : list.IndexOf(currentSelectedItem);
            // Null starts at -1 so the first move lands on index 0. An item not in the list also
            // gives -1 and so jumps to the first item. At the last index the selection comes back
            // unchanged.
            return list.Any() && currentIndex < list.Count - 1 ?
                        list.ElementAtOrDefault(currentIndex + 1) :
                            currentSelectedItem ?? list.ElementAtOrDefault(0);
        }
    }
}
