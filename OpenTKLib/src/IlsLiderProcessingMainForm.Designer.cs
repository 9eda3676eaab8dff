namespace OpenTKLib
{
    public partial class IlsLiderProcessingMainForm
    {
        private void InitializeComponentPart3()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(IlsLiderProcessingMainForm));
            this.CalibDateFrom_21.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_21, "CalibDateFrom_21");
            this.CalibDateFrom_21.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_21.Name = "CalibDateFrom_21";
            this.CalibDateFrom_21.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_21.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label110
            // 
            resources.ApplyResources(this.label110, "label110");
            this.label110.ForeColor = System.Drawing.Color.White;
            this.label110.Name = "label110";
            this.label110.Click += new System.EventHandler(this.label110_Click);
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel28.Controls.Add(this.timealert_7);
            this.panel28.Controls.Add(this.timewarn_7);
            this.panel28.Controls.Add(this.checkBox_calib7);
            this.panel28.Controls.Add(this.label42);
            this.panel28.Controls.Add(this.CalibDateTo_7);
            this.panel28.Controls.Add(this.CalibDateFrom_7);
            this.panel28.Controls.Add(this.color_7);
            this.panel28.Controls.Add(this.label82);
            resources.ApplyResources(this.panel28, "panel28");
            this.panel28.Name = "panel28";
            // 
            // timealert_7
            // 
            resources.ApplyResources(this.timealert_7, "timealert_7");
            this.timealert_7.BackColor = System.Drawing.Color.Red;
            this.timealert_7.ForeColor = System.Drawing.Color.White;
            this.timealert_7.Name = "timealert_7";
            this.timealert_7.Click += new System.EventHandler(this.timealert_7_Click);
            // 
            // timewarn_7
            // 
            resources.ApplyResources(this.timewarn_7, "timewarn_7");
            this.timewarn_7.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_7.ForeColor = System.Drawing.Color.Black;
            this.timewarn_7.Name = "timewarn_7";
            // 
            // checkBox_calib7
            // 
            this.checkBox_calib7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib7.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib7, "checkBox_calib7");
            this.checkBox_calib7.Name = "checkBox_calib7";
            this.checkBox_calib7.UseVisualStyleBackColor = true;
            this.checkBox_calib7.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.ForeColor = System.Drawing.Color.White;
            this.label42.Name = "label42";
            // 
            // CalibDateTo_7
            // 
            this.CalibDateTo_7.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_7, "CalibDateTo_7");
            this.CalibDateTo_7.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_7.Name = "CalibDateTo_7";
            this.CalibDateTo_7.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_7.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateFrom_7
            // 
            this.CalibDateFrom_7.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_7, "CalibDateFrom_7");
            this.CalibDateFrom_7.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_7.Name = "CalibDateFrom_7";
            this.CalibDateFrom_7.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_7.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_7
            // 
            resources.ApplyResources(this.color_7, "color_7");
            this.color_7.BackColor = System.Drawing.Color.Red;
            this.color_7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_7.ForeColor = System.Drawing.Color.White;
            this.color_7.Name = "color_7";
            this.color_7.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_7.Click += new System.EventHandler(this.color_box_Click);
            // 
            // label82
            // 
            resources.ApplyResources(this.label82, "label82");
            this.label82.ForeColor = System.Drawing.Color.White;
            this.label82.Name = "label82";
            this.label82.Click += new System.EventHandler(this.label82_Click);
            // 
            // panel32
            // 
            this.panel32.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel32.Controls.Add(this.timealert_16);
            this.panel32.Controls.Add(this.timewarn_16);
            this.panel32.Controls.Add(this.checkBox_calib16);
            this.panel32.Controls.Add(this.label55);
            this.panel32.Controls.Add(this.CalibDateTo_16);
            this.panel32.Controls.Add(this.CalibDateFrom_16);
            this.panel32.Controls.Add(this.color_16);
            this.panel32.Controls.Add(this.label87);
            resources.ApplyResources(this.panel32, "panel32");
            this.panel32.Name = "panel32";
            // 
            // timealert_16
            // 
            resources.ApplyResources(this.timealert_16, "timealert_16");
            this.timealert_16.BackColor = System.Drawing.Color.Red;
            this.timealert_16.ForeColor = System.Drawing.Color.White;
            this.timealert_16.Name = "timealert_16";
            this.timealert_16.Click += new System.EventHandler(this.timealert_16_Click);
            // 
            // timewarn_16
            // 
            resources.ApplyResources(this.timewarn_16, "timewarn_16");
            this.timewarn_16.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_16.ForeColor = System.Drawing.Color.Black;
            this.timewarn_16.Name = "timewarn_16";
            // 
            // checkBox_calib16
            // 
            this.checkBox_calib16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib16.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib16, "checkBox_calib16");
            this.checkBox_calib16.Name = "checkBox_calib16";
            this.checkBox_calib16.UseVisualStyleBackColor = true;
            this.checkBox_calib16.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.ForeColor = System.Drawing.Color.White;
            this.label55.Name = "label55";
            // 
            // CalibDateTo_16
            // 
            this.CalibDateTo_16.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_16, "CalibDateTo_16");
            this.CalibDateTo_16.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_16.Name = "CalibDateTo_16";
            this.CalibDateTo_16.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_16.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateFrom_16
            // 
            this.CalibDateFrom_16.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_16, "CalibDateFrom_16");
            this.CalibDateFrom_16.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_16.Name = "CalibDateFrom_16";
            this.CalibDateFrom_16.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_16.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_16
            // 
            resources.ApplyResources(this.color_16, "color_16");
            this.color_16.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.color_16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_16.ForeColor = System.Drawing.Color.White;
            this.color_16.Name = "color_16";
            this.color_16.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_16.Click += new System.EventHandler(this.color_box_Click);
            // 
            // label87
            // 
            resources.ApplyResources(this.label87, "label87");
            this.label87.ForeColor = System.Drawing.Color.White;
            this.label87.Name = "label87";
            this.label87.Click += new System.EventHandler(this.label87_Click);
            // 
            // panel48
            // 
            this.panel48.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel48.Controls.Add(this.timealert_27);
            this.panel48.Controls.Add(this.timewarn_27);
            this.panel48.Controls.Add(this.checkBox_calib27);
            this.panel48.Controls.Add(this.label65);
            this.panel48.Controls.Add(this.CalibDateTo_27);
            this.panel48.Controls.Add(this.color_27);
            this.panel48.Controls.Add(this.CalibDateFrom_27);
            this.panel48.Controls.Add(this.label151);
            resources.ApplyResources(this.panel48, "panel48");
            this.panel48.Name = "panel48";
            // 
            // timealert_27
            // 
            resources.ApplyResources(this.timealert_27, "timealert_27");
            this.timealert_27.BackColor = System.Drawing.Color.Red;
            this.timealert_27.ForeColor = System.Drawing.Color.White;
            this.timealert_27.Name = "timealert_27";
            // 
            // timewarn_27
            // 
            resources.ApplyResources(this.timewarn_27, "timewarn_27");
            this.timewarn_27.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_27.ForeColor = System.Drawing.Color.Black;
            this.timewarn_27.Name = "timewarn_27";
            // 
            // checkBox_calib27
            // 
            this.checkBox_calib27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib27.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib27, "checkBox_calib27");
            this.checkBox_calib27.Name = "checkBox_calib27";
            this.checkBox_calib27.UseVisualStyleBackColor = true;
            this.checkBox_calib27.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.ForeColor = System.Drawing.Color.White;
            this.label65.Name = "label65";
            // 
            // CalibDateTo_27
            // 
            this.CalibDateTo_27.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_27, "CalibDateTo_27");
            this.CalibDateTo_27.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_27.Name = "CalibDateTo_27";
            this.CalibDateTo_27.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_27.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_27
            // 
            resources.ApplyResources(this.color_27, "color_27");
            this.color_27.BackColor = System.Drawing.Color.Yellow;
            this.color_27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_27.ForeColor = System.Drawing.Color.White;
            this.color_27.Name = "color_27";
            this.color_27.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_27.Click += new System.EventHandler(this.color_box_Click);
            // 
            // CalibDateFrom_27
            // 
            this.CalibDateFrom_27.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_27, "CalibDateFrom_27");
            this.CalibDateFrom_27.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_27.Name = "CalibDateFrom_27";
            this.CalibDateFrom_27.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_27.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label151
            // 
            resources.ApplyResources(this.label151, "label151");
            this.label151.ForeColor = System.Drawing.Color.White;
            this.label151.Name = "label151";
            this.label151.Click += new System.EventHandler(this.label151_Click);
            // 
            // panel44
            // 
            this.panel44.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel44.Controls.Add(this.timealert_25);
            this.panel44.Controls.Add(this.timewarn_25);
            this.panel44.Controls.Add(this.checkBox_calib25);
            this.panel44.Controls.Add(this.CalibDateFrom_25);
            this.panel44.Controls.Add(this.label61);
            this.panel44.Controls.Add(this.CalibDateTo_25);
            this.panel44.Controls.Add(this.color_25);
            this.panel44.Controls.Add(this.label154);
            resources.ApplyResources(this.panel44, "panel44");
            this.panel44.Name = "panel44";
            // 
            // timealert_25
            // 
            resources.ApplyResources(this.timealert_25, "timealert_25");
            this.timealert_25.BackColor = System.Drawing.Color.Red;
            this.timealert_25.ForeColor = System.Drawing.Color.White;
            this.timealert_25.Name = "timealert_25";
            // 
            // timewarn_25
            // 
            resources.ApplyResources(this.timewarn_25, "timewarn_25");
            this.timewarn_25.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_25.ForeColor = System.Drawing.Color.Black;
            this.timewarn_25.Name = "timewarn_25";
            // 
            // checkBox_calib25
            // 
            this.checkBox_calib25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib25.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib25, "checkBox_calib25");
            this.checkBox_calib25.Name = "checkBox_calib25";
            this.checkBox_calib25.UseVisualStyleBackColor = true;
            this.checkBox_calib25.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // CalibDateFrom_25
            // 
            this.CalibDateFrom_25.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_25, "CalibDateFrom_25");
            this.CalibDateFrom_25.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_25.Name = "CalibDateFrom_25";
            this.CalibDateFrom_25.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_25.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.ForeColor = System.Drawing.Color.White;
            this.label61.Name = "label61";
            // 
            // CalibDateTo_25
            // 
            this.CalibDateTo_25.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_25, "CalibDateTo_25");
            this.CalibDateTo_25.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_25.Name = "CalibDateTo_25";
            this.CalibDateTo_25.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_25.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_25
            // 
            resources.ApplyResources(this.color_25, "color_25");
            this.color_25.BackColor = System.Drawing.Color.Red;
            this.color_25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_25.ForeColor = System.Drawing.Color.White;
            this.color_25.Name = "color_25";
            this.color_25.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_25.Click += new System.EventHandler(this.color_box_Click);
            // 
            // label154
            // 
            resources.ApplyResources(this.label154, "label154");
            this.label154.ForeColor = System.Drawing.Color.White;
            this.label154.Name = "label154";
            this.label154.Click += new System.EventHandler(this.label154_Click);
            // 
            // panel34
            // 
            this.panel34.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel34.Controls.Add(this.timealert_15);
            this.panel34.Controls.Add(this.timewarn_15);
            this.panel34.Controls.Add(this.checkBox_calib15);
            this.panel34.Controls.Add(this.label52);
            this.panel34.Controls.Add(this.CalibDateTo_15);
            this.panel34.Controls.Add(this.color_15);
            this.panel34.Controls.Add(this.CalibDateFrom_15);
            this.panel34.Controls.Add(this.label86);
            resources.ApplyResources(this.panel34, "panel34");
            this.panel34.Name = "panel34";
            // 
            // timealert_15
            // 
            resources.ApplyResources(this.timealert_15, "timealert_15");
            this.timealert_15.BackColor = System.Drawing.Color.Red;
            this.timealert_15.ForeColor = System.Drawing.Color.White;
            this.timealert_15.Name = "timealert_15";
            this.timealert_15.Click += new System.EventHandler(this.timealert_15_Click);
            // 
            // timewarn_15
            // 
            resources.ApplyResources(this.timewarn_15, "timewarn_15");
            this.timewarn_15.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_15.ForeColor = System.Drawing.Color.Black;
            this.timewarn_15.Name = "timewarn_15";
            // 
            // checkBox_calib15
            // 
            this.checkBox_calib15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib15.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib15, "checkBox_calib15");
            this.checkBox_calib15.Name = "checkBox_calib15";
            this.checkBox_calib15.UseVisualStyleBackColor = true;
            this.checkBox_calib15.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.ForeColor = System.Drawing.Color.White;
            this.label52.Name = "label52";
            // 
            // CalibDateTo_15
            // 
            this.CalibDateTo_15.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_15, "CalibDateTo_15");
            this.CalibDateTo_15.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_15.Name = "CalibDateTo_15";
            this.CalibDateTo_15.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_15.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_15
            // 
            resources.ApplyResources(this.color_15, "color_15");
            this.color_15.BackColor = System.Drawing.Color.Yellow;
            this.color_15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_15.ForeColor = System.Drawing.Color.White;
            this.color_15.Name = "color_15";
            this.color_15.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_15.Click += new System.EventHandler(this.color_box_Click);
            // 
            // CalibDateFrom_15
            // 
            this.CalibDateFrom_15.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_15, "CalibDateFrom_15");
            this.CalibDateFrom_15.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_15.Name = "CalibDateFrom_15";
            this.CalibDateFrom_15.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_15.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label86
            // 
            resources.ApplyResources(this.label86, "label86");
            this.label86.ForeColor = System.Drawing.Color.White;
            this.label86.Name = "label86";
            this.label86.Click += new System.EventHandler(this.label86_Click);
            // 
            // panel27
            // 
            this.panel27.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel27.Controls.Add(this.timealert_8);
            this.panel27.Controls.Add(this.timewarn_8);
            this.panel27.Controls.Add(this.checkBox_calib8);
            this.panel27.Controls.Add(this.label43);
            this.panel27.Controls.Add(this.CalibDateTo_8);
            this.panel27.Controls.Add(this.CalibDateFrom_8);
            this.panel27.Controls.Add(this.color_8);
            this.panel27.Controls.Add(this.label81);
            resources.ApplyResources(this.panel27, "panel27");
            this.panel27.Name = "panel27";
            // 
            // timealert_8
            // 
            resources.ApplyResources(this.timealert_8, "timealert_8");
            this.timealert_8.BackColor = System.Drawing.Color.Red;
            this.timealert_8.ForeColor = System.Drawing.Color.White;
            this.timealert_8.Name = "timealert_8";
            this.timealert_8.Click += new System.EventHandler(this.timealert_8_Click);
            // 
            // timewarn_8
            // 
            resources.ApplyResources(this.timewarn_8, "timewarn_8");
            this.timewarn_8.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_8.ForeColor = System.Drawing.Color.Black;
            this.timewarn_8.Name = "timewarn_8";
            // 
            // checkBox_calib8
            // 
            this.checkBox_calib8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib8.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib8, "checkBox_calib8");
            this.checkBox_calib8.Name = "checkBox_calib8";
            this.checkBox_calib8.UseVisualStyleBackColor = true;
            this.checkBox_calib8.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.ForeColor = System.Drawing.Color.White;
            this.label43.Name = "label43";
            // 
            // CalibDateTo_8
            // 
            this.CalibDateTo_8.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_8, "CalibDateTo_8");
            this.CalibDateTo_8.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_8.Name = "CalibDateTo_8";
            this.CalibDateTo_8.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_8.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateFrom_8
            // 
            this.CalibDateFrom_8.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_8, "CalibDateFrom_8");
            this.CalibDateFrom_8.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_8.Name = "CalibDateFrom_8";
            this.CalibDateFrom_8.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_8.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_8
            // 
            resources.ApplyResources(this.color_8, "color_8");
            this.color_8.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.color_8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_8.ForeColor = System.Drawing.Color.White;
            this.color_8.Name = "color_8";
            this.color_8.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_8.Click += new System.EventHandler(this.color_box_Click);
            // 
            // label81
            // 
            resources.ApplyResources(this.label81, "label81");
            this.label81.ForeColor = System.Drawing.Color.White;
            this.label81.Name = "label81";
            this.label81.Click += new System.EventHandler(this.label81_Click);
            // 
            // panel47
            // 
            this.panel47.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel47.Controls.Add(this.timealert_24);
            this.panel47.Controls.Add(this.timewarn_24);
            this.panel47.Controls.Add(this.checkBox_calib24);
            this.panel47.Controls.Add(this.label51);
            this.panel47.Controls.Add(this.CalibDateTo_24);
            this.panel47.Controls.Add(this.color_24);
            this.panel47.Controls.Add(this.CalibDateFrom_24);
            this.panel47.Controls.Add(this.label109);
            resources.ApplyResources(this.panel47, "panel47");
            this.panel47.Name = "panel47";
            // 
            // timealert_24
            // 
            resources.ApplyResources(this.timealert_24, "timealert_24");
            this.timealert_24.BackColor = System.Drawing.Color.Red;
            this.timealert_24.ForeColor = System.Drawing.Color.White;
            this.timealert_24.Name = "timealert_24";
            // 
            // timewarn_24
            // 
            resources.ApplyResources(this.timewarn_24, "timewarn_24");
            this.timewarn_24.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_24.ForeColor = System.Drawing.Color.Black;
            this.timewarn_24.Name = "timewarn_24";
            // 
            // checkBox_calib24
            // 
            this.checkBox_calib24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib24.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib24, "checkBox_calib24");
            this.checkBox_calib24.Name = "checkBox_calib24";
            this.checkBox_calib24.UseVisualStyleBackColor = true;
            this.checkBox_calib24.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.ForeColor = System.Drawing.Color.White;
            this.label51.Name = "label51";
            // 
            // CalibDateTo_24
            // 
            this.CalibDateTo_24.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_24, "CalibDateTo_24");
            this.CalibDateTo_24.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_24.Name = "CalibDateTo_24";
            this.CalibDateTo_24.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_24.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_24
            // 
            resources.ApplyResources(this.color_24, "color_24");
            this.color_24.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            this.color_24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_24.ForeColor = System.Drawing.Color.White;
            this.color_24.Name = "color_24";
            this.color_24.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_24.Click += new System.EventHandler(this.color_box_Click);
            // 
            // CalibDateFrom_24
            // 
            this.CalibDateFrom_24.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_24, "CalibDateFrom_24");
            this.CalibDateFrom_24.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_24.Name = "CalibDateFrom_24";
            this.CalibDateFrom_24.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_24.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label109
            // 
            resources.ApplyResources(this.label109, "label109");
            this.label109.ForeColor = System.Drawing.Color.White;
            this.label109.Name = "label109";
            this.label109.Click += new System.EventHandler(this.label109_Click);
            // 
            // panel45
            // 
            this.panel45.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel45.Controls.Add(this.timealert_28);
            this.panel45.Controls.Add(this.timewarn_28);
            this.panel45.Controls.Add(this.checkBox_calib28);
            this.panel45.Controls.Add(this.label66);
            this.panel45.Controls.Add(this.CalibDateTo_28);
            this.panel45.Controls.Add(this.CalibDateFrom_28);
            this.panel45.Controls.Add(this.color_28);
            this.panel45.Controls.Add(this.label150);
            resources.ApplyResources(this.panel45, "panel45");
            this.panel45.Name = "panel45";
            // 
            // timealert_28
            // 
            resources.ApplyResources(this.timealert_28, "timealert_28");
            this.timealert_28.BackColor = System.Drawing.Color.Red;
            this.timealert_28.ForeColor = System.Drawing.Color.White;
            this.timealert_28.Name = "timealert_28";
            // 
            // timewarn_28
            // 
            resources.ApplyResources(this.timewarn_28, "timewarn_28");
            this.timewarn_28.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_28.ForeColor = System.Drawing.Color.Black;
            this.timewarn_28.Name = "timewarn_28";
            // 
            // checkBox_calib28
            // 
            this.checkBox_calib28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib28.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib28, "checkBox_calib28");
            this.checkBox_calib28.Name = "checkBox_calib28";
            this.checkBox_calib28.UseVisualStyleBackColor = true;
            this.checkBox_calib28.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.ForeColor = System.Drawing.Color.White;
            this.label66.Name = "label66";
            // 
            // CalibDateTo_28
            // 
            this.CalibDateTo_28.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_28, "CalibDateTo_28");
            this.CalibDateTo_28.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_28.Name = "CalibDateTo_28";
            this.CalibDateTo_28.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_28.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateFrom_28
            // 
            this.CalibDateFrom_28.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_28, "CalibDateFrom_28");
            this.CalibDateFrom_28.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_28.Name = "CalibDateFrom_28";
            this.CalibDateFrom_28.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_28.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_28
            // 
            resources.ApplyResources(this.color_28, "color_28");
            this.color_28.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.color_28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_28.ForeColor = System.Drawing.Color.White;
            this.color_28.Name = "color_28";
            this.color_28.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_28.Click += new System.EventHandler(this.color_box_Click);
            // 
            // label150
            // 
            resources.ApplyResources(this.label150, "label150");
            this.label150.ForeColor = System.Drawing.Color.White;
            this.label150.Name = "label150";
            this.label150.Click += new System.EventHandler(this.label150_Click);
            // 
            // panel25
            // 
            this.panel25.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel25.Controls.Add(this.timealert_4);
            this.panel25.Controls.Add(this.timewarn_4);
            this.panel25.Controls.Add(this.checkBox_calib4);
            this.panel25.Controls.Add(this.label37);
            this.panel25.Controls.Add(this.CalibDateTo_4);
            this.panel25.Controls.Add(this.CalibDateFrom_4);
            this.panel25.Controls.Add(this.color_4);
            this.panel25.Controls.Add(this.label19);
            resources.ApplyResources(this.panel25, "panel25");
            this.panel25.Name = "panel25";
            this.panel25.Paint += new System.Windows.Forms.PaintEventHandler(this.panel25_Paint);
            // 
            // checkBox_calib4
            // 
            this.checkBox_calib4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib4.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib4, "checkBox_calib4");
            this.checkBox_calib4.Name = "checkBox_calib4";
            this.checkBox_calib4.UseVisualStyleBackColor = true;
            this.checkBox_calib4.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.ForeColor = System.Drawing.Color.White;
            this.label37.Name = "label37";
            // 
            // panel33
            // 
            this.panel33.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel33.Controls.Add(this.timealert_12);
            this.panel33.Controls.Add(this.timewarn_12);
            this.panel33.Controls.Add(this.checkBox_calib12);
            this.panel33.Controls.Add(this.label47);
            this.panel33.Controls.Add(this.CalibDateTo_12);
            this.panel33.Controls.Add(this.color_12);
            this.panel33.Controls.Add(this.CalibDateFrom_12);
            this.panel33.Controls.Add(this.label80);
            resources.ApplyResources(this.panel33, "panel33");
            this.panel33.Name = "panel33";
            // 
            // timealert_12
            // 
            resources.ApplyResources(this.timealert_12, "timealert_12");
            this.timealert_12.BackColor = System.Drawing.Color.Red;
            this.timealert_12.ForeColor = System.Drawing.Color.White;
            this.timealert_12.Name = "timealert_12";
            this.timealert_12.Click += new System.EventHandler(this.timealert_12_Click);
            // 
            // timewarn_12
            // 
            resources.ApplyResources(this.timewarn_12, "timewarn_12");
            this.timewarn_12.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_12.ForeColor = System.Drawing.Color.Black;
            this.timewarn_12.Name = "timewarn_12";
            // 
            // checkBox_calib12
            // 
            this.checkBox_calib12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib12.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib12, "checkBox_calib12");
            this.checkBox_calib12.Name = "checkBox_calib12";
            this.checkBox_calib12.UseVisualStyleBackColor = true;
            this.checkBox_calib12.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.ForeColor = System.Drawing.Color.White;
            this.label47.Name = "label47";
            // 
            // CalibDateTo_12
            // 
            this.CalibDateTo_12.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_12, "CalibDateTo_12");
            this.CalibDateTo_12.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_12.Name = "CalibDateTo_12";
            this.CalibDateTo_12.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_12.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_12
            // 
            resources.ApplyResources(this.color_12, "color_12");
            this.color_12.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            this.color_12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_12.ForeColor = System.Drawing.Color.White;
            this.color_12.Name = "color_12";
            this.color_12.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_12.Click += new System.EventHandler(this.color_box_Click);
            // 
            // CalibDateFrom_12
            // 
            this.CalibDateFrom_12.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_12, "CalibDateFrom_12");
            this.CalibDateFrom_12.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_12.Name = "CalibDateFrom_12";
            this.CalibDateFrom_12.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_12.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label80
            // 
            resources.ApplyResources(this.label80, "label80");
            this.label80.ForeColor = System.Drawing.Color.White;
            this.label80.Name = "label80";
            this.label80.Click += new System.EventHandler(this.label80_Click);
            // 
            // panel46
            // 
            this.panel46.BackColor = System.Drawing.Color.FromArgb(66, 66, 66);
            this.panel46.Controls.Add(this.timealert_20);
            this.panel46.Controls.Add(this.timewarn_20);
            this.panel46.Controls.Add(this.checkBox_calib20);
            this.panel46.Controls.Add(this.label48);
            this.panel46.Controls.Add(this.CalibDateTo_20);
            this.panel46.Controls.Add(this.color_20);
            this.panel46.Controls.Add(this.CalibDateFrom_20);
            this.panel46.Controls.Add(this.label108);
            resources.ApplyResources(this.panel46, "panel46");
            this.panel46.Name = "panel46";
            // 
            // timealert_20
            // 
            resources.ApplyResources(this.timealert_20, "timealert_20");
            this.timealert_20.BackColor = System.Drawing.Color.Red;
            this.timealert_20.ForeColor = System.Drawing.Color.White;
            this.timealert_20.Name = "timealert_20";
            this.timealert_20.Click += new System.EventHandler(this.timealert_20_Click);
            // 
            // timewarn_20
            // 
            resources.ApplyResources(this.timewarn_20, "timewarn_20");
            this.timewarn_20.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_20.ForeColor = System.Drawing.Color.Black;
            this.timewarn_20.Name = "timewarn_20";
            // 
            // checkBox_calib20
            // 
            this.checkBox_calib20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib20.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib20, "checkBox_calib20");
            this.checkBox_calib20.Name = "checkBox_calib20";
            this.checkBox_calib20.UseVisualStyleBackColor = true;
            this.checkBox_calib20.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.ForeColor = System.Drawing.Color.White;
            this.label48.Name = "label48";
            // 
            // CalibDateTo_20
            // 
            this.CalibDateTo_20.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_20, "CalibDateTo_20");
            this.CalibDateTo_20.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_20.Name = "CalibDateTo_20";
            this.CalibDateTo_20.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_20.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_20
            // 
            resources.ApplyResources(this.color_20, "color_20");
            this.color_20.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.color_20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_20.ForeColor = System.Drawing.Color.White;
            this.color_20.Name = "color_20";
            this.color_20.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_20.Click += new System.EventHandler(this.color_box_Click);
            // 
            // CalibDateFrom_20
            // 
            this.CalibDateFrom_20.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_20, "CalibDateFrom_20");
            this.CalibDateFrom_20.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_20.Name = "CalibDateFrom_20";
            this.CalibDateFrom_20.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_20.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label108
            // 
            resources.ApplyResources(this.label108, "label108");
            this.label108.ForeColor = System.Drawing.Color.White;
            this.label108.Name = "label108";
            this.label108.Click += new System.EventHandler(this.label108_Click);
            // 
            // label_colorSourceFile
            // 
            resources.ApplyResources(this.label_colorSourceFile, "label_colorSourceFile");
            this.label_colorSourceFile.BackColor = System.Drawing.Color.FromArgb(48, 152, 171);
            this.label_colorSourceFile.ForeColor = System.Drawing.Color.White;
            this.label_colorSourceFile.Name = "label_colorSourceFile";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.FromArgb(48, 152, 171);
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Name = "label12";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.panel7.Controls.Add(this.panel58);
            this.panel7.Controls.Add(this.panel57);
            this.panel7.Controls.Add(this.label23);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            this.panel7.Paint += new System.Windows.Forms.PaintEventHandler(this.panel7_Paint);
            // 
            // panel58
            // 
            this.panel58.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.panel58.Controls.Add(this.checkBox_output_latlonalt);
            this.panel58.Controls.Add(this.comboBox_dbrFormat);
            this.panel58.Controls.Add(this.checkBox_output_las);
            this.panel58.Controls.Add(this.checkBox_output_dbr);
            this.panel58.Controls.Add(this.checkBox_output_xyz_detail);
            this.panel58.Controls.Add(this.comboBox_txtFormat);
            this.panel58.Controls.Add(this.checkBox_output_xyz);
            this.panel58.Controls.Add(this.mio_radioButton_output_normaldata);
            resources.ApplyResources(this.panel58, "panel58");
            this.panel58.Name = "panel58";
            // 
            // checkBox_output_latlonalt
            // 
            this.checkBox_output_latlonalt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_output_latlonalt.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_output_latlonalt, "checkBox_output_latlonalt");
            this.checkBox_output_latlonalt.Name = "checkBox_output_latlonalt";
            this.checkBox_output_latlonalt.UseVisualStyleBackColor = true;
            this.checkBox_output_latlonalt.CheckedChanged += new System.EventHandler(this.checkBox_output_CheckedChanged);
            // 
            // comboBox_dbrFormat
            // 
            this.comboBox_dbrFormat.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.comboBox_dbrFormat.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.comboBox_dbrFormat.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.comboBox_dbrFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_dbrFormat.DropDownButtonBackColor = System.Drawing.Color.Gray;
            this.comboBox_dbrFormat.DropDownButtonForeColor = System.Drawing.Color.White;
            this.comboBox_dbrFormat.DropDownButtonWidth = 18;
            this.comboBox_dbrFormat.DropDownCaptionX = 1;
            this.comboBox_dbrFormat.DropDownCaptionY = 4;
            this.comboBox_dbrFormat.DropDownWidth = 90;
            resources.ApplyResources(this.comboBox_dbrFormat, "comboBox_dbrFormat");
            this.comboBox_dbrFormat.ForeColor = System.Drawing.Color.White;
            this.comboBox_dbrFormat.FormattingEnabled = true;
            this.comboBox_dbrFormat.Items.AddRange(new object[] {
            resources.GetString("comboBox_dbrFormat.Items"),
            resources.GetString("comboBox_dbrFormat.Items1")});
            this.comboBox_dbrFormat.Name = "comboBox_dbrFormat";
            this.comboBox_dbrFormat.TextLocation_X = 10;
            this.comboBox_dbrFormat.TextLocation_Y = 4;
            this.comboBox_dbrFormat.SelectedIndexChanged += new System.EventHandler(this.comboBox_dbrFormat_SelectedIndexChanged);
            // 
            // checkBox_output_las
            // 
            this.checkBox_output_las.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_output_las.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_output_las, "checkBox_output_las");
            this.checkBox_output_las.Name = "checkBox_output_las";
            this.checkBox_output_las.UseVisualStyleBackColor = true;
            this.checkBox_output_las.CheckedChanged += new System.EventHandler(this.checkBox_output_CheckedChanged);
            // 
            // checkBox_output_dbr
            // 
            this.checkBox_output_dbr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_output_dbr.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_output_dbr, "checkBox_output_dbr");
            this.checkBox_output_dbr.Name = "checkBox_output_dbr";
            this.checkBox_output_dbr.UseVisualStyleBackColor = true;
            this.checkBox_output_dbr.CheckedChanged += new System.EventHandler(this.checkBox_output_CheckedChanged);
            // 
            // checkBox_output_xyz_detail
            // 
            this.checkBox_output_xyz_detail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_output_xyz_detail.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_output_xyz_detail, "checkBox_output_xyz_detail");
            this.checkBox_output_xyz_detail.Name = "checkBox_output_xyz_detail";
            this.checkBox_output_xyz_detail.UseVisualStyleBackColor = true;
            // 
            // comboBox_txtFormat
            // 
            this.comboBox_txtFormat.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.comboBox_txtFormat.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.comboBox_txtFormat.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.comboBox_txtFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_txtFormat.DropDownButtonBackColor = System.Drawing.Color.Gray;
            this.comboBox_txtFormat.DropDownButtonForeColor = System.Drawing.Color.White;
            this.comboBox_txtFormat.DropDownButtonWidth = 18;
            this.comboBox_txtFormat.DropDownCaptionX = 1;
            this.comboBox_txtFormat.DropDownCaptionY = 4;
            this.comboBox_txtFormat.DropDownWidth = 90;
            resources.ApplyResources(this.comboBox_txtFormat, "comboBox_txtFormat");
            this.comboBox_txtFormat.ForeColor = System.Drawing.Color.White;
            this.comboBox_txtFormat.FormattingEnabled = true;
            this.comboBox_txtFormat.Items.AddRange(new object[] {
            resources.GetString("comboBox_txtFormat.Items"),
            resources.GetString("comboBox_txtFormat.Items1"),
            resources.GetString("comboBox_txtFormat.Items2")});
            this.comboBox_txtFormat.Name = "comboBox_txtFormat";
            this.comboBox_txtFormat.TextLocation_X = 10;
            this.comboBox_txtFormat.TextLocation_Y = 4;
            this.comboBox_txtFormat.SelectedIndexChanged += new System.EventHandler(this.comboBox_txtFormat_SelectedIndexChanged);
            // 
            // checkBox_output_xyz
            // 
            this.checkBox_output_xyz.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_output_xyz.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_output_xyz, "checkBox_output_xyz");
            this.checkBox_output_xyz.Name = "checkBox_output_xyz";
            this.checkBox_output_xyz.UseVisualStyleBackColor = true;
            this.checkBox_output_xyz.CheckedChanged += new System.EventHandler(this.checkBox_output_CheckedChanged);
            // 
            // mio_radioButton_output_normaldata
            // 
            this.mio_radioButton_output_normaldata.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mio_radioButton_output_normaldata.DistanceFromCircleToText = 0;
            resources.ApplyResources(this.mio_radioButton_output_normaldata, "mio_radioButton_output_normaldata");
            this.mio_radioButton_output_normaldata.Name = "mio_radioButton_output_normaldata";
            this.mio_radioButton_output_normaldata.TabStop = true;
            this.mio_radioButton_output_normaldata.UseVisualStyleBackColor = true;
            this.mio_radioButton_output_normaldata.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // panel57
            // 
            this.panel57.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.panel57.Controls.Add(this.mio_radioButton_output_mpd);
            resources.ApplyResources(this.panel57, "panel57");
            this.panel57.Name = "panel57";
            // 
            // mio_radioButton_output_mpd
            // 
            this.mio_radioButton_output_mpd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mio_radioButton_output_mpd.DistanceFromCircleToText = 0;
            resources.ApplyResources(this.mio_radioButton_output_mpd, "mio_radioButton_output_mpd");
            this.mio_radioButton_output_mpd.Name = "mio_radioButton_output_mpd";
            this.mio_radioButton_output_mpd.TabStop = true;
            this.mio_radioButton_output_mpd.UseVisualStyleBackColor = true;
            this.mio_radioButton_output_mpd.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Name = "label23";
            // 
            // textBox_intensityFilter
            // 
            this.textBox_intensityFilter.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.textBox_intensityFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_intensityFilter, "textBox_intensityFilter");
            this.textBox_intensityFilter.ForeColor = System.Drawing.Color.White;
            this.textBox_intensityFilter.Name = "textBox_intensityFilter";
            this.textBox_intensityFilter.TextChanged += new System.EventHandler(this.textBox_intensityFilter_TextChanged);
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.label29.Name = "label29";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.label28.Name = "label28";
            // 
            // button_cancelprocess
            // 
            resources.ApplyResources(this.button_cancelprocess, "button_cancelprocess");
            this.button_cancelprocess.ForeColor = System.Drawing.Color.Black;
            this.button_cancelprocess.Name = "button_cancelprocess";
            this.button_cancelprocess.TabStop = false;
            this.button_cancelprocess.UseVisualStyleBackColor = true;
            this.button_cancelprocess.Click += new System.EventHandler(this.button10_Click);
            // 
            // button_output
            // 
            resources.ApplyResources(this.button_output, "button_output");
            this.button_output.ForeColor = System.Drawing.Color.Black;
            this.button_output.Name = "button_output";
            this.button_output.UseVisualStyleBackColor = true;
            this.button_output.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.panel6.Controls.Add(this.panel56);
            this.panel6.Controls.Add(this.panel53);
            this.panel6.Controls.Add(this.panel55);
            this.panel6.Controls.Add(this.panel54);
            this.panel6.Controls.Add(this.panel52);
            this.panel6.Controls.Add(this.label24);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            this.panel6.Paint += new System.Windows.Forms.PaintEventHandler(this.panel6_Paint);
            // 
            // panel56
            // 
            this.panel56.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.panel56.Controls.Add(this.comboBox_quality_output);
            this.panel56.Controls.Add(this.label32);
            resources.ApplyResources(this.panel56, "panel56");
            this.panel56.Name = "panel56";
            // 
            // comboBox_quality_output
            // 
            this.comboBox_quality_output.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.comboBox_quality_output.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.comboBox_quality_output.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.comboBox_quality_output.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_quality_output.DropDownButtonBackColor = System.Drawing.Color.Gray;
            this.comboBox_quality_output.DropDownButtonForeColor = System.Drawing.Color.White;
            this.comboBox_quality_output.DropDownButtonWidth = 18;
            this.comboBox_quality_output.DropDownCaptionX = 1;
            this.comboBox_quality_output.DropDownCaptionY = 4;
            this.comboBox_quality_output.DropDownWidth = 90;
            this.comboBox_quality_output.ForeColor = System.Drawing.Color.White;
            this.comboBox_quality_output.FormattingEnabled = true;
            this.comboBox_quality_output.Items.AddRange(new object[] {
            resources.GetString("comboBox_quality_output.Items"),
            resources.GetString("comboBox_quality_output.Items1"),
            resources.GetString("comboBox_quality_output.Items2"),
            resources.GetString("comboBox_quality_output.Items3"),
            resources.GetString("comboBox_quality_output.Items4"),
            resources.GetString("comboBox_quality_output.Items5")});
            resources.ApplyResources(this.comboBox_quality_output, "comboBox_quality_output");
            this.comboBox_quality_output.Name = "comboBox_quality_output";
            this.comboBox_quality_output.TextLocation_X = 10;
            this.comboBox_quality_output.TextLocation_Y = 4;
            this.comboBox_quality_output.SelectedIndexChanged += new System.EventHandler(this.comboBox_quality_output_SelectedIndexChanged);
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.label32.ForeColor = System.Drawing.Color.White;
            this.label32.Name = "label32";
            // 
            // panel53
            // 
            this.panel53.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.panel53.Controls.Add(this.label71);
            this.panel53.Controls.Add(this.textBox_minLeninMM);
            this.panel53.Controls.Add(this.checkBox_limitMin);
            this.panel53.Controls.Add(this.label13);
            resources.ApplyResources(this.panel53, "panel53");
            this.panel53.Name = "panel53";
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.label71.ForeColor = System.Drawing.Color.White;
            this.label71.Name = "label71";
            // 
            // checkBox_limitMin
            // 
            this.checkBox_limitMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_limitMin.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_limitMin, "checkBox_limitMin");
            this.checkBox_limitMin.Name = "checkBox_limitMin";
            this.checkBox_limitMin.UseVisualStyleBackColor = true;
            this.checkBox_limitMin.CheckedChanged += new System.EventHandler(this.checkBox_limitMin_CheckedChanged);
            // 
            // panel55
            // 
            this.panel55.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.panel55.Controls.Add(this.label6);
            this.panel55.Controls.Add(this.textBox_intensityFilterUpper);
            this.panel55.Controls.Add(this.label73);
            this.panel55.Controls.Add(this.textBox_intensityFilter);
            this.panel55.Controls.Add(this.checkBox_intensityFilter);
            this.panel55.Controls.Add(this.label29);
            resources.ApplyResources(this.panel55, "panel55");
            this.panel55.Name = "panel55";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.label6.Name = "label6";
            // 
            // textBox_intensityFilterUpper
            // 
            this.textBox_intensityFilterUpper.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.textBox_intensityFilterUpper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_intensityFilterUpper, "textBox_intensityFilterUpper");
            this.textBox_intensityFilterUpper.ForeColor = System.Drawing.Color.White;
            this.textBox_intensityFilterUpper.Name = "textBox_intensityFilterUpper";
            this.textBox_intensityFilterUpper.TextChanged += new System.EventHandler(this.textBox_intensityFilter_TextChanged);
            // 
            // label73
            // 
            resources.ApplyResources(this.label73, "label73");
            this.label73.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.label73.ForeColor = System.Drawing.Color.White;
            this.label73.Name = "label73";
            // 
            // checkBox_intensityFilter
            // 
            this.checkBox_intensityFilter.Checked = true;
            this.checkBox_intensityFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_intensityFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_intensityFilter.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_intensityFilter, "checkBox_intensityFilter");
            this.checkBox_intensityFilter.Name = "checkBox_intensityFilter";
            this.checkBox_intensityFilter.UseVisualStyleBackColor = true;
            this.checkBox_intensityFilter.CheckedChanged += new System.EventHandler(this.checkBox_intensityFilter_CheckedChanged);
            // 
            // panel54
            // 
            this.panel54.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.panel54.Controls.Add(this.label72);
            this.panel54.Controls.Add(this.checkBox_limitMax);
            this.panel54.Controls.Add(this.textBox_maxLenInMM);
            this.panel54.Controls.Add(this.label15);
            resources.ApplyResources(this.panel54, "panel54");
            this.panel54.Name = "panel54";
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.label72.ForeColor = System.Drawing.Color.White;
            this.label72.Name = "label72";
            // 
            // checkBox_limitMax
            // 
            this.checkBox_limitMax.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_limitMax.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_limitMax, "checkBox_limitMax");
            this.checkBox_limitMax.Name = "checkBox_limitMax";
            this.checkBox_limitMax.UseVisualStyleBackColor = true;
            this.checkBox_limitMax.CheckedChanged += new System.EventHandler(this.checkBox_limitMax_CheckedChanged);
            // 
            // panel52
            // 
            this.panel52.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.panel52.Controls.Add(this.label70);
            this.panel52.Controls.Add(this.checkBox_limit_fov);
            this.panel52.Controls.Add(this.textBox_fov);
            this.panel52.Controls.Add(this.label10);
            resources.ApplyResources(this.panel52, "panel52");
            this.panel52.Name = "panel52";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.label70.ForeColor = System.Drawing.Color.White;
            this.label70.Name = "label70";
            // 
            // checkBox_limit_fov
            // 
            this.checkBox_limit_fov.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_limit_fov.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_limit_fov, "checkBox_limit_fov");
            this.checkBox_limit_fov.Name = "checkBox_limit_fov";
            this.checkBox_limit_fov.UseVisualStyleBackColor = true;
            this.checkBox_limit_fov.CheckedChanged += new System.EventHandler(this.checkBox_limit_fov_CheckedChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.Name = "label24";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.panel5.Controls.Add(this.label22);
            this.panel5.Controls.Add(this.panel18);
            this.panel5.Controls.Add(this.panel_xyzoffset);
            this.panel5.Controls.Add(this.panel_insoffset);
            this.panel5.Controls.Add(this.panel16);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Name = "label22";
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.panel18.Controls.Add(this.comboBox_outputColorMode);
            this.panel18.Controls.Add(this.label28);
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            // 
            // comboBox_outputColorMode
            // 
            this.comboBox_outputColorMode.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.comboBox_outputColorMode.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.comboBox_outputColorMode.BorderStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.comboBox_outputColorMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_outputColorMode.DropDownButtonBackColor = System.Drawing.Color.Gray;
            this.comboBox_outputColorMode.DropDownButtonForeColor = System.Drawing.Color.White;
            this.comboBox_outputColorMode.DropDownButtonWidth = 18;
            this.comboBox_outputColorMode.DropDownCaptionX = 1;
            this.comboBox_outputColorMode.DropDownCaptionY = 4;
            this.comboBox_outputColorMode.DropDownWidth = 90;
            resources.ApplyResources(this.comboBox_outputColorMode, "comboBox_outputColorMode");
            this.comboBox_outputColorMode.ForeColor = System.Drawing.Color.White;
            this.comboBox_outputColorMode.FormattingEnabled = true;
            this.comboBox_outputColorMode.Items.AddRange(new object[] {
            resources.GetString("comboBox_outputColorMode.Items"),
            resources.GetString("comboBox_outputColorMode.Items1"),
            resources.GetString("comboBox_outputColorMode.Items2"),
            resources.GetString("comboBox_outputColorMode.Items3"),
            resources.GetString("comboBox_outputColorMode.Items4")});
            this.comboBox_outputColorMode.Name = "comboBox_outputColorMode";
            this.comboBox_outputColorMode.TextLocation_X = 10;
            this.comboBox_outputColorMode.TextLocation_Y = 4;
            this.comboBox_outputColorMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_outputColorMode_SelectedIndexChanged);
            // 
            // panel_xyzoffset
            // 
            this.panel_xyzoffset.BackColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.panel_xyzoffset.Controls.Add(this.label92);
            this.panel_xyzoffset.Controls.Add(this.textBox_realtime_calib_sro);
            this.panel_xyzoffset.Controls.Add(this.label93);
            this.panel_xyzoffset.Controls.Add(this.label_tvodeg);
            this.panel_xyzoffset.Controls.Add(this.textBox_realtime_calib_tva);
            this.panel_xyzoffset.Controls.Add(this.label_TVO);
            this.panel_xyzoffset.Controls.Add(this.label88);
            this.panel_xyzoffset.Controls.Add(this.manualGradationTo);
            this.panel_xyzoffset.Controls.Add(this.textBox_zOffset);
            this.panel_xyzoffset.Controls.Add(this.label40);
            this.panel_xyzoffset.Controls.Add(this.manualGradationFrom);
        }
    }
}
