/*
 * A dialog that asks for a style name, with drop-down lists of the available styles. Choosing a
 * style in the first list fills the text box with a name built from that style by StyleIdCreator.
 * OK, or Enter in the text box, copies the text into TextInputted and closes with DialogResult.OK;
 * Cancel closes without setting it. Hit testing is rewritten so the window cannot be resized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;

namespace PerfectIt
{
    public class CombineStyles : Form
    {
        private readonly IStyleService service;
        public string TextInputted;
        private System.ComponentModel.IContainer components = null;
        private PerfectIt.CustomControls.ExTextBox TextBox1;
        private Button ButtonOK;
        private Button ButtonCancel;
        private Label Label1;
        private PerfectIt.CustomControls.ExComboBox ComboBox1;
        private Label Label2;
        private Label Label3;
        private PerfectIt.CustomControls.ExComboBox ComboBox2;

        /// <summary>
        /// List entry that shows DisplayText and keeps the style id as a string in Value, turned
        /// back into a StyleId by cast.
        /// </summary>
        private class ComboBoxItem
        {
            private string displayText_;
            private string value_;
            public override string ToString()
            {
                return DisplayText;
            }
            public string DisplayText
            {
                get { return displayText_; }
                set { displayText_ = value; }
            }
            public string Value
            {
                get { return value_; }
                set { value_ = value; }
            }
        }

        /// <summary>
        /// The designer hides both lists, so they are shown here and filled from the same item
        /// array.
        /// </summary>
        public CombineStyles(IStyleService service, string strStartLabel, string defaultTextBox)
        {
            InitializeComponent();

            this.Label1.Text = strStartLabel;
            this.TextBox1.Text = defaultTextBox;
            this.ActiveControl = TextBox1;
            this.service = service;
            ComboBox1.Visible = true;
            ComboBox2.Visible = true;
            var availableStyles = service.GetAvailableStyles(false).ToList();
            // Value comes from the explicit StyleId-to-string conversion, which SetSelectedItem
            // and GetSelectedItem compare against and cast back.
            var items = availableStyles.Select(x => new ComboBoxItem { DisplayText = x.Name, Value = (string)x }).ToArray();

            ComboBox1.Items.AddRange(items);
            ComboBox2.Items.AddRange(items);
        }

        /// <summary>
        /// Selects the entry whose Value matches styleId and fills the text box. The handler is
        /// detached around the selection so the text is set only once, by the explicit SetText
        /// call. With no match, nothing changes.
        /// </summary>
        public void SetSelectedItem(StyleId styleId)
        {
            foreach (var item in ComboBox1.Items)
            {
                var localItem = ((ComboBoxItem)item);
                if (localItem.Value == (string)styleId)
                {
                    ComboBox1.SelectedIndexChanged -= ComboBox1_SelectedIndexChanged;
                    ComboBox1.SelectedItem = item;
                    SetText(PerfectIt.Presenters.StyleIdCreator.CreateStyleIdFromParent(service, styleId));
                    ComboBox1.SelectedIndexChanged += ComboBox1_SelectedIndexChanged;
                    return;
                }
            }
        }

        /// <summary>
        /// With no selection the ?. yields a null string before the cast.
        /// </summary>
        public StyleId GetSelectedItem()=> (StyleId)(ComboBox1.SelectedItem as ComboBoxItem)?.Value;

        private void SetText(StyleId styleid)
        {
            TextBox1.Text = styleid.Name;
        }

        /// <summary>
        /// Reports the sizing borders as a plain border so that
        /// the dialog cannot be resized.
        /// </summary>
        /// <param name="m">The window message.</param>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_NCHITTEST = 0x0084;
            if (m.Msg == WM_NCHITTEST)
            {
                //result within the sizing borders
                int result = (int)m.Result;
                // Codes 10 to 17 are the left, right, top and bottom sizing edges and their
                // corners; all of them are reported as 0x12.
                if ((result >= 10) && (result <= 17))
                {
                    m.Result = new IntPtr(0x12);
                }
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // TextInputted is set only on this path, so it stays unchanged after Cancel.
            TextInputted = TextBox1.Text;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void TextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms the dialog the same way as the OK button.
            if (e.KeyCode == Keys.Return)
                OKButton_Click(sender, e);
        }

        private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = ComboBox1.SelectedItem as ComboBoxItem;
            // Regenerates the text box name from the newly chosen style.
            SetText(PerfectIt.Presenters.StyleIdCreator.CreateStyleIdFromParent(service, (StyleId)comboBox.Value));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.TextBox1 = new PerfectIt.CustomControls.ExTextBox();
            this.ComboBox1 = new PerfectIt.CustomControls.ExComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.ComboBox2 = new PerfectIt.CustomControls.ExComboBox();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(190, 146);
            this.ButtonOK.Margin = new System.Windows.Forms.Padding(2);
            this.ButtonOK.Name = "";
            this.ButtonOK.Size = new System.Drawing.Size(110, 30);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.Text = "";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(304, 146);
            this.ButtonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.ButtonCancel.Name = "";
            this.ButtonCancel.Size = new System.Drawing.Size(110, 30);
            this.ButtonCancel.TabIndex = 2;
            this.ButtonCancel.Text = "";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(9, 91);
            this.Label1.Margin = new System.Windows.Forms.Padding(0);
            this.Label1.Name = "";
            this.Label1.Size = new System.Drawing.Size(374, 23);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "";
            // 
            // TextBox1
            // 
            this.TextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox1.BorderColor = System.Drawing.Color.LightGray;
            this.TextBox1.ErrorBorder = false;
            this.TextBox1.Location = new System.Drawing.Point(12, 116);
            this.TextBox1.Margin = new System.Windows.Forms.Padding(2);
            this.TextBox1.MultiLine = false;
            this.TextBox1.Name = "";
            this.TextBox1.Padding = new System.Windows.Forms.Padding(5);
            this.TextBox1.Size = new System.Drawing.Size(400, 26);
            this.TextBox1.TabIndex = 0;
            this.TextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox1_KeyDown);
            // 
            // ComboBox1
            // 
            this.ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox1.FormattingEnabled = true;
            this.ComboBox1.ItemHeight = 13;
            this.ComboBox1.Location = new System.Drawing.Point(190, 11);
            this.ComboBox1.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBox1.Name = "";
            this.ComboBox1.Size = new System.Drawing.Size(224, 23);
            this.ComboBox1.TabIndex = 4;
            this.ComboBox1.Visible = false;
            this.ComboBox1.SelectedIndexChanged += new System.EventHandler(this.ComboBox1_SelectedIndexChanged);
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(12, 14);
            this.Label2.Margin = new System.Windows.Forms.Padding(0);
            this.Label2.Name = "";
            this.Label2.Size = new System.Drawing.Size(175, 28);
            this.Label2.TabIndex = 5;
            this.Label2.Text = "";
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(12, 58);
            this.Label3.Margin = new System.Windows.Forms.Padding(0);
            this.Label3.Name = "";
            this.Label3.Size = new System.Drawing.Size(175, 28);
            this.Label3.TabIndex = 7;
            this.Label3.Text = "";
            // 
            // ComboBox2
            // 
            this.ComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox2.FormattingEnabled = true;
            this.ComboBox2.ItemHeight = 13;
            this.ComboBox2.Location = new System.Drawing.Point(190, 55);
            this.ComboBox2.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBox2.Name = "";
            this.ComboBox2.Size = new System.Drawing.Size(224, 23);
            this.ComboBox2.TabIndex = 6;
            this.ComboBox2.Visible = false;
            // 
            // CombineStyles
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(425, 189);
            this.ControlBox = false;
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.ComboBox2);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.ComboBox1);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.TextBox1);
            this.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.ResumeLayout(false);
        }
    }
}
