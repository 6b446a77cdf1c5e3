/*
 * Shows a modal single-line prompt with a label, a text box, and OK and Cancel buttons. OK, or
 * Return in the text box, copies the text into TextInputted and closes with DialogResult.OK.
 * Cancel closes with DialogResult.Cancel, and TextInputted stays null. WndProc turns the frame's
 * resize hit-tests into plain border hits so the window cannot be resized by dragging.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static TorvoTor.Controls.Utilities.WinAPI;

namespace TorvoTor.Controls.Forms
{
    public class InputBox : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stays null unless the dialog was closed through the OK path.
        /// </summary>
        public string TextInputted = null;
        public InputBox(string strStartLabel, string defaultTextBox) {
            InitializeComponent();

            lblStart.Text = strStartLabel;
            txtInput.Text = defaultTextBox;
            // The input box gets the focus when the dialog opens.
            this.ActiveControl = txtInput;
        }

        protected override void WndProc(ref Message m) {
            const int HTBORDER = 18;

            base.WndProc(ref m);

            if (m.Msg == WM_NCHITTEST) {
                int messageresult = m.Result.ToInt32();
                // The Win32 hit-test codes from HTLEFT to HTBOTTOMRIGHT are the contiguous resize
                // edges and corners. Reporting HTBORDER (18) for them removes the resize cursor
                // and the drag.
                if (messageresult >= HTLEFT && messageresult <= HTBOTTOMRIGHT) {
                    m.Result = (IntPtr)HTBORDER;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            TextInputted = txtInput.Text;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void txtInput_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                // Return reuses the OK handler, so the text is stored and the dialog closes with
                // OK.
                btnOK_Click(sender, e);
            }            
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblStart = new System.Windows.Forms.Label();
            this.txtInput = new TorvoTor.Controls.ExTextBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(202, 108);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(296, 108);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblStart
            // 
            this.lblStart.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStart.Location = new System.Drawing.Point(12, 10);
            this.lblStart.Margin = new System.Windows.Forms.Padding(0);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(369, 50);
            this.lblStart.TabIndex = 3;
            this.lblStart.Text = "lblStart";
            // 
            // txtInput
            // 
            this.txtInput.BackColor = System.Drawing.SystemColors.Window;
            this.txtInput.BorderColor = System.Drawing.Color.LightGray;
            this.txtInput.ErrorBorder = false;
            this.txtInput.Location = new System.Drawing.Point(14, 70);
            this.txtInput.Margin = new System.Windows.Forms.Padding(2);
            this.txtInput.MultiLine = false;
            this.txtInput.Name = "txtInput";
            this.txtInput.Padding = new System.Windows.Forms.Padding(5);
            this.txtInput.Size = new System.Drawing.Size(372, 26);
            this.txtInput.TabIndex = 0;
            this.txtInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInput_KeyDown);
            // 
            // InputBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(398, 149);
            this.ControlBox = false;
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtInput);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "InputBox";
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// The text box is the wrapping ExTextBox, so its KeyDown comes from the inner TextBox.
        /// </summary>
        private ExTextBox txtInput;
        private Button btnOK;
        private Button btnCancel;
        private System.Windows.Forms.Label lblStart;
    }
}
