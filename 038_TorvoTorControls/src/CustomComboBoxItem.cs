/*
 * A text/value pair for list items. ToString returns Text so that lists show the text, while Value
 * carries a separate string.
 */
namespace TorvoTor.Controls {
	public class CustomComboBoxItem {
		private string m_Text;
		private string m_Value;

		public CustomComboBoxItem() {
		}
		public string Text {
			get { return m_Text; }
			set { m_Text = value; }
		}

		public string Value {
			get { return m_Value; }
			set { m_Value = value; }
		}

		public override string ToString() {
			return Text;
		}
	}

}
