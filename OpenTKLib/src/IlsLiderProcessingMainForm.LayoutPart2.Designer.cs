using weltaRix;
using ClosedXML.Excel;
using DotSpatial.Projections;
using Microsoft.WindowsAPICodePack.Dialogs;
using BrariRex;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpenTKLib
{
    public partial class IlsLiderProcessingMainForm : Form
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IlsLiderProcessingMainForm));
            resources.ApplyResources(this.mioButton1, "mioButton1");
            this.mioButton1.ForeColor = System.Drawing.Color.White;
            this.mioButton1.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(180)))), ((int)(((byte)(200)))));
            this.mioButton1.MouseHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(140)))));
            this.mioButton1.Name = "mioButton1";
            this.mioButton1.TabStop = false;
            this.mioButton1.TextLocation_X = 4;
            this.mioButton1.TextLocation_Y = 0;
            this.mioButton1.UseVisualStyleBackColor = true;
            this.mioButton1.Click += new System.EventHandler(this.button_getFileIMU_Click);
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.panel13.Controls.Add(this.label1_imulogLabel);
            this.panel13.Controls.Add(this.label_instime);
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.panel15.Controls.Add(this.label91);
            this.panel15.Controls.Add(this.textBox_selectedEpsg);
            this.panel15.Controls.Add(this.label38);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // label91
            // 
            resources.ApplyResources(this.label91, "label91");
            this.label91.BackColor = System.Drawing.Color.Black;
            this.label91.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label91.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label91.ForeColor = System.Drawing.Color.White;
            this.label91.Name = "label91";
            this.label91.Click += new System.EventHandler(this.label_selectepsg_Click);
            this.label91.MouseEnter += new System.EventHandler(this.label_button_mouse_enter);
            this.label91.MouseLeave += new System.EventHandler(this.label_button_mouse_leave);
            // 
            // textBox_selectedEpsg
            // 
            this.textBox_selectedEpsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_selectedEpsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_selectedEpsg, "textBox_selectedEpsg");
            this.textBox_selectedEpsg.ForeColor = System.Drawing.Color.White;
            this.textBox_selectedEpsg.Name = "textBox_selectedEpsg";
            this.textBox_selectedEpsg.ReadOnly = true;
            this.textBox_selectedEpsg.TabStop = false;
            this.textBox_selectedEpsg.TextChanged += new System.EventHandler(this.textBox_selectedEpsg_TextChanged);
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.panel14.Controls.Add(this.textBox_range2);
            this.panel14.Controls.Add(this.label1_imuCenterLabel);
            this.panel14.Controls.Add(this.textBox_range);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            this.panel14.Paint += new System.Windows.Forms.PaintEventHandler(this.panel14_Paint);
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.panel8.Controls.Add(this.panel38);
            this.panel8.Controls.Add(this.panel20);
            this.panel8.Controls.Add(this.panel30);
            this.panel8.Controls.Add(this.panel22);
            this.panel8.Controls.Add(this.panel39);
            this.panel8.Controls.Add(this.panel37);
            this.panel8.Controls.Add(this.panel26);
            this.panel8.Controls.Add(this.panel29);
            this.panel8.Controls.Add(this.panel40);
            this.panel8.Controls.Add(this.panel36);
            this.panel8.Controls.Add(this.panel31);
            this.panel8.Controls.Add(this.panel23);
            this.panel8.Controls.Add(this.panel41);
            this.panel8.Controls.Add(this.panel50);
            this.panel8.Controls.Add(this.panel42);
            this.panel8.Controls.Add(this.panel35);
            this.panel8.Controls.Add(this.panel24);
            this.panel8.Controls.Add(this.panel49);
            this.panel8.Controls.Add(this.panel43);
            this.panel8.Controls.Add(this.panel28);
            this.panel8.Controls.Add(this.panel32);
            this.panel8.Controls.Add(this.panel48);
            this.panel8.Controls.Add(this.panel44);
            this.panel8.Controls.Add(this.panel34);
            this.panel8.Controls.Add(this.panel27);
            this.panel8.Controls.Add(this.panel47);
            this.panel8.Controls.Add(this.panel45);
            this.panel8.Controls.Add(this.panel25);
            this.panel8.Controls.Add(this.panel33);
            this.panel8.Controls.Add(this.panel46);
            this.panel8.Name = "panel8";
            this.panel8.Paint += new System.Windows.Forms.PaintEventHandler(this.panel8_Paint);
            // 
            // panel38
            // 
            this.panel38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel38.Controls.Add(this.timealert_30);
            this.panel38.Controls.Add(this.timewarn_30);
            this.panel38.Controls.Add(this.checkBox_calib30);
            this.panel38.Controls.Add(this.label63);
            this.panel38.Controls.Add(this.label152);
            this.panel38.Controls.Add(this.CalibDateTo_30);
            this.panel38.Controls.Add(this.color_30);
            this.panel38.Controls.Add(this.CalibDateFrom_30);
            resources.ApplyResources(this.panel38, "panel38");
            this.panel38.Name = "panel38";
            // 
            // timealert_30
            // 
            resources.ApplyResources(this.timealert_30, "timealert_30");
            this.timealert_30.BackColor = System.Drawing.Color.Red;
            this.timealert_30.ForeColor = System.Drawing.Color.White;
            this.timealert_30.Name = "timealert_30";
            // 
            // timewarn_30
            // 
            resources.ApplyResources(this.timewarn_30, "timewarn_30");
            this.timewarn_30.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_30.ForeColor = System.Drawing.Color.Black;
            this.timewarn_30.Name = "timewarn_30";
            // 
            // checkBox_calib30
            // 
            this.checkBox_calib30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib30.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib30, "checkBox_calib30");
            this.checkBox_calib30.Name = "checkBox_calib30";
            this.checkBox_calib30.UseVisualStyleBackColor = true;
            this.checkBox_calib30.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.ForeColor = System.Drawing.Color.White;
            this.label63.Name = "label63";
            // 
            // label152
            // 
            resources.ApplyResources(this.label152, "label152");
            this.label152.ForeColor = System.Drawing.Color.White;
            this.label152.Name = "label152";
            this.label152.Click += new System.EventHandler(this.label152_Click);
            // 
            // CalibDateTo_30
            // 
            this.CalibDateTo_30.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_30, "CalibDateTo_30");
            this.CalibDateTo_30.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_30.Name = "CalibDateTo_30";
            this.CalibDateTo_30.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_30.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_30
            // 
            resources.ApplyResources(this.color_30, "color_30");
            this.color_30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.color_30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_30.ForeColor = System.Drawing.Color.White;
            this.color_30.Name = "color_30";
            this.color_30.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_30.Click += new System.EventHandler(this.color_box_Click);
            // 
            // CalibDateFrom_30
            // 
            this.CalibDateFrom_30.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_30, "CalibDateFrom_30");
            this.CalibDateFrom_30.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_30.Name = "CalibDateFrom_30";
            this.CalibDateFrom_30.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_30.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel20.Controls.Add(this.timealert_1);
            this.panel20.Controls.Add(this.timewarn_1);
            this.panel20.Controls.Add(this.checkBox_calib1);
            this.panel20.Controls.Add(this.label33);
            this.panel20.Controls.Add(this.CalibDateTo_1);
            this.panel20.Controls.Add(this.CalibDateFrom_1);
            this.panel20.Controls.Add(this.color_1);
            this.panel20.Controls.Add(this.label16);
            resources.ApplyResources(this.panel20, "panel20");
            this.panel20.Name = "panel20";
            // 
            // checkBox_calib1
            // 
            this.checkBox_calib1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib1.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib1, "checkBox_calib1");
            this.checkBox_calib1.Name = "checkBox_calib1";
            this.checkBox_calib1.UseVisualStyleBackColor = true;
            this.checkBox_calib1.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.ForeColor = System.Drawing.Color.White;
            this.label33.Name = "label33";
            // 
            // panel30
            // 
            this.panel30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel30.Controls.Add(this.timealert_17);
            this.panel30.Controls.Add(this.timewarn_17);
            this.panel30.Controls.Add(this.checkBox_calib17);
            this.panel30.Controls.Add(this.label58);
            this.panel30.Controls.Add(this.CalibDateTo_17);
            this.panel30.Controls.Add(this.color_17);
            this.panel30.Controls.Add(this.CalibDateFrom_17);
            this.panel30.Controls.Add(this.label89);
            resources.ApplyResources(this.panel30, "panel30");
            this.panel30.Name = "panel30";
            // 
            // timealert_17
            // 
            resources.ApplyResources(this.timealert_17, "timealert_17");
            this.timealert_17.BackColor = System.Drawing.Color.Red;
            this.timealert_17.ForeColor = System.Drawing.Color.White;
            this.timealert_17.Name = "timealert_17";
            this.timealert_17.Click += new System.EventHandler(this.timealert_17_Click);
            // 
            // timewarn_17
            // 
            resources.ApplyResources(this.timewarn_17, "timewarn_17");
            this.timewarn_17.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_17.ForeColor = System.Drawing.Color.Black;
            this.timewarn_17.Name = "timewarn_17";
            // 
            // checkBox_calib17
            // 
            this.checkBox_calib17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib17.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib17, "checkBox_calib17");
            this.checkBox_calib17.Name = "checkBox_calib17";
            this.checkBox_calib17.UseVisualStyleBackColor = true;
            this.checkBox_calib17.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.ForeColor = System.Drawing.Color.White;
            this.label58.Name = "label58";
            // 
            // CalibDateTo_17
            // 
            this.CalibDateTo_17.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_17, "CalibDateTo_17");
            this.CalibDateTo_17.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_17.Name = "CalibDateTo_17";
            this.CalibDateTo_17.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_17.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_17
            // 
            resources.ApplyResources(this.color_17, "color_17");
            this.color_17.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.color_17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_17.ForeColor = System.Drawing.Color.White;
            this.color_17.Name = "color_17";
            this.color_17.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_17.Click += new System.EventHandler(this.color_box_Click);
            // 
            // CalibDateFrom_17
            // 
            this.CalibDateFrom_17.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_17, "CalibDateFrom_17");
            this.CalibDateFrom_17.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_17.Name = "CalibDateFrom_17";
            this.CalibDateFrom_17.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_17.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label89
            // 
            resources.ApplyResources(this.label89, "label89");
            this.label89.ForeColor = System.Drawing.Color.White;
            this.label89.Name = "label89";
            this.label89.Click += new System.EventHandler(this.label89_Click);
            // 
            // panel22
            // 
            this.panel22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel22.Controls.Add(this.timealert_2);
            this.panel22.Controls.Add(this.timewarn_2);
            this.panel22.Controls.Add(this.checkBox_calib2);
            this.panel22.Controls.Add(this.label34);
            this.panel22.Controls.Add(this.CalibDateTo_2);
            this.panel22.Controls.Add(this.CalibDateFrom_2);
            this.panel22.Controls.Add(this.color_2);
            this.panel22.Controls.Add(this.label17);
            resources.ApplyResources(this.panel22, "panel22");
            this.panel22.Name = "panel22";
            // 
            // checkBox_calib2
            // 
            this.checkBox_calib2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib2.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib2, "checkBox_calib2");
            this.checkBox_calib2.Name = "checkBox_calib2";
            this.checkBox_calib2.UseVisualStyleBackColor = true;
            this.checkBox_calib2.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.ForeColor = System.Drawing.Color.White;
            this.label34.Name = "label34";
            // 
            // panel39
            // 
            this.panel39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel39.Controls.Add(this.timealert_22);
            this.panel39.Controls.Add(this.timewarn_22);
            this.panel39.Controls.Add(this.checkBox_calib22);
            this.panel39.Controls.Add(this.label56);
            this.panel39.Controls.Add(this.CalibDateTo_22);
            this.panel39.Controls.Add(this.CalibDateFrom_22);
            this.panel39.Controls.Add(this.color_22);
            this.panel39.Controls.Add(this.label111);
            resources.ApplyResources(this.panel39, "panel39");
            this.panel39.Name = "panel39";
            this.panel39.Paint += new System.Windows.Forms.PaintEventHandler(this.panel39_Paint);
            // 
            // timealert_22
            // 
            resources.ApplyResources(this.timealert_22, "timealert_22");
            this.timealert_22.BackColor = System.Drawing.Color.Red;
            this.timealert_22.ForeColor = System.Drawing.Color.White;
            this.timealert_22.Name = "timealert_22";
            // 
            // timewarn_22
            // 
            resources.ApplyResources(this.timewarn_22, "timewarn_22");
            this.timewarn_22.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_22.ForeColor = System.Drawing.Color.Black;
            this.timewarn_22.Name = "timewarn_22";
            // 
            // checkBox_calib22
            // 
            this.checkBox_calib22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib22.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib22, "checkBox_calib22");
            this.checkBox_calib22.Name = "checkBox_calib22";
            this.checkBox_calib22.UseVisualStyleBackColor = true;
            this.checkBox_calib22.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.ForeColor = System.Drawing.Color.White;
            this.label56.Name = "label56";
            // 
            // CalibDateTo_22
            // 
            this.CalibDateTo_22.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_22, "CalibDateTo_22");
            this.CalibDateTo_22.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_22.Name = "CalibDateTo_22";
            this.CalibDateTo_22.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_22.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateFrom_22
            // 
            this.CalibDateFrom_22.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_22, "CalibDateFrom_22");
            this.CalibDateFrom_22.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_22.Name = "CalibDateFrom_22";
            this.CalibDateFrom_22.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_22.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_22
            // 
            resources.ApplyResources(this.color_22, "color_22");
            this.color_22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.color_22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_22.ForeColor = System.Drawing.Color.White;
            this.color_22.Name = "color_22";
            this.color_22.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_22.Click += new System.EventHandler(this.color_box_Click);
            // 
            // label111
            // 
            resources.ApplyResources(this.label111, "label111");
            this.label111.ForeColor = System.Drawing.Color.White;
            this.label111.Name = "label111";
            this.label111.Click += new System.EventHandler(this.label111_Click);
            // 
            // panel37
            // 
            this.panel37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel37.Controls.Add(this.timealert_10);
            this.panel37.Controls.Add(this.timewarn_10);
            this.panel37.Controls.Add(this.checkBox_calib10);
            this.panel37.Controls.Add(this.label53);
            this.panel37.Controls.Add(this.CalibDateTo_10);
            this.panel37.Controls.Add(this.CalibDateFrom_10);
            this.panel37.Controls.Add(this.color_10);
            this.panel37.Controls.Add(this.label78);
            resources.ApplyResources(this.panel37, "panel37");
            this.panel37.Name = "panel37";
            // 
            // timealert_10
            // 
            resources.ApplyResources(this.timealert_10, "timealert_10");
            this.timealert_10.BackColor = System.Drawing.Color.Red;
            this.timealert_10.ForeColor = System.Drawing.Color.White;
            this.timealert_10.Name = "timealert_10";
            this.timealert_10.Click += new System.EventHandler(this.timealert_10_Click);
            // 
            // timewarn_10
            // 
            resources.ApplyResources(this.timewarn_10, "timewarn_10");
            this.timewarn_10.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_10.ForeColor = System.Drawing.Color.Black;
            this.timewarn_10.Name = "timewarn_10";
            // 
            // checkBox_calib10
            // 
            this.checkBox_calib10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib10.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib10, "checkBox_calib10");
            this.checkBox_calib10.Name = "checkBox_calib10";
            this.checkBox_calib10.UseVisualStyleBackColor = true;
            this.checkBox_calib10.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.ForeColor = System.Drawing.Color.White;
            this.label53.Name = "label53";
            this.label53.Click += new System.EventHandler(this.label53_Click);
            // 
            // CalibDateTo_10
            // 
            this.CalibDateTo_10.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_10, "CalibDateTo_10");
            this.CalibDateTo_10.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_10.Name = "CalibDateTo_10";
            this.CalibDateTo_10.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_10.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateFrom_10
            // 
            this.CalibDateFrom_10.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_10, "CalibDateFrom_10");
            this.CalibDateFrom_10.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_10.Name = "CalibDateFrom_10";
            this.CalibDateFrom_10.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_10.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_10
            // 
            resources.ApplyResources(this.color_10, "color_10");
            this.color_10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.color_10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_10.ForeColor = System.Drawing.Color.White;
            this.color_10.Name = "color_10";
            this.color_10.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_10.Click += new System.EventHandler(this.color_box_Click);
            // 
            // label78
            // 
            resources.ApplyResources(this.label78, "label78");
            this.label78.ForeColor = System.Drawing.Color.White;
            this.label78.Name = "label78";
            this.label78.Click += new System.EventHandler(this.label78_Click);
            // 
            // panel26
            // 
            this.panel26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel26.Controls.Add(this.timealert_9);
            this.panel26.Controls.Add(this.timewarn_9);
            this.panel26.Controls.Add(this.checkBox_calib9);
            this.panel26.Controls.Add(this.label50);
            this.panel26.Controls.Add(this.CalibDateTo_9);
            this.panel26.Controls.Add(this.color_9);
            this.panel26.Controls.Add(this.CalibDateFrom_9);
            this.panel26.Controls.Add(this.label79);
            resources.ApplyResources(this.panel26, "panel26");
            this.panel26.Name = "panel26";
            // 
            // timealert_9
            // 
            resources.ApplyResources(this.timealert_9, "timealert_9");
            this.timealert_9.BackColor = System.Drawing.Color.Red;
            this.timealert_9.ForeColor = System.Drawing.Color.White;
            this.timealert_9.Name = "timealert_9";
            this.timealert_9.Click += new System.EventHandler(this.timealert_9_Click);
            // 
            // timewarn_9
            // 
            resources.ApplyResources(this.timewarn_9, "timewarn_9");
            this.timewarn_9.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_9.ForeColor = System.Drawing.Color.Black;
            this.timewarn_9.Name = "timewarn_9";
            // 
            // checkBox_calib9
            // 
            this.checkBox_calib9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib9.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib9, "checkBox_calib9");
            this.checkBox_calib9.Name = "checkBox_calib9";
            this.checkBox_calib9.UseVisualStyleBackColor = true;
            this.checkBox_calib9.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.ForeColor = System.Drawing.Color.White;
            this.label50.Name = "label50";
            // 
            // CalibDateTo_9
            // 
            this.CalibDateTo_9.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_9, "CalibDateTo_9");
            this.CalibDateTo_9.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_9.Name = "CalibDateTo_9";
            this.CalibDateTo_9.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_9.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_9
            // 
            resources.ApplyResources(this.color_9, "color_9");
            this.color_9.BackColor = System.Drawing.Color.Yellow;
            this.color_9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_9.ForeColor = System.Drawing.Color.White;
            this.color_9.Name = "color_9";
            this.color_9.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_9.Click += new System.EventHandler(this.color_box_Click);
            // 
            // CalibDateFrom_9
            // 
            this.CalibDateFrom_9.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_9, "CalibDateFrom_9");
            this.CalibDateFrom_9.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_9.Name = "CalibDateFrom_9";
            this.CalibDateFrom_9.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_9.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label79
            // 
            resources.ApplyResources(this.label79, "label79");
            this.label79.ForeColor = System.Drawing.Color.White;
            this.label79.Name = "label79";
            this.label79.Click += new System.EventHandler(this.label79_Click);
            // 
            // panel29
            // 
            this.panel29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel29.Controls.Add(this.timealert_6);
            this.panel29.Controls.Add(this.timewarn_6);
            this.panel29.Controls.Add(this.checkBox_calib6);
            this.panel29.Controls.Add(this.label35);
            this.panel29.Controls.Add(this.CalibDateTo_6);
            this.panel29.Controls.Add(this.color_6);
            this.panel29.Controls.Add(this.CalibDateFrom_6);
            this.panel29.Controls.Add(this.label21);
            resources.ApplyResources(this.panel29, "panel29");
            this.panel29.Name = "panel29";
            this.panel29.Paint += new System.Windows.Forms.PaintEventHandler(this.panel29_Paint);
            // 
            // checkBox_calib6
            // 
            this.checkBox_calib6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib6.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib6, "checkBox_calib6");
            this.checkBox_calib6.Name = "checkBox_calib6";
            this.checkBox_calib6.UseVisualStyleBackColor = true;
            this.checkBox_calib6.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.ForeColor = System.Drawing.Color.White;
            this.label35.Name = "label35";
            // 
            // panel40
            // 
            this.panel40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel40.Controls.Add(this.timealert_26);
            this.panel40.Controls.Add(this.timewarn_26);
            this.panel40.Controls.Add(this.checkBox_calib26);
            this.panel40.Controls.Add(this.label62);
            this.panel40.Controls.Add(this.CalibDateTo_26);
            this.panel40.Controls.Add(this.color_26);
            this.panel40.Controls.Add(this.CalibDateFrom_26);
            this.panel40.Controls.Add(this.label153);
            resources.ApplyResources(this.panel40, "panel40");
            this.panel40.Name = "panel40";
            // 
            // timealert_26
            // 
            resources.ApplyResources(this.timealert_26, "timealert_26");
            this.timealert_26.BackColor = System.Drawing.Color.Red;
            this.timealert_26.ForeColor = System.Drawing.Color.White;
            this.timealert_26.Name = "timealert_26";
            // 
            // timewarn_26
            // 
            resources.ApplyResources(this.timewarn_26, "timewarn_26");
            this.timewarn_26.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_26.ForeColor = System.Drawing.Color.Black;
            this.timewarn_26.Name = "timewarn_26";
            // 
            // checkBox_calib26
            // 
            this.checkBox_calib26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib26.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib26, "checkBox_calib26");
            this.checkBox_calib26.Name = "checkBox_calib26";
            this.checkBox_calib26.UseVisualStyleBackColor = true;
            this.checkBox_calib26.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.ForeColor = System.Drawing.Color.White;
            this.label62.Name = "label62";
            // 
            // CalibDateTo_26
            // 
            this.CalibDateTo_26.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_26, "CalibDateTo_26");
            this.CalibDateTo_26.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_26.Name = "CalibDateTo_26";
            this.CalibDateTo_26.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_26.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_26
            // 
            resources.ApplyResources(this.color_26, "color_26");
            this.color_26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.color_26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_26.ForeColor = System.Drawing.Color.White;
            this.color_26.Name = "color_26";
            this.color_26.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_26.Click += new System.EventHandler(this.color_box_Click);
            // 
            // CalibDateFrom_26
            // 
            this.CalibDateFrom_26.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_26, "CalibDateFrom_26");
            this.CalibDateFrom_26.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_26.Name = "CalibDateFrom_26";
            this.CalibDateFrom_26.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_26.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label153
            // 
            resources.ApplyResources(this.label153, "label153");
            this.label153.ForeColor = System.Drawing.Color.White;
            this.label153.Name = "label153";
            this.label153.Click += new System.EventHandler(this.label153_Click);
            // 
            // panel36
            // 
            this.panel36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel36.Controls.Add(this.timealert_14);
            this.panel36.Controls.Add(this.timewarn_14);
            this.panel36.Controls.Add(this.checkBox_calib14);
            this.panel36.Controls.Add(this.label46);
            this.panel36.Controls.Add(this.CalibDateTo_14);
            this.panel36.Controls.Add(this.CalibDateFrom_14);
            this.panel36.Controls.Add(this.color_14);
            this.panel36.Controls.Add(this.label84);
            resources.ApplyResources(this.panel36, "panel36");
            this.panel36.Name = "panel36";
            // 
            // timealert_14
            // 
            resources.ApplyResources(this.timealert_14, "timealert_14");
            this.timealert_14.BackColor = System.Drawing.Color.Red;
            this.timealert_14.ForeColor = System.Drawing.Color.White;
            this.timealert_14.Name = "timealert_14";
            this.timealert_14.Click += new System.EventHandler(this.timealert_14_Click);
            // 
            // timewarn_14
            // 
            resources.ApplyResources(this.timewarn_14, "timewarn_14");
            this.timewarn_14.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_14.ForeColor = System.Drawing.Color.Black;
            this.timewarn_14.Name = "timewarn_14";
            // 
            // checkBox_calib14
            // 
            this.checkBox_calib14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib14.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib14, "checkBox_calib14");
            this.checkBox_calib14.Name = "checkBox_calib14";
            this.checkBox_calib14.UseVisualStyleBackColor = true;
            this.checkBox_calib14.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.ForeColor = System.Drawing.Color.White;
            this.label46.Name = "label46";
            // 
            // CalibDateTo_14
            // 
            this.CalibDateTo_14.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_14, "CalibDateTo_14");
            this.CalibDateTo_14.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_14.Name = "CalibDateTo_14";
            this.CalibDateTo_14.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_14.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateFrom_14
            // 
            this.CalibDateFrom_14.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_14, "CalibDateFrom_14");
            this.CalibDateFrom_14.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_14.Name = "CalibDateFrom_14";
            this.CalibDateFrom_14.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_14.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_14
            // 
            resources.ApplyResources(this.color_14, "color_14");
            this.color_14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.color_14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_14.ForeColor = System.Drawing.Color.White;
            this.color_14.Name = "color_14";
            this.color_14.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_14.Click += new System.EventHandler(this.color_box_Click);
            // 
            // label84
            // 
            resources.ApplyResources(this.label84, "label84");
            this.label84.ForeColor = System.Drawing.Color.White;
            this.label84.Name = "label84";
            this.label84.Click += new System.EventHandler(this.label84_Click);
            // 
            // panel31
            // 
            this.panel31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel31.Controls.Add(this.timealert_13);
            this.panel31.Controls.Add(this.timewarn_13);
            this.panel31.Controls.Add(this.checkBox_calib13);
            this.panel31.Controls.Add(this.label44);
            this.panel31.Controls.Add(this.CalibDateTo_13);
            this.panel31.Controls.Add(this.CalibDateFrom_13);
            this.panel31.Controls.Add(this.color_13);
            this.panel31.Controls.Add(this.label83);
            resources.ApplyResources(this.panel31, "panel31");
            this.panel31.Name = "panel31";
            // 
            // timealert_13
            // 
            resources.ApplyResources(this.timealert_13, "timealert_13");
            this.timealert_13.BackColor = System.Drawing.Color.Red;
            this.timealert_13.ForeColor = System.Drawing.Color.White;
            this.timealert_13.Name = "timealert_13";
            this.timealert_13.Click += new System.EventHandler(this.timealert_13_Click);
            // 
            // timewarn_13
            // 
            resources.ApplyResources(this.timewarn_13, "timewarn_13");
            this.timewarn_13.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_13.ForeColor = System.Drawing.Color.Black;
            this.timewarn_13.Name = "timewarn_13";
            // 
            // checkBox_calib13
            // 
            this.checkBox_calib13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib13.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib13, "checkBox_calib13");
            this.checkBox_calib13.Name = "checkBox_calib13";
            this.checkBox_calib13.UseVisualStyleBackColor = true;
            this.checkBox_calib13.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.ForeColor = System.Drawing.Color.White;
            this.label44.Name = "label44";
            // 
            // CalibDateTo_13
            // 
            this.CalibDateTo_13.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_13, "CalibDateTo_13");
            this.CalibDateTo_13.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_13.Name = "CalibDateTo_13";
            this.CalibDateTo_13.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_13.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateFrom_13
            // 
            this.CalibDateFrom_13.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_13, "CalibDateFrom_13");
            this.CalibDateFrom_13.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_13.Name = "CalibDateFrom_13";
            this.CalibDateFrom_13.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_13.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_13
            // 
            resources.ApplyResources(this.color_13, "color_13");
            this.color_13.BackColor = System.Drawing.Color.Red;
            this.color_13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_13.ForeColor = System.Drawing.Color.White;
            this.color_13.Name = "color_13";
            this.color_13.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_13.Click += new System.EventHandler(this.color_box_Click);
            // 
            // label83
            // 
            resources.ApplyResources(this.label83, "label83");
            this.label83.ForeColor = System.Drawing.Color.White;
            this.label83.Name = "label83";
            this.label83.Click += new System.EventHandler(this.label83_Click);
            // 
            // panel23
            // 
            this.panel23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel23.Controls.Add(this.timealert_3);
            this.panel23.Controls.Add(this.timewarn_3);
            this.panel23.Controls.Add(this.checkBox_calib3);
            this.panel23.Controls.Add(this.label36);
            this.panel23.Controls.Add(this.CalibDateTo_3);
            this.panel23.Controls.Add(this.color_3);
            this.panel23.Controls.Add(this.CalibDateFrom_3);
            this.panel23.Controls.Add(this.label18);
            resources.ApplyResources(this.panel23, "panel23");
            this.panel23.Name = "panel23";
            // 
            // checkBox_calib3
            // 
            this.checkBox_calib3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib3.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib3, "checkBox_calib3");
            this.checkBox_calib3.Name = "checkBox_calib3";
            this.checkBox_calib3.UseVisualStyleBackColor = true;
            this.checkBox_calib3.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.ForeColor = System.Drawing.Color.White;
            this.label36.Name = "label36";
            // 
            // panel41
            // 
            this.panel41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel41.Controls.Add(this.timealert_18);
            this.panel41.Controls.Add(this.timewarn_18);
            this.panel41.Controls.Add(this.checkBox_calib18);
            this.panel41.Controls.Add(this.label49);
            this.panel41.Controls.Add(this.CalibDateTo_18);
            this.panel41.Controls.Add(this.color_18);
            this.panel41.Controls.Add(this.CalibDateFrom_18);
            this.panel41.Controls.Add(this.label85);
            resources.ApplyResources(this.panel41, "panel41");
            this.panel41.Name = "panel41";
            // 
            // timealert_18
            // 
            resources.ApplyResources(this.timealert_18, "timealert_18");
            this.timealert_18.BackColor = System.Drawing.Color.Red;
            this.timealert_18.ForeColor = System.Drawing.Color.White;
            this.timealert_18.Name = "timealert_18";
            this.timealert_18.Click += new System.EventHandler(this.timealert_18_Click);
            // 
            // timewarn_18
            // 
            resources.ApplyResources(this.timewarn_18, "timewarn_18");
            this.timewarn_18.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_18.ForeColor = System.Drawing.Color.Black;
            this.timewarn_18.Name = "timewarn_18";
            // 
            // checkBox_calib18
            // 
            this.checkBox_calib18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib18.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib18, "checkBox_calib18");
            this.checkBox_calib18.Name = "checkBox_calib18";
            this.checkBox_calib18.UseVisualStyleBackColor = true;
            this.checkBox_calib18.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.ForeColor = System.Drawing.Color.White;
            this.label49.Name = "label49";
            // 
            // CalibDateTo_18
            // 
            this.CalibDateTo_18.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_18, "CalibDateTo_18");
            this.CalibDateTo_18.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_18.Name = "CalibDateTo_18";
            this.CalibDateTo_18.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_18.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_18
            // 
            resources.ApplyResources(this.color_18, "color_18");
            this.color_18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.color_18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_18.ForeColor = System.Drawing.Color.White;
            this.color_18.Name = "color_18";
            this.color_18.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_18.Click += new System.EventHandler(this.color_box_Click);
            // 
            // CalibDateFrom_18
            // 
            this.CalibDateFrom_18.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_18, "CalibDateFrom_18");
            this.CalibDateFrom_18.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_18.Name = "CalibDateFrom_18";
            this.CalibDateFrom_18.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_18.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label85
            // 
            resources.ApplyResources(this.label85, "label85");
            this.label85.ForeColor = System.Drawing.Color.White;
            this.label85.Name = "label85";
            this.label85.Click += new System.EventHandler(this.label85_Click);
            // 
            // panel50
            // 
            this.panel50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel50.Controls.Add(this.timealert_23);
            this.panel50.Controls.Add(this.timewarn_23);
            this.panel50.Controls.Add(this.checkBox_calib23);
            this.panel50.Controls.Add(this.label60);
            this.panel50.Controls.Add(this.CalibDateTo_23);
            this.panel50.Controls.Add(this.color_23);
            this.panel50.Controls.Add(this.CalibDateFrom_23);
            this.panel50.Controls.Add(this.label113);
            resources.ApplyResources(this.panel50, "panel50");
            this.panel50.Name = "panel50";
            // 
            // timealert_23
            // 
            resources.ApplyResources(this.timealert_23, "timealert_23");
            this.timealert_23.BackColor = System.Drawing.Color.Red;
            this.timealert_23.ForeColor = System.Drawing.Color.White;
            this.timealert_23.Name = "timealert_23";
            // 
            // timewarn_23
            // 
            resources.ApplyResources(this.timewarn_23, "timewarn_23");
            this.timewarn_23.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_23.ForeColor = System.Drawing.Color.Black;
            this.timewarn_23.Name = "timewarn_23";
            // 
            // checkBox_calib23
            // 
            this.checkBox_calib23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib23.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib23, "checkBox_calib23");
            this.checkBox_calib23.Name = "checkBox_calib23";
            this.checkBox_calib23.UseVisualStyleBackColor = true;
            this.checkBox_calib23.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.ForeColor = System.Drawing.Color.White;
            this.label60.Name = "label60";
            // 
            // CalibDateTo_23
            // 
            this.CalibDateTo_23.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_23, "CalibDateTo_23");
            this.CalibDateTo_23.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_23.Name = "CalibDateTo_23";
            this.CalibDateTo_23.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_23.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_23
            // 
            resources.ApplyResources(this.color_23, "color_23");
            this.color_23.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.color_23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_23.ForeColor = System.Drawing.Color.White;
            this.color_23.Name = "color_23";
            this.color_23.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_23.Click += new System.EventHandler(this.color_box_Click);
            // 
            // CalibDateFrom_23
            // 
            this.CalibDateFrom_23.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_23, "CalibDateFrom_23");
            this.CalibDateFrom_23.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_23.Name = "CalibDateFrom_23";
            this.CalibDateFrom_23.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_23.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label113
            // 
            resources.ApplyResources(this.label113, "label113");
            this.label113.ForeColor = System.Drawing.Color.White;
            this.label113.Name = "label113";
            this.label113.Click += new System.EventHandler(this.label113_Click);
            // 
            // panel42
            // 
            this.panel42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel42.Controls.Add(this.timealert_29);
            this.panel42.Controls.Add(this.timewarn_29);
            this.panel42.Controls.Add(this.checkBox_calib29);
            this.panel42.Controls.Add(this.label67);
            this.panel42.Controls.Add(this.CalibDateTo_29);
            this.panel42.Controls.Add(this.color_29);
            this.panel42.Controls.Add(this.label148);
            this.panel42.Controls.Add(this.CalibDateFrom_29);
            resources.ApplyResources(this.panel42, "panel42");
            this.panel42.Name = "panel42";
            // 
            // timealert_29
            // 
            resources.ApplyResources(this.timealert_29, "timealert_29");
            this.timealert_29.BackColor = System.Drawing.Color.Red;
            this.timealert_29.ForeColor = System.Drawing.Color.White;
            this.timealert_29.Name = "timealert_29";
            // 
            // timewarn_29
            // 
            resources.ApplyResources(this.timewarn_29, "timewarn_29");
            this.timewarn_29.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_29.ForeColor = System.Drawing.Color.Black;
            this.timewarn_29.Name = "timewarn_29";
            // 
            // checkBox_calib29
            // 
            this.checkBox_calib29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib29.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib29, "checkBox_calib29");
            this.checkBox_calib29.Name = "checkBox_calib29";
            this.checkBox_calib29.UseVisualStyleBackColor = true;
            this.checkBox_calib29.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label67
            // 
            resources.ApplyResources(this.label67, "label67");
            this.label67.ForeColor = System.Drawing.Color.White;
            this.label67.Name = "label67";
            // 
            // CalibDateTo_29
            // 
            this.CalibDateTo_29.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_29, "CalibDateTo_29");
            this.CalibDateTo_29.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_29.Name = "CalibDateTo_29";
            this.CalibDateTo_29.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_29.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_29
            // 
            resources.ApplyResources(this.color_29, "color_29");
            this.color_29.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.color_29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_29.ForeColor = System.Drawing.Color.White;
            this.color_29.Name = "color_29";
            this.color_29.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_29.Click += new System.EventHandler(this.color_box_Click);
            // 
            // label148
            // 
            resources.ApplyResources(this.label148, "label148");
            this.label148.ForeColor = System.Drawing.Color.White;
            this.label148.Name = "label148";
            this.label148.Click += new System.EventHandler(this.label148_Click);
            // 
            // CalibDateFrom_29
            // 
            this.CalibDateFrom_29.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_29, "CalibDateFrom_29");
            this.CalibDateFrom_29.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_29.Name = "CalibDateFrom_29";
            this.CalibDateFrom_29.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_29.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // panel35
            // 
            this.panel35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel35.Controls.Add(this.timealert_11);
            this.panel35.Controls.Add(this.timewarn_11);
            this.panel35.Controls.Add(this.checkBox_calib11);
            this.panel35.Controls.Add(this.label57);
            this.panel35.Controls.Add(this.CalibDateTo_11);
            this.panel35.Controls.Add(this.color_11);
            this.panel35.Controls.Add(this.CalibDateFrom_11);
            this.panel35.Controls.Add(this.label76);
            resources.ApplyResources(this.panel35, "panel35");
            this.panel35.Name = "panel35";
            // 
            // timealert_11
            // 
            resources.ApplyResources(this.timealert_11, "timealert_11");
            this.timealert_11.BackColor = System.Drawing.Color.Red;
            this.timealert_11.ForeColor = System.Drawing.Color.White;
            this.timealert_11.Name = "timealert_11";
            this.timealert_11.Click += new System.EventHandler(this.timealert_11_Click);
            // 
            // timewarn_11
            // 
            resources.ApplyResources(this.timewarn_11, "timewarn_11");
            this.timewarn_11.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_11.ForeColor = System.Drawing.Color.Black;
            this.timewarn_11.Name = "timewarn_11";
            // 
            // checkBox_calib11
            // 
            this.checkBox_calib11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib11.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib11, "checkBox_calib11");
            this.checkBox_calib11.Name = "checkBox_calib11";
            this.checkBox_calib11.UseVisualStyleBackColor = true;
            this.checkBox_calib11.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.ForeColor = System.Drawing.Color.White;
            this.label57.Name = "label57";
            // 
            // CalibDateTo_11
            // 
            this.CalibDateTo_11.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_11, "CalibDateTo_11");
            this.CalibDateTo_11.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_11.Name = "CalibDateTo_11";
            this.CalibDateTo_11.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_11.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_11
            // 
            resources.ApplyResources(this.color_11, "color_11");
            this.color_11.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.color_11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_11.ForeColor = System.Drawing.Color.White;
            this.color_11.Name = "color_11";
            this.color_11.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_11.Click += new System.EventHandler(this.color_box_Click);
            // 
            // CalibDateFrom_11
            // 
            this.CalibDateFrom_11.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_11, "CalibDateFrom_11");
            this.CalibDateFrom_11.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_11.Name = "CalibDateFrom_11";
            this.CalibDateFrom_11.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_11.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label76
            // 
            resources.ApplyResources(this.label76, "label76");
            this.label76.ForeColor = System.Drawing.Color.White;
            this.label76.Name = "label76";
            this.label76.Click += new System.EventHandler(this.label76_Click);
            // 
            // panel24
            // 
            this.panel24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel24.Controls.Add(this.timealert_5);
            this.panel24.Controls.Add(this.timewarn_5);
            this.panel24.Controls.Add(this.checkBox_calib5);
            this.panel24.Controls.Add(this.label41);
            this.panel24.Controls.Add(this.CalibDateTo_5);
            this.panel24.Controls.Add(this.color_5);
            this.panel24.Controls.Add(this.CalibDateFrom_5);
            this.panel24.Controls.Add(this.label20);
            resources.ApplyResources(this.panel24, "panel24");
            this.panel24.Name = "panel24";
            // 
            // checkBox_calib5
            // 
            this.checkBox_calib5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib5.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib5, "checkBox_calib5");
            this.checkBox_calib5.Name = "checkBox_calib5";
            this.checkBox_calib5.UseVisualStyleBackColor = true;
            this.checkBox_calib5.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.ForeColor = System.Drawing.Color.White;
            this.label41.Name = "label41";
            // 
            // panel49
            // 
            this.panel49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel49.Controls.Add(this.timealert_19);
            this.panel49.Controls.Add(this.timewarn_19);
            this.panel49.Controls.Add(this.checkBox_calib19);
            this.panel49.Controls.Add(this.label45);
            this.panel49.Controls.Add(this.CalibDateTo_19);
            this.panel49.Controls.Add(this.CalibDateFrom_19);
            this.panel49.Controls.Add(this.color_19);
            this.panel49.Controls.Add(this.label107);
            resources.ApplyResources(this.panel49, "panel49");
            this.panel49.Name = "panel49";
            // 
            // timealert_19
            // 
            resources.ApplyResources(this.timealert_19, "timealert_19");
            this.timealert_19.BackColor = System.Drawing.Color.Red;
            this.timealert_19.ForeColor = System.Drawing.Color.White;
            this.timealert_19.Name = "timealert_19";
            this.timealert_19.Click += new System.EventHandler(this.timealert_19_Click);
            // 
            // timewarn_19
            // 
            resources.ApplyResources(this.timewarn_19, "timewarn_19");
            this.timewarn_19.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_19.ForeColor = System.Drawing.Color.Black;
            this.timewarn_19.Name = "timewarn_19";
            // 
            // checkBox_calib19
            // 
            this.checkBox_calib19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib19.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib19, "checkBox_calib19");
            this.checkBox_calib19.Name = "checkBox_calib19";
            this.checkBox_calib19.UseVisualStyleBackColor = true;
            this.checkBox_calib19.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.ForeColor = System.Drawing.Color.White;
            this.label45.Name = "label45";
            // 
            // CalibDateTo_19
            // 
            this.CalibDateTo_19.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_19, "CalibDateTo_19");
            this.CalibDateTo_19.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_19.Name = "CalibDateTo_19";
            this.CalibDateTo_19.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_19.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateFrom_19
            // 
            this.CalibDateFrom_19.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_19, "CalibDateFrom_19");
            this.CalibDateFrom_19.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_19.Name = "CalibDateFrom_19";
            this.CalibDateFrom_19.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_19.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_19
            // 
            resources.ApplyResources(this.color_19, "color_19");
            this.color_19.BackColor = System.Drawing.Color.Red;
            this.color_19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_19.ForeColor = System.Drawing.Color.White;
            this.color_19.Name = "color_19";
            this.color_19.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_19.Click += new System.EventHandler(this.color_box_Click);
            // 
            // label107
            // 
            resources.ApplyResources(this.label107, "label107");
            this.label107.ForeColor = System.Drawing.Color.White;
            this.label107.Name = "label107";
            this.label107.Click += new System.EventHandler(this.label107_Click);
            // 
            // panel43
            // 
            this.panel43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.panel43.Controls.Add(this.timealert_21);
            this.panel43.Controls.Add(this.timewarn_21);
            this.panel43.Controls.Add(this.checkBox_calib21);
            this.panel43.Controls.Add(this.label54);
            this.panel43.Controls.Add(this.CalibDateTo_21);
            this.panel43.Controls.Add(this.color_21);
            this.panel43.Controls.Add(this.CalibDateFrom_21);
            this.panel43.Controls.Add(this.label110);
            resources.ApplyResources(this.panel43, "panel43");
            this.panel43.Name = "panel43";
            // 
            // timealert_21
            // 
            resources.ApplyResources(this.timealert_21, "timealert_21");
            this.timealert_21.BackColor = System.Drawing.Color.Red;
            this.timealert_21.ForeColor = System.Drawing.Color.White;
            this.timealert_21.Name = "timealert_21";
            this.timealert_21.Click += new System.EventHandler(this.timealert_21_Click);
            // 
            // timewarn_21
            // 
            resources.ApplyResources(this.timewarn_21, "timewarn_21");
            this.timewarn_21.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_21.ForeColor = System.Drawing.Color.Black;
            this.timewarn_21.Name = "timewarn_21";
            // 
            // checkBox_calib21
            // 
            this.checkBox_calib21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox_calib21.DistanceFromSquareToText = 0;
            resources.ApplyResources(this.checkBox_calib21, "checkBox_calib21");
            this.checkBox_calib21.Name = "checkBox_calib21";
            this.checkBox_calib21.UseVisualStyleBackColor = true;
            this.checkBox_calib21.CheckedChanged += new System.EventHandler(this.checkBox_calib_checkedChanged);
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.ForeColor = System.Drawing.Color.White;
            this.label54.Name = "label54";
            // 
            // CalibDateTo_21
            // 
            this.CalibDateTo_21.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_21, "CalibDateTo_21");
            this.CalibDateTo_21.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_21.Name = "CalibDateTo_21";
            this.CalibDateTo_21.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_21.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // color_21
            // 
            resources.ApplyResources(this.color_21, "color_21");
            this.color_21.BackColor = System.Drawing.Color.Yellow;
            this.color_21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_21.ForeColor = System.Drawing.Color.White;
            this.color_21.Name = "color_21";
            this.color_21.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_21.Click += new System.EventHandler(this.color_box_Click);
        }
    }
}
