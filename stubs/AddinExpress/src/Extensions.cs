// Stand-in for Add-in Express's AddinExpress.Extensions.ADXForm (the Form the task panes derive from),
// AddinExpress.Extensions.ADXContainerControlWD (the UserControl 040's TaskpaneContainer derives from),
// AddinExpress.ToolbarControls.ADXWordControlAdapter, and the namespaces AddinExpress.WD.Util/.UI/.Events that the add-in
// imports without using anything in them.
using System.ComponentModel;
using System.Windows.Forms;

namespace AddinExpress.Extensions
{
    public class ADXForm : Form
    {
    }

    public class ADXContainerControlWD : UserControl
    {
        /// <summary>Overridable, so a derived control can give its own inset.</summary>
        public new virtual Padding Padding
        {
            get => base.Padding;
            set => base.Padding = value;
        }
    }
}

namespace AddinExpress.ToolbarControls
{
    /// <summary>Hosted Word's command-bar controls; nothing here calls it.</summary>
    public class ADXWordControlAdapter : Component
    {
        public ADXWordControlAdapter()
        {
        }

        public ADXWordControlAdapter(IContainer container)
        {
            container.Add(this);
        }
    }
}

namespace AddinExpress.WD.Util
{
    internal static class NamespaceMarker
    {
    }
}

namespace AddinExpress.WD.UI
{
    internal static class NamespaceMarker
    {
    }
}

namespace AddinExpress.WD.Events
{
    internal static class NamespaceMarker
    {
    }
}
