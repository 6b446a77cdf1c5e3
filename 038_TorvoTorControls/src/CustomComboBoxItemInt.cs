/*
 * Like CustomComboBoxItem, but with an int Value, which defaults to 0 until it is set.
 */
namespace TorvoTor.Controls {
    public class CustomComboBoxItemInt {
        private string m_Text;
        private int m_Value;

        public CustomComboBoxItemInt() {
        }
        public string Text {
            get { return m_Text; }
            set { m_Text = value; }
        }

        public int Value {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// This returns null until Text is assigned, because m_Text starts as null.
        /// </summary>
        public override string ToString() {
            return Text;
        }
    }
}
