namespace PerfectIt
{
    partial class Cleanup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cleanup));
            this.descriptionGroupBox = new System.Windows.Forms.GroupBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this._btn_Customise_Style = new System.Windows.Forms.Button();
            this._btn_Close = new System.Windows.Forms.Button();
            this._btn_Help = new System.Windows.Forms.Button();
            this._btn_Run = new System.Windows.Forms.Button();
            this.bottomGroupBox = new System.Windows.Forms.GroupBox();
            this.bottomRightCheckBox3 = new System.Windows.Forms.CheckBox();
            this.bottomRightCheckBox2 = new System.Windows.Forms.CheckBox();
            this.bottomRightCheckBox1 = new System.Windows.Forms.CheckBox();
            this.bottomCentreCheckBox3 = new System.Windows.Forms.CheckBox();
            this.bottomCentreCheckBox2 = new System.Windows.Forms.CheckBox();
            this.bottomCentreCheckBox1 = new System.Windows.Forms.CheckBox();
            this.bottomLeftCheckBox1 = new System.Windows.Forms.CheckBox();
            this.bottomLeftCheckBox2 = new System.Windows.Forms.CheckBox();
            this.bottomMiddleCheckBox3 = new System.Windows.Forms.CheckBox();
            this.bottomLeftCheckBox3 = new System.Windows.Forms.CheckBox();
            this.bottomMiddleCheckBox2 = new System.Windows.Forms.CheckBox();
            this.bottomMiddleCheckBox1 = new System.Windows.Forms.CheckBox();
            this.middleCentreCheckBox1 = new System.Windows.Forms.CheckBox();
            this.topMiddleCheckBox2 = new System.Windows.Forms.CheckBox();
            this.topRightCheckBox1 = new System.Windows.Forms.CheckBox();
            this.topCentreCheckBox2 = new System.Windows.Forms.CheckBox();
            this.topCentreCheckBox1 = new System.Windows.Forms.CheckBox();
            this.colourCentreCheckBox = new System.Windows.Forms.CheckBox();
            this.topMiddleCheckBox3 = new System.Windows.Forms.CheckBox();
            this.colourRightCheckBox = new System.Windows.Forms.CheckBox();
            this.middleLeftCheckBox2 = new System.Windows.Forms.CheckBox();
            this.middleLeftCheckBox1 = new System.Windows.Forms.CheckBox();
            this.middleMiddleCheckBox2 = new System.Windows.Forms.CheckBox();
            this.middleRightCheckBox1 = new System.Windows.Forms.CheckBox();
            this.middleMiddleCheckBox1 = new System.Windows.Forms.CheckBox();
            this.topLeftCheckBox3 = new System.Windows.Forms.CheckBox();
            this.topRightCheckBox2 = new System.Windows.Forms.CheckBox();
            this.topLeftCheckBox2 = new System.Windows.Forms.CheckBox();
            this.topCentreCheckBox3 = new System.Windows.Forms.CheckBox();
            this.topMiddleCheckBox1 = new System.Windows.Forms.CheckBox();
            this.topLeftCheckBox1 = new System.Windows.Forms.CheckBox();
            this.styleLabel = new System.Windows.Forms.Label();
            this._comboBoxStyleOptions = new TorvoTor.Controls.ExComboBox();
            this.styleGroupBox = new System.Windows.Forms.GroupBox();
            this.colourGroupBox = new System.Windows.Forms.GroupBox();
            this.colourLabel = new System.Windows.Forms.Label();
            this.ColourList_comboBox = new PerfectIt.CustomControls.ColorDropDownList();
            this.topGroupBox = new System.Windows.Forms.GroupBox();
            this.middleGroupBox = new System.Windows.Forms.GroupBox();
            this._btn_AllOff = new System.Windows.Forms.Button();
            this._btn_AllOn = new System.Windows.Forms.Button();
            this.descriptionGroupBox.SuspendLayout();
            this.bottomGroupBox.SuspendLayout();
            this.styleGroupBox.SuspendLayout();
            this.colourGroupBox.SuspendLayout();
            this.topGroupBox.SuspendLayout();
            this.middleGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // descriptionGroupBox
            // 
            this.descriptionGroupBox.Controls.Add(this.descriptionLabel);
            this.descriptionGroupBox.Location = new System.Drawing.Point(11, 11);
            this.descriptionGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.descriptionGroupBox.Name = "descriptionGroupBox";
            this.descriptionGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.descriptionGroupBox.Size = new System.Drawing.Size(905, 50);
            this.descriptionGroupBox.TabIndex = 22;
            this.descriptionGroupBox.TabStop = false;
            this.descriptionGroupBox.Text = ResourceStrings.GetString(384337482);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(8, 21);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(824, 20);
            this.descriptionLabel.TabIndex = 18;
            this.descriptionLabel.Text = ResourceStrings.GetString(384335904);
            // 
            // _btn_Customise_Style
            // 
            this._btn_Customise_Style.Location = new System.Drawing.Point(481, 476);
            this._btn_Customise_Style.Margin = new System.Windows.Forms.Padding(2);
            this._btn_Customise_Style.Name = "_btn_Customise_Style";
            this._btn_Customise_Style.Size = new System.Drawing.Size(141, 30);
            this._btn_Customise_Style.TabIndex = 21;
            this._btn_Customise_Style.Text = ResourceStrings.GetString(384343470);
            this._btn_Customise_Style.UseVisualStyleBackColor = true;
            this._btn_Customise_Style.Click += new System.EventHandler(this.Customise_Click);
            // 
            // _btn_Close
            // 
            this._btn_Close.Location = new System.Drawing.Point(629, 476);
            this._btn_Close.Margin = new System.Windows.Forms.Padding(2);
            this._btn_Close.Name = "_btn_Close";
            this._btn_Close.Size = new System.Drawing.Size(141, 30);
            this._btn_Close.TabIndex = 20;
            this._btn_Close.Text = ResourceStrings.GetString(384340610);
            this._btn_Close.UseVisualStyleBackColor = true;
            this._btn_Close.Click += new System.EventHandler(this.Btn_CloseCleanup_Click);
            // 
            // _btn_Help
            // 
            this._btn_Help.Location = new System.Drawing.Point(481, 440);
            this._btn_Help.Margin = new System.Windows.Forms.Padding(2);
            this._btn_Help.Name = "_btn_Help";
            this._btn_Help.Size = new System.Drawing.Size(141, 30);
            this._btn_Help.TabIndex = 18;
            this._btn_Help.Text = ResourceStrings.GetString(384347310);
            this._btn_Help.UseVisualStyleBackColor = true;
            this._btn_Help.Click += new System.EventHandler(this.Help_Cleanup_Click);
            // 
            // _btn_Run
            // 
            this._btn_Run.Location = new System.Drawing.Point(776, 476);
            this._btn_Run.Margin = new System.Windows.Forms.Padding(2);
            this._btn_Run.Name = "_btn_Run";
            this._btn_Run.Size = new System.Drawing.Size(141, 30);
            this._btn_Run.TabIndex = 19;
            this._btn_Run.Text = ResourceStrings.GetString(384336824);
            this._btn_Run.UseVisualStyleBackColor = true;
            this._btn_Run.Click += new System.EventHandler(this.Btn_Normalise_Click);
            // 
            // bottomGroupBox
            // 
            this.bottomGroupBox.Controls.Add(this.bottomRightCheckBox3);
            this.bottomGroupBox.Controls.Add(this.bottomRightCheckBox2);
            this.bottomGroupBox.Controls.Add(this.bottomRightCheckBox1);
            this.bottomGroupBox.Controls.Add(this.bottomCentreCheckBox3);
            this.bottomGroupBox.Controls.Add(this.bottomCentreCheckBox2);
            this.bottomGroupBox.Controls.Add(this.bottomCentreCheckBox1);
            this.bottomGroupBox.Controls.Add(this.bottomLeftCheckBox1);
            this.bottomGroupBox.Controls.Add(this.bottomLeftCheckBox2);
            this.bottomGroupBox.Controls.Add(this.bottomMiddleCheckBox3);
            this.bottomGroupBox.Controls.Add(this.bottomLeftCheckBox3);
            this.bottomGroupBox.Controls.Add(this.bottomMiddleCheckBox2);
            this.bottomGroupBox.Controls.Add(this.bottomMiddleCheckBox1);
            this.bottomGroupBox.Location = new System.Drawing.Point(11, 260);
            this.bottomGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.bottomGroupBox.Name = "bottomGroupBox";
            this.bottomGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.bottomGroupBox.Size = new System.Drawing.Size(905, 105);
            this.bottomGroupBox.TabIndex = 17;
            this.bottomGroupBox.TabStop = false;
            this.bottomGroupBox.Text = ResourceStrings.GetString(384336780);
            // 
            // bottomRightCheckBox3
            // 
            this.bottomRightCheckBox3.AutoSize = true;
            this.bottomRightCheckBox3.Location = new System.Drawing.Point(740, 76);
            this.bottomRightCheckBox3.Margin = new System.Windows.Forms.Padding(2);
            this.bottomRightCheckBox3.Name = "bottomRightCheckBox3";
            this.bottomRightCheckBox3.Size = new System.Drawing.Size(155, 24);
            this.bottomRightCheckBox3.TabIndex = 41;
            this.bottomRightCheckBox3.Text = ResourceStrings.GetString(384336885);
            this.bottomRightCheckBox3.UseVisualStyleBackColor = true;
            // 
            // bottomRightCheckBox2
            // 
            this.bottomRightCheckBox2.AutoSize = true;
            this.bottomRightCheckBox2.Location = new System.Drawing.Point(740, 49);
            this.bottomRightCheckBox2.Margin = new System.Windows.Forms.Padding(2);
            this.bottomRightCheckBox2.Name = "bottomRightCheckBox2";
            this.bottomRightCheckBox2.Size = new System.Drawing.Size(163, 24);
            this.bottomRightCheckBox2.TabIndex = 41;
            this.bottomRightCheckBox2.Text = ResourceStrings.GetString(384336691);
            this.bottomRightCheckBox2.UseVisualStyleBackColor = true;
            // 
            // bottomRightCheckBox1
            // 
            this.bottomRightCheckBox1.AutoSize = true;
            this.bottomRightCheckBox1.Location = new System.Drawing.Point(740, 21);
            this.bottomRightCheckBox1.Margin = new System.Windows.Forms.Padding(2);
            this.bottomRightCheckBox1.Name = "bottomRightCheckBox1";
            this.bottomRightCheckBox1.Size = new System.Drawing.Size(114, 24);
            this.bottomRightCheckBox1.TabIndex = 41;
            this.bottomRightCheckBox1.Text = ResourceStrings.GetString(384336760);
            this.bottomRightCheckBox1.UseVisualStyleBackColor = true;
            // 
            // bottomCentreCheckBox3
            // 
            this.bottomCentreCheckBox3.AutoSize = true;
            this.bottomCentreCheckBox3.Location = new System.Drawing.Point(475, 76);
            this.bottomCentreCheckBox3.Margin = new System.Windows.Forms.Padding(2);
            this.bottomCentreCheckBox3.Name = "bottomCentreCheckBox3";
            this.bottomCentreCheckBox3.Size = new System.Drawing.Size(246, 24);
            this.bottomCentreCheckBox3.TabIndex = 41;
            this.bottomCentreCheckBox3.Text = ResourceStrings.GetString(384336564);
            this.bottomCentreCheckBox3.UseVisualStyleBackColor = true;
            // 
            // bottomCentreCheckBox2
            // 
            this.bottomCentreCheckBox2.AutoSize = true;
            this.bottomCentreCheckBox2.Location = new System.Drawing.Point(475, 49);
            this.bottomCentreCheckBox2.Margin = new System.Windows.Forms.Padding(2);
            this.bottomCentreCheckBox2.Name = "bottomCentreCheckBox2";
            this.bottomCentreCheckBox2.Size = new System.Drawing.Size(241, 24);
            this.bottomCentreCheckBox2.TabIndex = 41;
            this.bottomCentreCheckBox2.Text = ResourceStrings.GetString(384336601);
            this.bottomCentreCheckBox2.UseVisualStyleBackColor = true;
            // 
            // bottomCentreCheckBox1
            // 
            this.bottomCentreCheckBox1.AutoSize = true;
            this.bottomCentreCheckBox1.Location = new System.Drawing.Point(475, 21);
            this.bottomCentreCheckBox1.Margin = new System.Windows.Forms.Padding(2);
            this.bottomCentreCheckBox1.Name = "bottomCentreCheckBox1";
            this.bottomCentreCheckBox1.Size = new System.Drawing.Size(251, 24);
            this.bottomCentreCheckBox1.TabIndex = 41;
            this.bottomCentreCheckBox1.Text = ResourceStrings.GetString(384336511);
            this.bottomCentreCheckBox1.UseVisualStyleBackColor = true;
            // 
            // bottomLeftCheckBox1
            // 
            this.bottomLeftCheckBox1.AutoSize = true;
            this.bottomLeftCheckBox1.Location = new System.Drawing.Point(11, 21);
            this.bottomLeftCheckBox1.Margin = new System.Windows.Forms.Padding(2);
            this.bottomLeftCheckBox1.Name = "bottomLeftCheckBox1";
            this.bottomLeftCheckBox1.Size = new System.Drawing.Size(173, 24);
            this.bottomLeftCheckBox1.TabIndex = 41;
            this.bottomLeftCheckBox1.Text = ResourceStrings.GetString(384339378);
            this.bottomLeftCheckBox1.UseVisualStyleBackColor = true;
            // 
            // bottomLeftCheckBox2
            // 
            this.bottomLeftCheckBox2.AutoSize = true;
            this.bottomLeftCheckBox2.Location = new System.Drawing.Point(11, 49);
            this.bottomLeftCheckBox2.Margin = new System.Windows.Forms.Padding(2);
            this.bottomLeftCheckBox2.Name = "bottomLeftCheckBox2";
            this.bottomLeftCheckBox2.Size = new System.Drawing.Size(173, 24);
            this.bottomLeftCheckBox2.TabIndex = 41;
            this.bottomLeftCheckBox2.Text = ResourceStrings.GetString(384339402);
            this.bottomLeftCheckBox2.UseVisualStyleBackColor = true;
            // 
            // bottomMiddleCheckBox3
            // 
            this.bottomMiddleCheckBox3.AutoSize = true;
            this.bottomMiddleCheckBox3.Location = new System.Drawing.Point(230, 76);
            this.bottomMiddleCheckBox3.Margin = new System.Windows.Forms.Padding(2);
            this.bottomMiddleCheckBox3.Name = "bottomMiddleCheckBox3";
            this.bottomMiddleCheckBox3.Size = new System.Drawing.Size(227, 24);
            this.bottomMiddleCheckBox3.TabIndex = 41;
            this.bottomMiddleCheckBox3.Text = ResourceStrings.GetString(384339201);
            this.bottomMiddleCheckBox3.UseVisualStyleBackColor = true;
            // 
            // bottomLeftCheckBox3
            // 
            this.bottomLeftCheckBox3.AutoSize = true;
            this.bottomLeftCheckBox3.Location = new System.Drawing.Point(11, 76);
            this.bottomLeftCheckBox3.Margin = new System.Windows.Forms.Padding(2);
            this.bottomLeftCheckBox3.Name = "bottomLeftCheckBox3";
            this.bottomLeftCheckBox3.Size = new System.Drawing.Size(209, 24);
            this.bottomLeftCheckBox3.TabIndex = 41;
            this.bottomLeftCheckBox3.Text = ResourceStrings.GetString(384339283);
            this.bottomLeftCheckBox3.UseVisualStyleBackColor = true;
            // 
            // bottomMiddleCheckBox2
            // 
            this.bottomMiddleCheckBox2.AutoSize = true;
            this.bottomMiddleCheckBox2.Location = new System.Drawing.Point(230, 49);
            this.bottomMiddleCheckBox2.Margin = new System.Windows.Forms.Padding(2);
            this.bottomMiddleCheckBox2.Name = "bottomMiddleCheckBox2";
            this.bottomMiddleCheckBox2.Size = new System.Drawing.Size(221, 24);
            this.bottomMiddleCheckBox2.TabIndex = 41;
            this.bottomMiddleCheckBox2.Text = ResourceStrings.GetString(384339173);
            this.bottomMiddleCheckBox2.UseVisualStyleBackColor = true;
            // 
            // bottomMiddleCheckBox1
            // 
            this.bottomMiddleCheckBox1.AutoSize = true;
            this.bottomMiddleCheckBox1.Location = new System.Drawing.Point(230, 21);
            this.bottomMiddleCheckBox1.Margin = new System.Windows.Forms.Padding(2);
            this.bottomMiddleCheckBox1.Name = "bottomMiddleCheckBox1";
            this.bottomMiddleCheckBox1.Size = new System.Drawing.Size(231, 24);
            this.bottomMiddleCheckBox1.TabIndex = 41;
            this.bottomMiddleCheckBox1.Text = ResourceStrings.GetString(384338994);
            this.bottomMiddleCheckBox1.UseVisualStyleBackColor = true;
            // 
            // middleCentreCheckBox1
            // 
            this.middleCentreCheckBox1.AutoSize = true;
            this.middleCentreCheckBox1.Location = new System.Drawing.Point(475, 21);
            this.middleCentreCheckBox1.Margin = new System.Windows.Forms.Padding(2);
            this.middleCentreCheckBox1.Name = "middleCentreCheckBox1";
            this.middleCentreCheckBox1.Size = new System.Drawing.Size(188, 24);
            this.middleCentreCheckBox1.TabIndex = 41;
            this.middleCentreCheckBox1.Text = ResourceStrings.GetString(384339038);
            this.middleCentreCheckBox1.UseVisualStyleBackColor = true;
            // 
            // topMiddleCheckBox2
            // 
            this.topMiddleCheckBox2.AutoSize = true;
            this.topMiddleCheckBox2.Location = new System.Drawing.Point(230, 49);
            this.topMiddleCheckBox2.Margin = new System.Windows.Forms.Padding(2);
            this.topMiddleCheckBox2.Name = "topMiddleCheckBox2";
            this.topMiddleCheckBox2.Size = new System.Drawing.Size(147, 24);
            this.topMiddleCheckBox2.TabIndex = 41;
            this.topMiddleCheckBox2.Text = ResourceStrings.GetString(384339871);
            this.topMiddleCheckBox2.UseVisualStyleBackColor = true;
            // 
            // topRightCheckBox1
            // 
            this.topRightCheckBox1.AutoSize = true;
            this.topRightCheckBox1.Location = new System.Drawing.Point(740, 21);
            this.topRightCheckBox1.Margin = new System.Windows.Forms.Padding(2);
            this.topRightCheckBox1.Name = "topRightCheckBox1";
            this.topRightCheckBox1.Size = new System.Drawing.Size(141, 24);
            this.topRightCheckBox1.TabIndex = 41;
            this.topRightCheckBox1.Text = ResourceStrings.GetString(384339910);
            this.topRightCheckBox1.UseVisualStyleBackColor = true;
            // 
            // topCentreCheckBox2
            // 
            this.topCentreCheckBox2.AutoSize = true;
            this.topCentreCheckBox2.Location = new System.Drawing.Point(475, 49);
            this.topCentreCheckBox2.Margin = new System.Windows.Forms.Padding(2);
            this.topCentreCheckBox2.Name = "topCentreCheckBox2";
            this.topCentreCheckBox2.Size = new System.Drawing.Size(122, 24);
            this.topCentreCheckBox2.TabIndex = 41;
            this.topCentreCheckBox2.Text = ResourceStrings.GetString(384339760);
            this.topCentreCheckBox2.UseVisualStyleBackColor = true;
            // 
            // topCentreCheckBox1
            // 
            this.topCentreCheckBox1.AutoSize = true;
            this.topCentreCheckBox1.Location = new System.Drawing.Point(475, 21);
            this.topCentreCheckBox1.Margin = new System.Windows.Forms.Padding(2);
            this.topCentreCheckBox1.Name = "topCentreCheckBox1";
            this.topCentreCheckBox1.Size = new System.Drawing.Size(100, 24);
            this.topCentreCheckBox1.TabIndex = 41;
            this.topCentreCheckBox1.Text = ResourceStrings.GetString(384339837);
            this.topCentreCheckBox1.UseVisualStyleBackColor = true;
            // 
            // colourCentreCheckBox
            // 
            this.colourCentreCheckBox.AutoSize = true;
            this.colourCentreCheckBox.Location = new System.Drawing.Point(475, 21);
            this.colourCentreCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.colourCentreCheckBox.Name = "colourCentreCheckBox";
            this.colourCentreCheckBox.Size = new System.Drawing.Size(202, 24);
            this.colourCentreCheckBox.TabIndex = 41;
            this.colourCentreCheckBox.Text = ResourceStrings.GetString(384337554);
            this.colourCentreCheckBox.UseVisualStyleBackColor = true;
            // 
            // topMiddleCheckBox3
            // 
            this.topMiddleCheckBox3.AutoSize = true;
            this.topMiddleCheckBox3.Location = new System.Drawing.Point(230, 76);
            this.topMiddleCheckBox3.Margin = new System.Windows.Forms.Padding(2);
            this.topMiddleCheckBox3.Name = "topMiddleCheckBox3";
            this.topMiddleCheckBox3.Size = new System.Drawing.Size(134, 24);
            this.topMiddleCheckBox3.TabIndex = 41;
            this.topMiddleCheckBox3.Text = ResourceStrings.GetString(384339589);
            this.topMiddleCheckBox3.UseVisualStyleBackColor = true;
            // 
            // colourRightCheckBox
            // 
            this.colourRightCheckBox.AutoSize = true;
            this.colourRightCheckBox.Location = new System.Drawing.Point(740, 21);
            this.colourRightCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.colourRightCheckBox.Name = "colourRightCheckBox";
            this.colourRightCheckBox.Size = new System.Drawing.Size(138, 24);
            this.colourRightCheckBox.TabIndex = 41;
            this.colourRightCheckBox.Text = ResourceStrings.GetString(384337651);
            this.colourRightCheckBox.UseVisualStyleBackColor = true;
            // 
            // middleLeftCheckBox2
            // 
            this.middleLeftCheckBox2.AutoSize = true;
            this.middleLeftCheckBox2.Location = new System.Drawing.Point(11, 49);
            this.middleLeftCheckBox2.Margin = new System.Windows.Forms.Padding(2);
            this.middleLeftCheckBox2.Name = "middleLeftCheckBox2";
            this.middleLeftCheckBox2.Size = new System.Drawing.Size(175, 24);
            this.middleLeftCheckBox2.TabIndex = 29;
            this.middleLeftCheckBox2.Text = ResourceStrings.GetString(384339517);
            this.middleLeftCheckBox2.UseVisualStyleBackColor = true;
            // 
            // middleLeftCheckBox1
            // 
            this.middleLeftCheckBox1.AutoSize = true;
            this.middleLeftCheckBox1.Location = new System.Drawing.Point(11, 21);
            this.middleLeftCheckBox1.Margin = new System.Windows.Forms.Padding(2);
            this.middleLeftCheckBox1.Name = "middleLeftCheckBox1";
            this.middleLeftCheckBox1.Size = new System.Drawing.Size(172, 24);
            this.middleLeftCheckBox1.TabIndex = 28;
            this.middleLeftCheckBox1.Text = ResourceStrings.GetString(384339573);
            this.middleLeftCheckBox1.UseVisualStyleBackColor = true;
            // 
            // middleMiddleCheckBox2
            // 
            this.middleMiddleCheckBox2.AutoSize = true;
            this.middleMiddleCheckBox2.Location = new System.Drawing.Point(230, 49);
            this.middleMiddleCheckBox2.Margin = new System.Windows.Forms.Padding(2);
            this.middleMiddleCheckBox2.Name = "middleMiddleCheckBox2";
            this.middleMiddleCheckBox2.Size = new System.Drawing.Size(206, 24);
            this.middleMiddleCheckBox2.TabIndex = 27;
            this.middleMiddleCheckBox2.Text = ResourceStrings.GetString(384338313);
            this.middleMiddleCheckBox2.UseVisualStyleBackColor = true;
            // 
            // middleRightCheckBox1
            // 
            this.middleRightCheckBox1.AutoSize = true;
            this.middleRightCheckBox1.Location = new System.Drawing.Point(740, 21);
            this.middleRightCheckBox1.Margin = new System.Windows.Forms.Padding(2);
            this.middleRightCheckBox1.Name = "middleRightCheckBox1";
            this.middleRightCheckBox1.Size = new System.Drawing.Size(158, 24);
            this.middleRightCheckBox1.TabIndex = 26;
            this.middleRightCheckBox1.Text = ResourceStrings.GetString(384338398);
            this.middleRightCheckBox1.UseVisualStyleBackColor = true;
            // 
            // middleMiddleCheckBox1
            // 
            this.middleMiddleCheckBox1.AutoSize = true;
            this.middleMiddleCheckBox1.Location = new System.Drawing.Point(230, 21);
            this.middleMiddleCheckBox1.Margin = new System.Windows.Forms.Padding(2);
            this.middleMiddleCheckBox1.Name = "middleMiddleCheckBox1";
            this.middleMiddleCheckBox1.Size = new System.Drawing.Size(195, 24);
            this.middleMiddleCheckBox1.TabIndex = 25;
            this.middleMiddleCheckBox1.Text = ResourceStrings.GetString(384338199);
            this.middleMiddleCheckBox1.UseVisualStyleBackColor = true;
            // 
            // topLeftCheckBox3
            // 
            this.topLeftCheckBox3.AutoSize = true;
            this.topLeftCheckBox3.Location = new System.Drawing.Point(11, 76);
            this.topLeftCheckBox3.Margin = new System.Windows.Forms.Padding(2);
            this.topLeftCheckBox3.Name = "topLeftCheckBox3";
            this.topLeftCheckBox3.Size = new System.Drawing.Size(116, 24);
            this.topLeftCheckBox3.TabIndex = 24;
            this.topLeftCheckBox3.Text = ResourceStrings.GetString(384338264);
            this.topLeftCheckBox3.UseVisualStyleBackColor = true;
            // 
            // topRightCheckBox2
            // 
            this.topRightCheckBox2.AutoSize = true;
            this.topRightCheckBox2.Location = new System.Drawing.Point(740, 49);
            this.topRightCheckBox2.Margin = new System.Windows.Forms.Padding(2);
            this.topRightCheckBox2.Name = "topRightCheckBox2";
            this.topRightCheckBox2.Size = new System.Drawing.Size(104, 24);
            this.topRightCheckBox2.TabIndex = 22;
            this.topRightCheckBox2.Text = ResourceStrings.GetString(384338055);
            this.topRightCheckBox2.UseVisualStyleBackColor = true;
            // 
            // topLeftCheckBox2
            // 
            this.topLeftCheckBox2.AutoSize = true;
            this.topLeftCheckBox2.Location = new System.Drawing.Point(11, 49);
            this.topLeftCheckBox2.Margin = new System.Windows.Forms.Padding(2);
            this.topLeftCheckBox2.Name = "topLeftCheckBox2";
            this.topLeftCheckBox2.Size = new System.Drawing.Size(129, 24);
            this.topLeftCheckBox2.TabIndex = 21;
            this.topLeftCheckBox2.Text = ResourceStrings.GetString(384338166);
            this.topLeftCheckBox2.UseVisualStyleBackColor = true;
            // 
            // topCentreCheckBox3
            // 
            this.topCentreCheckBox3.AutoSize = true;
            this.topCentreCheckBox3.Location = new System.Drawing.Point(475, 76);
            this.topCentreCheckBox3.Margin = new System.Windows.Forms.Padding(2);
            this.topCentreCheckBox3.Name = "topCentreCheckBox3";
            this.topCentreCheckBox3.Size = new System.Drawing.Size(110, 24);
            this.topCentreCheckBox3.TabIndex = 20;
            this.topCentreCheckBox3.Text = ResourceStrings.GetString(384337955);
            this.topCentreCheckBox3.UseVisualStyleBackColor = true;
            // 
            // topMiddleCheckBox1
            // 
            this.topMiddleCheckBox1.AutoSize = true;
            this.topMiddleCheckBox1.Location = new System.Drawing.Point(230, 21);
            this.topMiddleCheckBox1.Margin = new System.Windows.Forms.Padding(2);
            this.topMiddleCheckBox1.Name = "topMiddleCheckBox1";
            this.topMiddleCheckBox1.Size = new System.Drawing.Size(127, 24);
            this.topMiddleCheckBox1.TabIndex = 19;
            this.topMiddleCheckBox1.Text = ResourceStrings.GetString(384338031);
            this.topMiddleCheckBox1.UseVisualStyleBackColor = true;
            // 
            // topLeftCheckBox1
            // 
            this.topLeftCheckBox1.AutoSize = true;
            this.topLeftCheckBox1.Location = new System.Drawing.Point(11, 21);
            this.topLeftCheckBox1.Margin = new System.Windows.Forms.Padding(2);
            this.topLeftCheckBox1.Name = "topLeftCheckBox1";
            this.topLeftCheckBox1.Size = new System.Drawing.Size(146, 24);
            this.topLeftCheckBox1.TabIndex = 18;
            this.topLeftCheckBox1.Text = ResourceStrings.GetString(384338006);
            this.topLeftCheckBox1.UseVisualStyleBackColor = true;
            // 
            // styleLabel
            // 
            this.styleLabel.AutoSize = true;
            this.styleLabel.Location = new System.Drawing.Point(6, 29);
            this.styleLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.styleLabel.Name = "styleLabel";
            this.styleLabel.Size = new System.Drawing.Size(122, 20);
            this.styleLabel.TabIndex = 17;
            this.styleLabel.Text = ResourceStrings.GetString(384340531);
            // 
            // _comboBoxStyleOptions
            // 
            this._comboBoxStyleOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxStyleOptions.FormattingEnabled = true;
            this._comboBoxStyleOptions.ItemHeight = 13;
            this._comboBoxStyleOptions.Location = new System.Drawing.Point(199, 22);
            this._comboBoxStyleOptions.Margin = new System.Windows.Forms.Padding(2);
            this._comboBoxStyleOptions.Name = "_comboBoxStyleOptions";
            this._comboBoxStyleOptions.Size = new System.Drawing.Size(220, 28);
            this._comboBoxStyleOptions.TabIndex = 16;
            this._comboBoxStyleOptions.SelectedIndexChanged += new System.EventHandler(this.ColourList_comboBox_SelectedIndexChanged);
            // 
            // styleGroupBox
            // 
            this.styleGroupBox.Controls.Add(this.styleLabel);
            this.styleGroupBox.Controls.Add(this._comboBoxStyleOptions);
            this.styleGroupBox.Location = new System.Drawing.Point(11, 434);
            this.styleGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.styleGroupBox.Name = "styleGroupBox";
            this.styleGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.styleGroupBox.Size = new System.Drawing.Size(432, 62);
            this.styleGroupBox.TabIndex = 23;
            this.styleGroupBox.TabStop = false;
            this.styleGroupBox.Text = ResourceStrings.GetString(384338831);
            // 
            // colourGroupBox
            // 
            this.colourGroupBox.Controls.Add(this.colourLabel);
            this.colourGroupBox.Controls.Add(this.ColourList_comboBox);
            this.colourGroupBox.Controls.Add(this.colourRightCheckBox);
            this.colourGroupBox.Controls.Add(this.colourCentreCheckBox);
            this.colourGroupBox.Location = new System.Drawing.Point(11, 371);
            this.colourGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.colourGroupBox.Name = "colourGroupBox";
            this.colourGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.colourGroupBox.Size = new System.Drawing.Size(905, 56);
            this.colourGroupBox.TabIndex = 24;
            this.colourGroupBox.TabStop = false;
            this.colourGroupBox.Text = ResourceStrings.GetString(384338925);
            // 
            // colourLabel
            // 
            this.colourLabel.AutoSize = true;
            this.colourLabel.Location = new System.Drawing.Point(6, 22);
            this.colourLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.colourLabel.Name = "colourLabel";
            this.colourLabel.Size = new System.Drawing.Size(126, 20);
            this.colourLabel.TabIndex = 43;
            this.colourLabel.Text = ResourceStrings.GetString(384337628);
            // 
            // ColourList_comboBox
            // 
            this.ColourList_comboBox.Location = new System.Drawing.Point(199, 19);
            this.ColourList_comboBox.Margin = new System.Windows.Forms.Padding(2);
            this.ColourList_comboBox.Name = "ColourList_comboBox";
            this.ColourList_comboBox.Size = new System.Drawing.Size(220, 28);
            this.ColourList_comboBox.TabIndex = 42;
            // 
            // topGroupBox
            // 
            this.topGroupBox.Controls.Add(this.topRightCheckBox1);
            this.topGroupBox.Controls.Add(this.topMiddleCheckBox2);
            this.topGroupBox.Controls.Add(this.topCentreCheckBox2);
            this.topGroupBox.Controls.Add(this.topLeftCheckBox1);
            this.topGroupBox.Controls.Add(this.topMiddleCheckBox1);
            this.topGroupBox.Controls.Add(this.topLeftCheckBox2);
            this.topGroupBox.Controls.Add(this.topLeftCheckBox3);
            this.topGroupBox.Controls.Add(this.topCentreCheckBox1);
            this.topGroupBox.Controls.Add(this.topMiddleCheckBox3);
            this.topGroupBox.Controls.Add(this.topRightCheckBox2);
            this.topGroupBox.Controls.Add(this.topCentreCheckBox3);
            this.topGroupBox.Location = new System.Drawing.Point(11, 68);
            this.topGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.topGroupBox.Name = "topGroupBox";
            this.topGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.topGroupBox.Size = new System.Drawing.Size(905, 102);
            this.topGroupBox.TabIndex = 25;
            this.topGroupBox.TabStop = false;
            this.topGroupBox.Text = ResourceStrings.GetString(384338732);
            // 
            // middleGroupBox
            // 
            this.middleGroupBox.Controls.Add(this.middleLeftCheckBox1);
            this.middleGroupBox.Controls.Add(this.middleMiddleCheckBox1);
            this.middleGroupBox.Controls.Add(this.middleRightCheckBox1);
            this.middleGroupBox.Controls.Add(this.middleCentreCheckBox1);
            this.middleGroupBox.Controls.Add(this.middleLeftCheckBox2);
            this.middleGroupBox.Controls.Add(this.middleMiddleCheckBox2);
            this.middleGroupBox.Location = new System.Drawing.Point(11, 178);
            this.middleGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.middleGroupBox.Name = "middleGroupBox";
            this.middleGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.middleGroupBox.Size = new System.Drawing.Size(905, 75);
            this.middleGroupBox.TabIndex = 26;
            this.middleGroupBox.TabStop = false;
            this.middleGroupBox.Text = ResourceStrings.GetString(384338703);
            // 
            // _btn_AllOff
            // 
            this._btn_AllOff.Location = new System.Drawing.Point(629, 440);
            this._btn_AllOff.Margin = new System.Windows.Forms.Padding(2);
            this._btn_AllOff.Name = "_btn_AllOff";
            this._btn_AllOff.Size = new System.Drawing.Size(141, 30);
            this._btn_AllOff.TabIndex = 27;
            this._btn_AllOff.Text = ResourceStrings.GetString(384342946);
            this._btn_AllOff.UseVisualStyleBackColor = true;
            this._btn_AllOff.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // _btn_AllOn
            // 
            this._btn_AllOn.Location = new System.Drawing.Point(776, 440);
            this._btn_AllOn.Margin = new System.Windows.Forms.Padding(2);
            this._btn_AllOn.Name = "_btn_AllOn";
            this._btn_AllOn.Size = new System.Drawing.Size(141, 30);
            this._btn_AllOn.TabIndex = 28;
            this._btn_AllOn.Text = ResourceStrings.GetString(384342927);
            this._btn_AllOn.UseVisualStyleBackColor = true;
            this._btn_AllOn.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // Cleanup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(928, 515);
            this.Controls.Add(this._btn_AllOn);
            this.Controls.Add(this._btn_AllOff);
            this.Controls.Add(this.middleGroupBox);
            this.Controls.Add(this.bottomGroupBox);
            this.Controls.Add(this._btn_Customise_Style);
            this.Controls.Add(this.topGroupBox);
            this.Controls.Add(this.colourGroupBox);
            this.Controls.Add(this.styleGroupBox);
            this.Controls.Add(this.descriptionGroupBox);
            this.Controls.Add(this._btn_Close);
            this.Controls.Add(this._btn_Help);
            this.Controls.Add(this._btn_Run);
            this.Font = new System.Drawing.Font(ResourceStrings.GetString(384348608), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.GetString(384348625))));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.GetString(384337482);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(384337482);
            this.descriptionGroupBox.ResumeLayout(false);
            this.descriptionGroupBox.PerformLayout();
            this.bottomGroupBox.ResumeLayout(false);
            this.bottomGroupBox.PerformLayout();
            this.styleGroupBox.ResumeLayout(false);
            this.styleGroupBox.PerformLayout();
            this.colourGroupBox.ResumeLayout(false);
            this.colourGroupBox.PerformLayout();
            this.topGroupBox.ResumeLayout(false);
            this.topGroupBox.PerformLayout();
            this.middleGroupBox.ResumeLayout(false);
            this.middleGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox descriptionGroupBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Button _btn_Customise_Style;
        private System.Windows.Forms.Button _btn_Close;
        private System.Windows.Forms.Button _btn_Help;
        private System.Windows.Forms.Button _btn_Run;
        private System.Windows.Forms.GroupBox bottomGroupBox;
        private System.Windows.Forms.Label styleLabel;
        private TorvoTor.Controls.ExComboBox _comboBoxStyleOptions;
        private System.Windows.Forms.CheckBox topRightCheckBox2;
        private System.Windows.Forms.CheckBox topLeftCheckBox2;
        private System.Windows.Forms.CheckBox topCentreCheckBox3;
        private System.Windows.Forms.CheckBox topMiddleCheckBox1;
        private System.Windows.Forms.CheckBox topLeftCheckBox1;
        private System.Windows.Forms.GroupBox styleGroupBox;
        private System.Windows.Forms.CheckBox middleLeftCheckBox2;
        private System.Windows.Forms.CheckBox middleLeftCheckBox1;
        private System.Windows.Forms.CheckBox middleMiddleCheckBox2;
        private System.Windows.Forms.CheckBox middleRightCheckBox1;
        private System.Windows.Forms.CheckBox middleMiddleCheckBox1;
        private System.Windows.Forms.CheckBox topLeftCheckBox3;
        private System.Windows.Forms.CheckBox middleCentreCheckBox1;
        private System.Windows.Forms.CheckBox topMiddleCheckBox2;
        private System.Windows.Forms.CheckBox topRightCheckBox1;
        private System.Windows.Forms.CheckBox topCentreCheckBox2;
        private System.Windows.Forms.CheckBox bottomRightCheckBox3;
        private System.Windows.Forms.CheckBox bottomRightCheckBox2;
        private System.Windows.Forms.CheckBox bottomLeftCheckBox1;
        private System.Windows.Forms.CheckBox bottomLeftCheckBox2;
        private System.Windows.Forms.CheckBox bottomMiddleCheckBox3;
        private System.Windows.Forms.CheckBox bottomLeftCheckBox3;
        private System.Windows.Forms.CheckBox bottomMiddleCheckBox2;
        private System.Windows.Forms.CheckBox bottomCentreCheckBox3;
        private System.Windows.Forms.CheckBox bottomCentreCheckBox2;
        private System.Windows.Forms.CheckBox topCentreCheckBox1;
        private System.Windows.Forms.CheckBox colourCentreCheckBox;
        private System.Windows.Forms.CheckBox bottomMiddleCheckBox1;
        private System.Windows.Forms.CheckBox bottomCentreCheckBox1;
        private System.Windows.Forms.CheckBox topMiddleCheckBox3;
        private System.Windows.Forms.CheckBox bottomRightCheckBox1;
        private System.Windows.Forms.CheckBox colourRightCheckBox;
        private System.Windows.Forms.GroupBox colourGroupBox;
        private System.Windows.Forms.GroupBox topGroupBox;
        private System.Windows.Forms.GroupBox middleGroupBox;
        private PerfectIt.CustomControls.ColorDropDownList ColourList_comboBox;
        private System.Windows.Forms.Label colourLabel;
        private System.Windows.Forms.Button _btn_AllOff;
        private System.Windows.Forms.Button _btn_AllOn;
    }
}
