// Stand-in for Add-in Express's ribbon components (AddinExpress.MSO): tab, group, button, drop-down and item with the
// properties the add-in sets and their click/action events. A host program shows them and calls PerformClick/PerformAction.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace AddinExpress.MSO
{
    [Flags]
    public enum ADXRibbons
    {
        msrNone = 0,
        msrWordDocument = 1,
        msrPowerPointPresentation = 2,
    }

    public enum ADXRibbonXControlSize
    {
        RibbonControlSizeRegular = 0,
        RibbonControlSizeLarge = 1,
        Regular = RibbonControlSizeRegular,
        Large = RibbonControlSizeLarge,
    }

    /// <summary>The ribbon control a callback comes from.</summary>
    public interface IRibbonControl
    {
        string Id { get; }

        object Context { get; }

        string Tag { get; }
    }

    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

    public delegate void ADXRibbonOnActionSelected_EventHandler(object sender, IRibbonControl control, string selectedId, int selectedIndex);

    /// <summary>The ribbon controls inside a tab or group, in order.</summary>
    public class ADXRibbonControls : Collection<ADXRibbonCustomControl>
    {
    }

    /// <summary>The items of a drop-down, in order.</summary>
    public class ADXRibbonItems : Collection<ADXRibbonItem>
    {
    }

    public class ADXRibbonCustomControl : Component
    {
        public ADXRibbonCustomControl()
        {
        }

        public ADXRibbonCustomControl(IContainer container)
        {
            container.Add(this);
        }

        public string Id { get; set; }

        public string Caption { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public ADXRibbons Ribbons { get; set; }

        public Color ImageTransparentColor { get; set; }

        public string SuperTip { get; set; }

        /// <summary>Any object the add-in keeps on the control.</summary>
        public object Tag2 { get; set; }

        public ADXRibbonItem AsRibbonItem => this as ADXRibbonItem;
    }

    public class ADXRibbonTab : ADXRibbonCustomControl
    {
        public ADXRibbonTab()
        {
        }

        public ADXRibbonTab(IContainer container) : base(container)
        {
        }

        public ADXRibbonControls Controls { get; } = new ADXRibbonControls();
    }

    public class ADXRibbonGroup : ADXRibbonCustomControl
    {
        public ADXRibbonGroup()
        {
        }

        public ADXRibbonGroup(IContainer container) : base(container)
        {
        }

        public ADXRibbonControls Controls { get; } = new ADXRibbonControls();
    }

    public class ADXRibbonButton : ADXRibbonCustomControl
    {
        public ADXRibbonButton()
        {
        }

        public ADXRibbonButton(IContainer container) : base(container)
        {
        }

        public bool ShowCaption { get; set; } = true;

        public ADXRibbonXControlSize Size { get; set; }

        public Image Glyph { get; set; }

        public event ADXRibbonOnAction_EventHandler OnClick;

        /// <summary>What Office does when the user clicks the button (when it is enabled).</summary>
        public void PerformClick()
        {
            if (Enabled) OnClick?.Invoke(this, null, false);
        }
    }

    public class ADXRibbonItem : ADXRibbonCustomControl
    {
    }

    public class ADXRibbonCustomDropDown : ADXRibbonCustomControl
    {
        public ADXRibbonCustomDropDown()
        {
        }

        public ADXRibbonCustomDropDown(IContainer container) : base(container)
        {
        }

        public ADXRibbonItems Items { get; } = new ADXRibbonItems();

        public string SelectedItemId { get; set; }

        /// <summary>The text whose width sets the drop-down's width.</summary>
        public string SizeString { get; set; }

        public event ADXRibbonOnActionSelected_EventHandler OnAction;

        /// <summary>What Office does when the user picks the item at <paramref name="index"/> (when the drop-down is enabled).</summary>
        public void PerformAction(int index)
        {
            if (!Enabled) return;
            SelectedItemId = Items[index].Id;
            OnAction?.Invoke(this, null, SelectedItemId, index);
        }
    }

    public class ADXRibbonDropDown : ADXRibbonCustomDropDown
    {
        public ADXRibbonDropDown()
        {
        }

        public ADXRibbonDropDown(IContainer container) : base(container)
        {
        }
    }
}
