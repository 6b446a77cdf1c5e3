// Written new: members of the top menu that the Word task pane calls and the first commit does
// not hold.
namespace PerfectIt.Word.TaskPaneUI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using TorvoTor.PerfectIt.DataTypes.Styles;

    public partial class TopMenu
    {
        private StylesMenuItem donationStyles;

        /// <summary>
        /// The styles listed under Customize; created on first use.
        /// </summary>
        internal StylesMenuItem DonationStyles
        {
            get
            {
                if (donationStyles == null)
                {
                    donationStyles = new StylesMenuItem { Name = "donationStylesMenuItem", Text = "Styles" };
                    customizeMenuItem.DropDownItems.Add(donationStyles);
                }
                return donationStyles;
            }
        }
    }

    /// <summary>
    /// A menu item listing styles: the application styles, then the custom ones, with the selected
    /// style checked.
    /// </summary>
    public class StylesMenuItem : MainStripMenuItemEx
    {
        /// <summary>
        /// Lists again the styles that pass the filter; the two groups are parted by a separator
        /// when both have entries.
        /// </summary>
        internal void RefreshDropDown(IEnumerable<StyleId> applicationStyles, IEnumerable<StyleId> customStyles, StyleId selectedStyle, Func<StyleId, bool> filter)
        {
            DropDownItems.Clear();
            var application = applicationStyles.Where(filter).ToList();
            var custom = customStyles.Where(filter).ToList();
            foreach (var id in application)
                DropDownItems.Add(new ToolStripMenuItem(id.Name) { Tag = id, Checked = id == selectedStyle });
            if (application.Count > 0 && custom.Count > 0)
                DropDownItems.Add(new ToolStripSeparator());
            foreach (var id in custom)
                DropDownItems.Add(new ToolStripMenuItem(id.Name) { Tag = id, Checked = id == selectedStyle });
        }
    }
}
