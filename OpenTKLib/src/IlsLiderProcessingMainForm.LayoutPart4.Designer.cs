using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace OpenTKLib
{
    partial class IlsLiderProcessingMainForm
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IlsLiderProcessingMainForm));
            this.panel_xyzoffset.Controls.Add(this.manualIntensityTo);
            this.panel_xyzoffset.Controls.Add(this.manualIntensityFrom);
            resources.ApplyResources(this.panel_xyzoffset, "panel_xyzoffset");
            this.panel_xyzoffset.Name = "panel_xyzoffset";
            // 
            // label92
            // 
            resources.ApplyResources(this.label92, "label92");
            this.label92.ForeColor = System.Drawing.Color.White;
            this.label92.Name = "label92";
            // 
            // textBox_realtime_calib_sro
            // 
            this.textBox_realtime_calib_sro.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_realtime_calib_sro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_realtime_calib_sro, "textBox_realtime_calib_sro");
            this.textBox_realtime_calib_sro.ForeColor = System.Drawing.Color.White;
            this.textBox_realtime_calib_sro.Name = "textBox_realtime_calib_sro";
            this.textBox_realtime_calib_sro.TextChanged += new System.EventHandler(this.textBox_realtime_calib_TextChanged);
            // 
            // label93
            // 
            resources.ApplyResources(this.label93, "label93");
            this.label93.ForeColor = System.Drawing.Color.White;
            this.label93.Name = "label93";
            // 
            // label_tvodeg
            // 
            resources.ApplyResources(this.label_tvodeg, "label_tvodeg");
            this.label_tvodeg.ForeColor = System.Drawing.Color.White;
            this.label_tvodeg.Name = "label_tvodeg";
            // 
            // textBox_realtime_calib_tva
            // 
            this.textBox_realtime_calib_tva.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_realtime_calib_tva.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_realtime_calib_tva, "textBox_realtime_calib_tva");
            this.textBox_realtime_calib_tva.ForeColor = System.Drawing.Color.White;
            this.textBox_realtime_calib_tva.Name = "textBox_realtime_calib_tva";
            this.textBox_realtime_calib_tva.TextChanged += new System.EventHandler(this.textBox_realtime_calib_TextChanged);
            // 
            // label_TVO
            // 
            resources.ApplyResources(this.label_TVO, "label_TVO");
            this.label_TVO.ForeColor = System.Drawing.Color.White;
            this.label_TVO.Name = "label_TVO";
            // 
            // label88
            // 
            resources.ApplyResources(this.label88, "label88");
            this.label88.ForeColor = System.Drawing.Color.White;
            this.label88.Name = "label88";
            // 
            // manualGradationTo
            // 
            resources.ApplyResources(this.manualGradationTo, "manualGradationTo");
            this.manualGradationTo.Name = "manualGradationTo";
            this.manualGradationTo.TextChanged += new System.EventHandler(this.manualIntensityFrom_TextChanged);
            // 
            // textBox_zOffset
            // 
            this.textBox_zOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_zOffset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_zOffset, "textBox_zOffset");
            this.textBox_zOffset.ForeColor = System.Drawing.Color.White;
            this.textBox_zOffset.Name = "textBox_zOffset";
            this.textBox_zOffset.TextChanged += new System.EventHandler(this.textBox_heightOffset_TextChanged);
            this.textBox_zOffset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_realtime_calib_heading_KeyDown);
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.ForeColor = System.Drawing.Color.White;
            this.label40.Name = "label40";
            // 
            // manualGradationFrom
            // 
            resources.ApplyResources(this.manualGradationFrom, "manualGradationFrom");
            this.manualGradationFrom.Name = "manualGradationFrom";
            this.manualGradationFrom.TextChanged += new System.EventHandler(this.manualIntensityFrom_TextChanged);
            // 
            // manualIntensityTo
            // 
            resources.ApplyResources(this.manualIntensityTo, "manualIntensityTo");
            this.manualIntensityTo.Name = "manualIntensityTo";
            this.manualIntensityTo.TextChanged += new System.EventHandler(this.manualIntensityFrom_TextChanged);
            // 
            // manualIntensityFrom
            // 
            resources.ApplyResources(this.manualIntensityFrom, "manualIntensityFrom");
            this.manualIntensityFrom.Name = "manualIntensityFrom";
            this.manualIntensityFrom.TextChanged += new System.EventHandler(this.manualIntensityFrom_TextChanged);
            // 
            // panel_insoffset
            // 
            this.panel_insoffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.panel_insoffset.Controls.Add(this.label77);
            this.panel_insoffset.Controls.Add(this.label75);
            this.panel_insoffset.Controls.Add(this.label74);
            this.panel_insoffset.Controls.Add(this.label31);
            this.panel_insoffset.Controls.Add(this.label3);
            this.panel_insoffset.Controls.Add(this.label30);
            this.panel_insoffset.Controls.Add(this.textBox_realtime_calib_roll);
            this.panel_insoffset.Controls.Add(this.textBox_realtime_calib_pitch);
            this.panel_insoffset.Controls.Add(this.label4);
            this.panel_insoffset.Controls.Add(this.textBox_realtime_calib_heading);
            this.panel_insoffset.Controls.Add(this.label8);
            resources.ApplyResources(this.panel_insoffset, "panel_insoffset");
            this.panel_insoffset.Name = "panel_insoffset";
            // 
            // label77
            // 
            resources.ApplyResources(this.label77, "label77");
            this.label77.ForeColor = System.Drawing.Color.White;
            this.label77.Name = "label77";
            // 
            // label75
            // 
            resources.ApplyResources(this.label75, "label75");
            this.label75.ForeColor = System.Drawing.Color.White;
            this.label75.Name = "label75";
            // 
            // label74
            // 
            resources.ApplyResources(this.label74, "label74");
            this.label74.ForeColor = System.Drawing.Color.White;
            this.label74.Name = "label74";
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            resources.ApplyResources(this.label31, "label31");
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Name = "label31";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.panel16.Controls.Add(this.textBox_fixed_geoid);
            this.panel16.Controls.Add(this.label69);
            this.panel16.Controls.Add(this.label_Geoid_value);
            this.panel16.Controls.Add(this.label_Geoid2);
            this.panel16.Controls.Add(this.radioButton_output_ellapsoid);
            this.panel16.Controls.Add(this.label_Geoid);
            this.panel16.Controls.Add(this.label27);
            this.panel16.Controls.Add(this.radioButton_output_fixed_geoid);
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            this.panel16.Paint += new System.Windows.Forms.PaintEventHandler(this.panel16_Paint);
            // 
            // label69
            // 
            this.label69.BackColor = System.Drawing.Color.Black;
            this.label69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label69.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label69, "label69");
            this.label69.ForeColor = System.Drawing.Color.DimGray;
            this.label69.Name = "label69";
            // 
            // label_Geoid_value
            // 
            this.label_Geoid_value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.label_Geoid_value.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label_Geoid_value, "label_Geoid_value");
            this.label_Geoid_value.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label_Geoid_value.Name = "label_Geoid_value";
            this.label_Geoid_value.Click += new System.EventHandler(this.label_Geoid_value_Click);
            // 
            // label_Geoid2
            // 
            this.label_Geoid2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.label_Geoid2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.label_Geoid2, "label_Geoid2");
            this.label_Geoid2.ForeColor = System.Drawing.Color.White;
            this.label_Geoid2.Name = "label_Geoid2";
            this.label_Geoid2.Click += new System.EventHandler(this.label_Geoid_value_Click);
            // 
            // radioButton_output_ellapsoid
            // 
            this.radioButton_output_ellapsoid.Checked = true;
            this.radioButton_output_ellapsoid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton_output_ellapsoid.DistanceFromCircleToText = 0;
            resources.ApplyResources(this.radioButton_output_ellapsoid, "radioButton_output_ellapsoid");
            this.radioButton_output_ellapsoid.Name = "radioButton_output_ellapsoid";
            this.radioButton_output_ellapsoid.TabStop = true;
            this.radioButton_output_ellapsoid.UseVisualStyleBackColor = true;
            this.radioButton_output_ellapsoid.CheckedChanged += new System.EventHandler(this.radioButton_output_ellapsoid_CheckedChanged);
            // 
            // label_Geoid
            // 
            this.label_Geoid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.label_Geoid.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.label_Geoid, "label_Geoid");
            this.label_Geoid.ForeColor = System.Drawing.Color.White;
            this.label_Geoid.Name = "label_Geoid";
            this.label_Geoid.Click += new System.EventHandler(this.label_Geoid_value_Click);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Name = "label27";
            // 
            // radioButton_output_fixed_geoid
            // 
            this.radioButton_output_fixed_geoid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.radioButton_output_fixed_geoid.DistanceFromCircleToText = 0;
            resources.ApplyResources(this.radioButton_output_fixed_geoid, "radioButton_output_fixed_geoid");
            this.radioButton_output_fixed_geoid.Name = "radioButton_output_fixed_geoid";
            this.radioButton_output_fixed_geoid.UseVisualStyleBackColor = true;
            this.radioButton_output_fixed_geoid.CheckedChanged += new System.EventHandler(this.radioButton_output_fixed_geoid_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.button_selectOutputFolder);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.button_getFileIMUPP);
            this.panel1.Controls.Add(this.button_readCalib);
            this.panel1.Controls.Add(this.button_cancelprocess);
            this.panel1.Controls.Add(this.button_output);
            this.panel1.Controls.Add(this.label64);
            this.panel1.Controls.Add(this.button_getfileScanner);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.button_getFileIMU);
            this.panel1.Controls.Add(this.textBox_mabiki);
            this.panel1.Controls.Add(this.textBox_outputFolder);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // button_readCalib
            // 
            this.button_readCalib.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.button_readCalib, "button_readCalib");
            this.button_readCalib.Name = "button_readCalib";
            this.button_readCalib.UseVisualStyleBackColor = true;
            this.button_readCalib.Click += new System.EventHandler(this.button12_Click);
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.ForeColor = System.Drawing.Color.White;
            this.label64.Name = "label64";
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.label59);
            this.panel9.Controls.Add(this.comboBox_realtimeCab_mabiki);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // panel_header
            // 
            resources.ApplyResources(this.panel_header, "panel_header");
            this.panel_header.Controls.Add(this.label1_version);
            this.panel_header.Name = "panel_header";
            this.panel_header.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panel_header_PreviewKeyDown);
            // 
            // panel_footer
            // 
            resources.ApplyResources(this.panel_footer, "panel_footer");
            this.panel_footer.Controls.Add(this.textBox_forceShiftValue);
            this.panel_footer.Controls.Add(this.label_forceshift);
            this.panel_footer.Controls.Add(this.label_version);
            this.panel_footer.Controls.Add(this.label_FileProgress);
            this.panel_footer.Controls.Add(this.progressBar1);
            this.panel_footer.Controls.Add(this.label_outputPoints);
            this.panel_footer.Name = "panel_footer";
            this.panel_footer.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint_1);
            // 
            // textBox_forceShiftValue
            // 
            this.textBox_forceShiftValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_forceShiftValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_forceShiftValue, "textBox_forceShiftValue");
            this.textBox_forceShiftValue.ForeColor = System.Drawing.Color.White;
            this.textBox_forceShiftValue.Name = "textBox_forceShiftValue";
            // 
            // label_forceshift
            // 
            resources.ApplyResources(this.label_forceshift, "label_forceshift");
            this.label_forceshift.ForeColor = System.Drawing.Color.White;
            this.label_forceshift.Name = "label_forceshift";
            // 
            // label_version
            // 
            resources.ApplyResources(this.label_version, "label_version");
            this.label_version.Name = "label_version";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.ツールTToolStripMenuItem,
            this.処理PToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iNSファイルを開くIToolStripMenuItem,
            this.pPファイルを追加PToolStripMenuItem,
            this.sCNファイルを追加SToolStripMenuItem,
            this.toolStripSeparator1,
            this.調整値ファイル読込単独追加CToolStripMenuItem,
            this.toolStripSeparator2,
            this.初期キャリブレーション用ファイル作成TToolStripMenuItem});
            this.ファイルFToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Padding = new System.Windows.Forms.Padding(150, 0, 4, 0);
            resources.ApplyResources(this.ファイルFToolStripMenuItem, "ファイルFToolStripMenuItem");
            // 
            // iNSファイルを開くIToolStripMenuItem
            // 
            this.iNSファイルを開くIToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.iNSファイルを開くIToolStripMenuItem.Name = "iNSファイルを開くIToolStripMenuItem";
            resources.ApplyResources(this.iNSファイルを開くIToolStripMenuItem, "iNSファイルを開くIToolStripMenuItem");
            this.iNSファイルを開くIToolStripMenuItem.Click += new System.EventHandler(this.button_getFileIMU_Click);
            // 
            // pPファイルを追加PToolStripMenuItem
            // 
            this.pPファイルを追加PToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.pPファイルを追加PToolStripMenuItem.Name = "pPファイルを追加PToolStripMenuItem";
            resources.ApplyResources(this.pPファイルを追加PToolStripMenuItem, "pPファイルを追加PToolStripMenuItem");
            this.pPファイルを追加PToolStripMenuItem.Click += new System.EventHandler(this.button_getFileIMUPP_Click);
            // 
            // sCNファイルを追加SToolStripMenuItem
            // 
            this.sCNファイルを追加SToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.sCNファイルを追加SToolStripMenuItem.Name = "sCNファイルを追加SToolStripMenuItem";
            resources.ApplyResources(this.sCNファイルを追加SToolStripMenuItem, "sCNファイルを追加SToolStripMenuItem");
            this.sCNファイルを追加SToolStripMenuItem.Click += new System.EventHandler(this.button_getfileScanner_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.toolStripSeparator1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // 調整値ファイル読込単独追加CToolStripMenuItem
            // 
            this.調整値ファイル読込単独追加CToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.調整値ファイル読込単独追加CToolStripMenuItem.Name = "調整値ファイル読込単独追加CToolStripMenuItem";
            resources.ApplyResources(this.調整値ファイル読込単独追加CToolStripMenuItem, "調整値ファイル読込単独追加CToolStripMenuItem");
            this.調整値ファイル読込単独追加CToolStripMenuItem.Click += new System.EventHandler(this.調整値ファイル読込単独追加CToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // 初期キャリブレーション用ファイル作成TToolStripMenuItem
            // 
            this.初期キャリブレーション用ファイル作成TToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.初期キャリブレーション用ファイル作成TToolStripMenuItem.Name = "初期キャリブレーション用ファイル作成TToolStripMenuItem";
            resources.ApplyResources(this.初期キャリブレーション用ファイル作成TToolStripMenuItem, "初期キャリブレーション用ファイル作成TToolStripMenuItem");
            this.初期キャリブレーション用ファイル作成TToolStripMenuItem.Click += new System.EventHandler(this.初期キャリブレーション用ファイル作成TToolStripMenuItem_Click);
            // 
            // ツールTToolStripMenuItem
            // 
            this.ツールTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.キャリブレーションツールCToolStripMenuItem,
            this.ビューアVToolStripMenuItem,
            this.時刻分割マップMToolStripMenuItem});
            this.ツールTToolStripMenuItem.Name = "ツールTToolStripMenuItem";
            resources.ApplyResources(this.ツールTToolStripMenuItem, "ツールTToolStripMenuItem");
            // 
            // キャリブレーションツールCToolStripMenuItem
            // 
            this.キャリブレーションツールCToolStripMenuItem.Name = "キャリブレーションツールCToolStripMenuItem";
            resources.ApplyResources(this.キャリブレーションツールCToolStripMenuItem, "キャリブレーションツールCToolStripMenuItem");
            this.キャリブレーションツールCToolStripMenuItem.Click += new System.EventHandler(this.キャリブレーションツールCToolStripMenuItem_Click);
            // 
            // ビューアVToolStripMenuItem
            // 
            this.ビューアVToolStripMenuItem.Name = "ビューアVToolStripMenuItem";
            resources.ApplyResources(this.ビューアVToolStripMenuItem, "ビューアVToolStripMenuItem");
            this.ビューアVToolStripMenuItem.Click += new System.EventHandler(this.ビューアVToolStripMenuItem_Click);
            // 
            // 時刻分割マップMToolStripMenuItem
            // 
            this.時刻分割マップMToolStripMenuItem.Name = "時刻分割マップMToolStripMenuItem";
            resources.ApplyResources(this.時刻分割マップMToolStripMenuItem, "時刻分割マップMToolStripMenuItem");
            this.時刻分割マップMToolStripMenuItem.Click += new System.EventHandler(this.時刻分割マップMToolStripMenuItem_Click);
            // 
            // 処理PToolStripMenuItem
            // 
            this.処理PToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.処理開始SToolStripMenuItem,
            this.処理中止AToolStripMenuItem});
            this.処理PToolStripMenuItem.Name = "処理PToolStripMenuItem";
            resources.ApplyResources(this.処理PToolStripMenuItem, "処理PToolStripMenuItem");
            // 
            // 処理開始SToolStripMenuItem
            // 
            this.処理開始SToolStripMenuItem.Name = "処理開始SToolStripMenuItem";
            resources.ApplyResources(this.処理開始SToolStripMenuItem, "処理開始SToolStripMenuItem");
            this.処理開始SToolStripMenuItem.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // 処理中止AToolStripMenuItem
            // 
            this.処理中止AToolStripMenuItem.Name = "処理中止AToolStripMenuItem";
            resources.ApplyResources(this.処理中止AToolStripMenuItem, "処理中止AToolStripMenuItem");
            this.処理中止AToolStripMenuItem.Click += new System.EventHandler(this.button10_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報VToolStripMenuItem,
            this.ヘルプドキュメントを表示HToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            resources.ApplyResources(this.ヘルプHToolStripMenuItem, "ヘルプHToolStripMenuItem");
            // 
            // バージョン情報VToolStripMenuItem
            // 
            this.バージョン情報VToolStripMenuItem.Name = "バージョン情報VToolStripMenuItem";
            resources.ApplyResources(this.バージョン情報VToolStripMenuItem, "バージョン情報VToolStripMenuItem");
            this.バージョン情報VToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報VToolStripMenuItem_Click);
            // 
            // ヘルプドキュメントを表示HToolStripMenuItem
            // 
            this.ヘルプドキュメントを表示HToolStripMenuItem.Name = "ヘルプドキュメントを表示HToolStripMenuItem";
            resources.ApplyResources(this.ヘルプドキュメントを表示HToolStripMenuItem, "ヘルプドキュメントを表示HToolStripMenuItem");
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Name = "label26";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.panel2.Controls.Add(this.panel17);
            this.panel2.Controls.Add(this.label68);
            this.panel2.Controls.Add(this.label26);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.label_colorSourceFile);
            this.panel2.Name = "panel2";
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel17.Controls.Add(this.label90);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            // 
            // label90
            // 
            this.label90.BackColor = System.Drawing.Color.Black;
            this.label90.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label90.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label90, "label90");
            this.label90.ForeColor = System.Drawing.Color.White;
            this.label90.Name = "label90";
            this.label90.Click += new System.EventHandler(this.label69_Click);
            this.label90.MouseEnter += new System.EventHandler(this.label_button_mouse_enter);
            this.label90.MouseLeave += new System.EventHandler(this.label_button_mouse_leave);
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label68.Name = "label68";
            this.label68.Click += new System.EventHandler(this.label68_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(152)))), ((int)(((byte)(171)))));
            this.panel3.Controls.Add(this.CalibDateTo_entire);
            this.panel3.Controls.Add(this.label25);
            this.panel3.Controls.Add(this.CalibDateFrom_entire);
            this.panel3.Controls.Add(this.label12);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panel19
            // 
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.panel19.Controls.Add(this.pictureBox12);
            this.panel19.Controls.Add(this.pictureBox11);
            this.panel19.Controls.Add(this.pictureBox10);
            this.panel19.Controls.Add(this.pictureBox9);
            this.panel19.Controls.Add(this.pictureBox_stopProcess);
            this.panel19.Controls.Add(this.pictureBox_startprocess);
            this.panel19.Controls.Add(this.pictureBox6);
            this.panel19.Controls.Add(this.pictureBoxCalib);
            this.panel19.Controls.Add(this.pictureBoxTime);
            this.panel19.Controls.Add(this.pictureBox3);
            this.panel19.Controls.Add(this.pictureBoxNew);
            this.panel19.Name = "panel19";
            // 
            // pictureBox12
            // 
            this.pictureBox12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.pictureBox12.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox12, "pictureBox12");
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.TabStop = false;
            this.pictureBox12.Click += new System.EventHandler(this.ビューアVToolStripMenuItem_Click);
            this.pictureBox12.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
            this.pictureBox12.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
            // 
            // pictureBox11
            // 
            resources.ApplyResources(this.pictureBox11, "pictureBox11");
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.pictureBox10.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox10, "pictureBox10");
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.TabStop = false;
            this.pictureBox10.Click += new System.EventHandler(this.帳票出力DToolStripMenuItem_Click);
            this.pictureBox10.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
            this.pictureBox10.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
            // 
            // pictureBox9
            // 
            resources.ApplyResources(this.pictureBox9, "pictureBox9");
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.TabStop = false;
            // 
            // pictureBox_stopProcess
            // 
            this.pictureBox_stopProcess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.pictureBox_stopProcess.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox_stopProcess, "pictureBox_stopProcess");
            this.pictureBox_stopProcess.Name = "pictureBox_stopProcess";
            this.pictureBox_stopProcess.TabStop = false;
            this.pictureBox_stopProcess.Click += new System.EventHandler(this.button10_Click);
            this.pictureBox_stopProcess.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
            this.pictureBox_stopProcess.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
            // 
            // pictureBox_startprocess
            // 
            this.pictureBox_startprocess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.pictureBox_startprocess.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBox_startprocess, "pictureBox_startprocess");
            this.pictureBox_startprocess.Name = "pictureBox_startprocess";
            this.pictureBox_startprocess.TabStop = false;
            this.pictureBox_startprocess.Click += new System.EventHandler(this.button1_Click_2);
            this.pictureBox_startprocess.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
            this.pictureBox_startprocess.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
            // 
            // pictureBox6
            // 
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // pictureBoxCalib
            // 
            this.pictureBoxCalib.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.pictureBoxCalib.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBoxCalib, "pictureBoxCalib");
            this.pictureBoxCalib.Name = "pictureBoxCalib";
            this.pictureBoxCalib.TabStop = false;
            this.pictureBoxCalib.Click += new System.EventHandler(this.キャリブレーションツールCToolStripMenuItem_Click);
            this.pictureBoxCalib.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
            this.pictureBoxCalib.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
            // 
            // pictureBoxTime
            // 
            this.pictureBoxTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.pictureBoxTime.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBoxTime, "pictureBoxTime");
            this.pictureBoxTime.Name = "pictureBoxTime";
            this.pictureBoxTime.TabStop = false;
            this.pictureBoxTime.Click += new System.EventHandler(this.時刻分割マップMToolStripMenuItem_Click);
            this.pictureBoxTime.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
            this.pictureBoxTime.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBoxNew
            // 
            this.pictureBoxNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.pictureBoxNew.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBoxNew, "pictureBoxNew");
            this.pictureBoxNew.Name = "pictureBoxNew";
            this.pictureBoxNew.TabStop = false;
            this.pictureBoxNew.Click += new System.EventHandler(this.button_getFileIMU_Click);
            this.pictureBoxNew.MouseEnter += new System.EventHandler(this.icon_mouse_enter);
            this.pictureBoxNew.MouseLeave += new System.EventHandler(this.icon_mouse_leave);
            // 
            // mioMenuStrip1
            // 
            this.mioMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem1,
            this.ツールTToolStripMenuItem1,
            this.解析出力PToolStripMenuItem,
            this.表示VToolStripMenuItem1,
            this.ヘルプHToolStripMenuItem1,
            this.tESTToolStripMenuItem});
            resources.ApplyResources(this.mioMenuStrip1, "mioMenuStrip1");
            this.mioMenuStrip1.Name = "mioMenuStrip1";
            // 
            // ファイルFToolStripMenuItem1
            // 
            this.ファイルFToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iNSファイルを開くIToolStripMenuItem1,
            this.pPファイルを追加PToolStripMenuItem1,
            this.sCNファイルを追加SToolStripMenuItem1,
            this.toolStripSeparator3,
            this.調整値ファイルを読込CToolStripMenuItem});
            this.ファイルFToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.ファイルFToolStripMenuItem1.Name = "ファイルFToolStripMenuItem1";
            resources.ApplyResources(this.ファイルFToolStripMenuItem1, "ファイルFToolStripMenuItem1");
            // 
            // iNSファイルを開くIToolStripMenuItem1
            // 
            this.iNSファイルを開くIToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.iNSファイルを開くIToolStripMenuItem1.Name = "iNSファイルを開くIToolStripMenuItem1";
            resources.ApplyResources(this.iNSファイルを開くIToolStripMenuItem1, "iNSファイルを開くIToolStripMenuItem1");
            this.iNSファイルを開くIToolStripMenuItem1.Click += new System.EventHandler(this.button_getFileIMU_Click);
            // 
            // pPファイルを追加PToolStripMenuItem1
            // 
            this.pPファイルを追加PToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.pPファイルを追加PToolStripMenuItem1.Name = "pPファイルを追加PToolStripMenuItem1";
            resources.ApplyResources(this.pPファイルを追加PToolStripMenuItem1, "pPファイルを追加PToolStripMenuItem1");
            this.pPファイルを追加PToolStripMenuItem1.Click += new System.EventHandler(this.button_getFileIMUPP_Click);
            // 
            // sCNファイルを追加SToolStripMenuItem1
            // 
            this.sCNファイルを追加SToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.sCNファイルを追加SToolStripMenuItem1.Name = "sCNファイルを追加SToolStripMenuItem1";
            resources.ApplyResources(this.sCNファイルを追加SToolStripMenuItem1, "sCNファイルを追加SToolStripMenuItem1");
            this.sCNファイルを追加SToolStripMenuItem1.Click += new System.EventHandler(this.button_getfileScanner_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // 調整値ファイルを読込CToolStripMenuItem
            // 
            this.調整値ファイルを読込CToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.調整値ファイルを読込CToolStripMenuItem.Name = "調整値ファイルを読込CToolStripMenuItem";
            resources.ApplyResources(this.調整値ファイルを読込CToolStripMenuItem, "調整値ファイルを読込CToolStripMenuItem");
            this.調整値ファイルを読込CToolStripMenuItem.Click += new System.EventHandler(this.調整値ファイル読込単独追加CToolStripMenuItem_Click);
            // 
            // ツールTToolStripMenuItem1
            // 
            this.ツールTToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.時刻分割マップMToolStripMenuItem1,
            this.キャリブレーションツールCToolStripMenuItem1,
            this.toolStripSeparator4,
            this.初期キャリブレーション用ファイル作成TToolStripMenuItem1});
            this.ツールTToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.ツールTToolStripMenuItem1.Name = "ツールTToolStripMenuItem1";
            resources.ApplyResources(this.ツールTToolStripMenuItem1, "ツールTToolStripMenuItem1");
            // 
            // 時刻分割マップMToolStripMenuItem1
            // 
            this.時刻分割マップMToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.時刻分割マップMToolStripMenuItem1.Name = "時刻分割マップMToolStripMenuItem1";
            resources.ApplyResources(this.時刻分割マップMToolStripMenuItem1, "時刻分割マップMToolStripMenuItem1");
            this.時刻分割マップMToolStripMenuItem1.Click += new System.EventHandler(this.時刻分割マップMToolStripMenuItem_Click);
            // 
            // キャリブレーションツールCToolStripMenuItem1
            // 
            this.キャリブレーションツールCToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.キャリブレーションツールCToolStripMenuItem1.Name = "キャリブレーションツールCToolStripMenuItem1";
            resources.ApplyResources(this.キャリブレーションツールCToolStripMenuItem1, "キャリブレーションツールCToolStripMenuItem1");
            this.キャリブレーションツールCToolStripMenuItem1.Click += new System.EventHandler(this.キャリブレーションツールCToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // 初期キャリブレーション用ファイル作成TToolStripMenuItem1
            // 
            this.初期キャリブレーション用ファイル作成TToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.初期キャリブレーション用ファイル作成TToolStripMenuItem1.Name = "初期キャリブレーション用ファイル作成TToolStripMenuItem1";
            resources.ApplyResources(this.初期キャリブレーション用ファイル作成TToolStripMenuItem1, "初期キャリブレーション用ファイル作成TToolStripMenuItem1");
            this.初期キャリブレーション用ファイル作成TToolStripMenuItem1.Click += new System.EventHandler(this.初期キャリブレーション用ファイル作成TToolStripMenuItem_Click);
            // 
            // 解析出力PToolStripMenuItem
            // 
            this.解析出力PToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_startProcess,
            this.menu_stopProcess,
            this.toolStripSeparator5,
            this.帳票出力DToolStripMenuItem,
            this.photoProcessToolStripMenuItem});
            this.解析出力PToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.解析出力PToolStripMenuItem.Name = "解析出力PToolStripMenuItem";
            resources.ApplyResources(this.解析出力PToolStripMenuItem, "解析出力PToolStripMenuItem");
            this.解析出力PToolStripMenuItem.Click += new System.EventHandler(this.解析出力PToolStripMenuItem_Click);
            // 
            // menu_startProcess
            // 
            this.menu_startProcess.ForeColor = System.Drawing.Color.White;
            this.menu_startProcess.Name = "menu_startProcess";
            resources.ApplyResources(this.menu_startProcess, "menu_startProcess");
            this.menu_startProcess.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // menu_stopProcess
            // 
            this.menu_stopProcess.ForeColor = System.Drawing.Color.White;
            this.menu_stopProcess.Name = "menu_stopProcess";
            resources.ApplyResources(this.menu_stopProcess, "menu_stopProcess");
            this.menu_stopProcess.Click += new System.EventHandler(this.button10_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // 帳票出力DToolStripMenuItem
            // 
            this.帳票出力DToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.帳票出力DToolStripMenuItem.Name = "帳票出力DToolStripMenuItem";
            resources.ApplyResources(this.帳票出力DToolStripMenuItem, "帳票出力DToolStripMenuItem");
            this.帳票出力DToolStripMenuItem.Click += new System.EventHandler(this.帳票出力DToolStripMenuItem_Click);
            // 
            // photoProcessToolStripMenuItem
            // 
            this.photoProcessToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.photoProcessToolStripMenuItem.Name = "photoProcessToolStripMenuItem";
            resources.ApplyResources(this.photoProcessToolStripMenuItem, "photoProcessToolStripMenuItem");
            this.photoProcessToolStripMenuItem.Click += new System.EventHandler(this.photoProcessToolStripMenuItem_Click);
            // 
            // 表示VToolStripMenuItem1
            // 
            this.表示VToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ビューアVToolStripMenuItem1});
            this.表示VToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.表示VToolStripMenuItem1.Name = "表示VToolStripMenuItem1";
            resources.ApplyResources(this.表示VToolStripMenuItem1, "表示VToolStripMenuItem1");
            // 
            // ビューアVToolStripMenuItem1
            // 
            this.ビューアVToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.ビューアVToolStripMenuItem1.Name = "ビューアVToolStripMenuItem1";
            resources.ApplyResources(this.ビューアVToolStripMenuItem1, "ビューアVToolStripMenuItem1");
            this.ビューアVToolStripMenuItem1.Click += new System.EventHandler(this.ビューアVToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem1
            // 
            this.ヘルプHToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョン情報VToolStripMenuItem1,
            this.ヘルプドキュメントを表示HToolStripMenuItem1});
            this.ヘルプHToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.ヘルプHToolStripMenuItem1.Name = "ヘルプHToolStripMenuItem1";
            resources.ApplyResources(this.ヘルプHToolStripMenuItem1, "ヘルプHToolStripMenuItem1");
            // 
            // バージョン情報VToolStripMenuItem1
            // 
            this.バージョン情報VToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.バージョン情報VToolStripMenuItem1.Name = "バージョン情報VToolStripMenuItem1";
            resources.ApplyResources(this.バージョン情報VToolStripMenuItem1, "バージョン情報VToolStripMenuItem1");
            this.バージョン情報VToolStripMenuItem1.Click += new System.EventHandler(this.バージョン情報VToolStripMenuItem_Click);
            // 
            // ヘルプドキュメントを表示HToolStripMenuItem1
            // 
            this.ヘルプドキュメントを表示HToolStripMenuItem1.ForeColor = System.Drawing.Color.White;
            this.ヘルプドキュメントを表示HToolStripMenuItem1.Name = "ヘルプドキュメントを表示HToolStripMenuItem1";
            resources.ApplyResources(this.ヘルプドキュメントを表示HToolStripMenuItem1, "ヘルプドキュメントを表示HToolStripMenuItem1");
            // 
            // tESTToolStripMenuItem
            // 
            this.tESTToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.tESTToolStripMenuItem.Name = "tESTToolStripMenuItem";
            resources.ApplyResources(this.tESTToolStripMenuItem, "tESTToolStripMenuItem");
            this.tESTToolStripMenuItem.Click += new System.EventHandler(this.tESTToolStripMenuItem_Click);
            // 
            // IlsLiderProcessingMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(37)))));
            this.Controls.Add(this.panel19);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel_footer);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel_header);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.mioMenuStrip1);
            this.Controls.Add(this.menuStrip1);
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "IlsLiderProcessingMainForm";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OpenTKForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OpenTKForm_FormClosed);
            this.Load += new System.EventHandler(this.OpenTKTestForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpenTKForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OpenTKForm_KeyUp);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.panel30.ResumeLayout(false);
            this.panel30.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel39.ResumeLayout(false);
            this.panel39.PerformLayout();
            this.panel37.ResumeLayout(false);
            this.panel37.PerformLayout();
            this.panel26.ResumeLayout(false);
            this.panel26.PerformLayout();
            this.panel29.ResumeLayout(false);
            this.panel29.PerformLayout();
            this.panel40.ResumeLayout(false);
            this.panel40.PerformLayout();
            this.panel36.ResumeLayout(false);
            this.panel36.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.panel23.ResumeLayout(false);
            this.panel23.PerformLayout();
            this.panel41.ResumeLayout(false);
            this.panel41.PerformLayout();
            this.panel50.ResumeLayout(false);
            this.panel50.PerformLayout();
            this.panel42.ResumeLayout(false);
            this.panel42.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel49.ResumeLayout(false);
            this.panel49.PerformLayout();
            this.panel43.ResumeLayout(false);
            this.panel43.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.panel32.ResumeLayout(false);
            this.panel32.PerformLayout();
            this.panel48.ResumeLayout(false);
            this.panel48.PerformLayout();
            this.panel44.ResumeLayout(false);
            this.panel44.PerformLayout();
            this.panel34.ResumeLayout(false);
            this.panel34.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.panel47.ResumeLayout(false);
            this.panel47.PerformLayout();
            this.panel45.ResumeLayout(false);
            this.panel45.PerformLayout();
            this.panel25.ResumeLayout(false);
            this.panel25.PerformLayout();
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            this.panel46.ResumeLayout(false);
            this.panel46.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel58.ResumeLayout(false);
            this.panel57.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel56.ResumeLayout(false);
            this.panel56.PerformLayout();
            this.panel53.ResumeLayout(false);
            this.panel53.PerformLayout();
            this.panel55.ResumeLayout(false);
            this.panel55.PerformLayout();
            this.panel54.ResumeLayout(false);
            this.panel54.PerformLayout();
            this.panel52.ResumeLayout(false);
            this.panel52.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel_xyzoffset.ResumeLayout(false);
            this.panel_xyzoffset.PerformLayout();
            this.panel_insoffset.ResumeLayout(false);
            this.panel_insoffset.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel_header.ResumeLayout(false);
            this.panel_header.PerformLayout();
            this.panel_footer.ResumeLayout(false);
            this.panel_footer.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_stopProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_startprocess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalib)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNew)).EndInit();
            this.mioMenuStrip1.ResumeLayout(false);
            this.mioMenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
