/*
 * Gives the drop-down list's current text as its accessible name, or null when that text is null,
 * empty or only whitespace.
 */
using System.Windows.Forms;

namespace TorvoTor.Controls
{
    public class DropDownListAccessibleObject : Control.ControlAccessibleObject
    {
        private readonly DropDownList _dropDownList;

        public DropDownListAccessibleObject(DropDownList dropDownList) : base(dropDownList)
        {
            _dropDownList = dropDownList;
        }

        public override string Name
        {
            get
            {
                var text = _dropDownList?.Text;
                return string.IsNullOrWhiteSpace(text) ? null : text;
            }
        }
    }
}
