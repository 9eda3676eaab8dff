/*
 * Connects the settings controls of the main processing form to the shared `setting` object and to
 * the open viewer windows. Most handlers read a control, write the value into one `setting` field
 * and call `saveSetting` straight away, so each edit is persisted as it happens.
 * `setControlValuesFromSetting` goes the other way and fills the controls from `setting`, which
 * can fire those same handlers. Per-group controls are named with a 1-based suffix, such as
 * `CalibDateFrom_3` or `color_3`, and `GetControlByName` finds them, tying group n to
 * `setting.filters[n - 1]`. Colour and visibility changes are stored in `group_colors` and
 * `group_visibleflags`, then pushed to every live `LWFastviewer` and to the first calibration
 * viewer.
 */
using weltaRix;
using ClosedXML.Excel;
using LightViewer;
using languageManager = weltaRix.languageManager;
using BrariRex;
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Resources;
using DotSpatial.Projections;
namespace OpenTKLib

{
    public partial class IlsLiderProcessingMainForm : Form
    {

        private void button_selectOutputFolder_Click(object sender, EventArgs e)
        {
            // Asks for the output folder with a folder picker and copies the result into the text
            // box; `textBox_outputFolder_TextChanged` then persists it. Cancelling leaves the box
            // as it was.
            CommonOpenFileDialog folderDlg_read = new CommonOpenFileDialog();
            folderDlg_read.IsFolderPicker = true;
            folderDlg_read.EnsureReadOnly = false;
            folderDlg_read.AllowNonFileSystemItems = false;
            folderDlg_read.DefaultDirectory = Environment.SpecialFolder.MyComputer.ToString();
            folderDlg_read.RestoreDirectory = true;
            folderDlg_read.Title = "データ出力フォルダを指定してください";
            folderDlg_read.RestoreDirectory = true;
            if (folderDlg_read.ShowDialog() != CommonFileDialogResult.Ok) return;

            this.textBox_outputFolder.Text = folderDlg_read.FileName;
        }

        private void textBox_outputFolder_TextChanged(object sender, EventArgs e)
        {
            // The path is saved only when it names an existing directory, so half-typed or
            // mistyped paths never reach `setting.outputFolder`.
            if (Directory.Exists(textBox_outputFolder.Text) == false) return;

            setting.outputFolder = this.textBox_outputFolder.Text;
            setting.saveSetting();
        }

        private void label13_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared ValueChanged handler for every From and To picker. It stores the changed value in
        /// its filter, then re-checks all groups and updates their alert and warning labels.
        /// </summary>
        private void CalibDateFrom_10_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker aDateTimePicker = (DateTimePicker)sender;
            int div;
            // The group number comes from the lower-cased control name. For example,
            // `CalibDateFrom_3` becomes "calibdatefrom_3", then "3", and sets
            // `filters[2].outputFromTime`. A name whose suffix is not a number changes nothing.
            if (aDateTimePicker.Name.ToLower().Contains("calibdatefrom_"))
            {
                if (int.TryParse(aDateTimePicker.Name.ToLower().Replace("calibdatefrom_", ""), out div))
                {
                    setting.filters[div - 1].outputFromTime = aDateTimePicker.Value;
                    setting.saveSetting();
                }
            }
            else if (aDateTimePicker.Name.ToLower().Contains("calibdateto_"))
            {
                if (int.TryParse(aDateTimePicker.Name.ToLower().Replace("calibdateto_", ""), out div))
                {
                    setting.filters[div - 1].outputToTime = aDateTimePicker.Value;
                    setting.saveSetting();
                }
            }

            //input file datetimea check
            for (int i = 0; i < TIMEDIVNUM; i++)
            {
                // The alert label for an enabled group shows when From is not before To. It also
                // shows when an IMU data file is named and the group's range lies wholly outside
                // `setting.dateTimeEntireRecordFrom`..`To`. A disabled group always has its alert
                // hidden.
                if (((MioCheckbox)this.GetControlByName("checkBox_calib" + (i + 1).ToString())).Checked == true)
                {
                    ((Label)this.GetControlByName("timealert_" + (i + 1).ToString())).Visible = (((DateTimePicker)this.GetControlByName("CalibDateFrom_" + (i + 1).ToString())).Value >= ((DateTimePicker)this.GetControlByName("CalibDateTo_" + (i + 1).ToString())).Value) ||
                        ((textBox_imuDataFile.Text.Trim() != "") && ((((DateTimePicker)this.GetControlByName("CalibDateFrom_" + (i + 1).ToString())).Value > setting.dateTimeEntireRecordTo) || (setting.dateTimeEntireRecordFrom > ((DateTimePicker)this.GetControlByName("CalibDateTo_" + (i + 1).ToString())).Value)));
                }
                else
                {
                    ((Label)this.GetControlByName("timealert_" + (i + 1).ToString())).Visible = false;
                }
            }

            for (int i = 0; i < TIMEDIVNUM; i++)
            {
                // The warning label flags ranges longer than 12 hours. For example, From 08:00 and
                // To 21:00 gives 13 hours and the label shows; exactly 12 hours does not.
                if (((MioCheckbox)this.GetControlByName("checkBox_calib" + (i + 1).ToString())).Checked == true)
                {
                    ((Label)this.GetControlByName("timewarn_" + (i + 1).ToString())).Visible = (((DateTimePicker)this.GetControlByName("CalibDateTo_" + (i + 1).ToString())).Value -
                        ((DateTimePicker)this.GetControlByName("CalibDateFrom_" + (i + 1).ToString())).Value).TotalHours > 12;
                }
                else
                {
                    ((Label)this.GetControlByName("timewarn_" + (i + 1).ToString())).Visible = false;
                }
            }
        }


        private void textBox_minLeninMM_TextChanged(object sender, EventArgs e)
        {
            // A text that does not parse sets `filterMinLenValue` to 0 (`TryParse` behaviour), and
            // that 0 is saved too.
            double.TryParse(textBox_minLeninMM.Text, out setting.filterMinLenValue);
            setting.saveSetting();
        }

        private void CalibDateFrom_10_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills 256 entries of `dansaiPalette` with four 64-step ramps whose changing channel
        /// moves by 4 per step.
        /// </summary>
        private void CreatePalette()
        {
            for (int i = 0; i < 64; i++)
            {
                // First ramp: green rises while blue falls. For example, i = 10 gives d = 40 and
                // the colour (0, 40, 215).
                int d = i * 4;

                dansaiPalette[ i] = Color.FromArgb(255, 0, d, 255 - d);
            }
            for (int i = 0; i < 64; i++)
            {
                int d = i * 4;
                // Second ramp, indices 64..127: blue stays at 255 while green rises from 0 to 252.
                dansaiPalette[i + 64] = Color.FromArgb(255, 0, d, 255);
            }
            for (int i = 0; i < 64; i++)
            {
                int d = i * 4;
                // Third ramp, indices 128..191: green is 255, red rises and blue falls, so index
                // 191 is (252, 255, 3).
                dansaiPalette[i + 128] = Color.FromArgb(255, d, 255, 255 - d);
            }
            for (int i = 0; i < 64; i++)
            {
                int d = 255 - i * 4;
                // Fourth ramp, indices 192..255: red is 255 and green falls from 255 to 3, ending
                // at (255, 3, 0).
                dansaiPalette[i + 192] = Color.FromArgb(255, 255, d, 0);
            }
        }

        public void refreshColors(bool forceRefresh = false)
        {
            // Re-applies the current mode through `changeColorMode`, which here only records
            // `currentColorMode`.
            changeColorMode(currentColorMode, forceRefresh);
        }

        private void changeColorMode(int colorMode, bool forceRefresh = true)
        {
            currentColorMode = colorMode;
        }

        private void color_box_Click(object sender, EventArgs e)
        {
            // Opens a colour picker seeded with the label's current colour. Accepting a colour
            // sets the label's BackColor, which is what triggers persistence and viewer updates in
            // `color_BackColorChanged`. `int.Parse` throws if the label name has no numeric suffix
            // after "color_".
            int div = int.Parse(((Label)sender).Name.ToString().Replace("color_", ""));
            ColorDialog aColorDialog = new ColorDialog();
            aColorDialog.Color = ((Label)sender).BackColor;
            aColorDialog.AllowFullOpen = true;
            aColorDialog.SolidColorOnly = false;
            if (aColorDialog.ShowDialog() == DialogResult.OK)
            {
                ((Label)sender).BackColor = aColorDialog.Color;
            }
        }
        private void textBox_fixed_geoid_TextChanged(object sender, EventArgs e)
        {
            // Typing a geoid height also switches the output to fixed-geoid elevation. A failed
            // parse stores 0.
            double.TryParse(textBox_fixed_geoid.Text, out setting.geoidHeightUseForProcess);
            radioButton_output_fixed_geoid.Checked = true;
            setting.outputElevation = true;
            setting.saveSetting();
        }

        private void panelPrevew_Paint(object sender, PaintEventArgs e)
        {
        }

        private void textBox_range2_Enter(object sender, EventArgs e)
        {
            this.Select();
        }

        private void textBox_range_Enter(object sender, EventArgs e)
        {
            this.Select();
        }

        private void OpenTKForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void OpenTKForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Starts processing after two checks. No two enabled groups may have the same From/To
        /// range, and in normal-data mode at least one output format must be ticked.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            //時刻チェック
            List<string> rangeLists = new List<string>();
            for (int i = 0; i < TIMEDIVNUM; i++)
            {
                if (((MioCheckbox)this.GetControlByName("checkBox_calib" + (i + 1).ToString())).Checked == true)
                {
                    // Each enabled range becomes a text key to second precision. For example,
                    // 2024-05-01 08:00:00 to 09:30:00 gives "20240501080000__20240501093000", so
                    // ranges that differ only below one second count as duplicates.
                    string rangestr = ((DateTimePicker)this.GetControlByName("CalibDateFrom_" + (i + 1).ToString())).Value.ToString("yyyyMMddHHmmss") + "__" +
                        ((DateTimePicker)this.GetControlByName("CalibDateTo_" + (i + 1).ToString())).Value.ToString("yyyyMMddHHmmss");
                    if (rangeLists.Contains(rangestr))
                    {
                        MessageBox.Show(languageManager.getStr("TwoidenticaltimeRangedetected_en"), 
                            languageManager.getStr("Error_en"), 
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    rangeLists.Add(rangestr);
                }
            }
            if (mio_radioButton_output_normaldata.Checked == true)
            {
                // In adjustment-data (mpd) mode this format check is skipped entirely.
                if ((((MioCheckbox)this.checkBox_output_xyz).Checked || ((MioCheckbox)this.checkBox_output_las).Checked) || ((MioCheckbox)this.checkBox_output_dbr).Checked || ((MioCheckbox)this.checkBox_output_latlonalt).Checked) 
                {
                }
                else
                {
                    MessageBox.Show(languageManager.getStr("Nooutputformatspecified_en"),
                        languageManager.getStr("Error_en"),
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            // After `startProcess` returns, any pending hand-over to calibration is cleared.
            // Either branch below resets both `continueToCalib` and `continueToCalibFileName`.
            startProcess();

            if (continueToCalib == true && continueToCalibFileName != "")
            {
                //ファイル数が複数だったらNO
                if (continueToCalibFileNames.Count > 1)
                {
                    continueToCalib = false;
                    continueToCalibFileName = "";
                    return;
                }
                else
                {
                    continueToCalib = false;
                    continueToCalibFileName = "";
                }
            }


        }


        private void button10_Click(object sender, EventArgs e)
        {
            // Stopping needs a Yes in the confirmation box. It raises `processStopFlag` here and
            // on `m` when `m` exists, then calls `inProcess(false)`.
            if (MessageBox.Show(languageManager.getStr("AbortProcessQ_en"), languageManager.getStr("Information_en"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                processStopFlag = true;
                if (m != null) m.processStopFlag = true;     // the Stop button and the Process menu are enabled before any run

                inProcess(false);
            }
        }

        private void button12_Click(object sender, EventArgs e)
        {
            // Loads roll, pitch and heading adjustments from a calibration file chosen by the
            // user. The file is read as Shift-JIS text, line by line.
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.FileName = "";
            // Starts the dialog in the folder of `mpdFname`, but only when that file exists.
            if(File.Exists(mpdFname) == true)
                openFileDialog.InitialDirectory = Path.GetDirectoryName(mpdFname);

            openFileDialog.Filter = languageManager.getStr("ClbFileSelection_en");
            openFileDialog.FilterIndex = 1;
            openFileDialog.Title = languageManager.getStr("SelectCLBFile_en");
            openFileDialog.RestoreDirectory = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;


            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                List<string> lines = new List<string>();
                StreamReader sr = new StreamReader(
                openFileDialog.FileName,
                Encoding.GetEncoding("shift_jis"));
                while (sr.Peek() > -1)
                {
                    lines.Add(sr.ReadLine());
                }
                sr.Close();

                //読み取ったパラメータをテキストボックスへ入力
                for(int i = 0; i< lines.Count; i++)
                {
                    // A line is matched if it contains the key anywhere. Only the exact "Key="
                    // prefix is stripped, so "RollAdjustment=0.125" puts "0.125" in the roll box.
                    // A matching line without "=" is copied whole.
                    if (lines[i].IndexOf("RollAdjustment") >= 0)
                    {
                        this.textBox_realtime_calib_roll.Text = lines[i].Replace("RollAdjustment=", "");
                    }
                    if (lines[i].IndexOf("PitchAdjustment") >= 0)
                    {
                        this.textBox_realtime_calib_pitch.Text = lines[i].Replace("PitchAdjustment=", "");
                    }
                    if (lines[i].IndexOf("HeadingAdjustment") >= 0)
                    {
                        this.textBox_realtime_calib_heading.Text = lines[i].Replace("HeadingAdjustment=", "");
                    }

                }
            }
        }

        private void panel3_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // The two output-mode radio buttons share `setting.outputDataForAdjust`. Each handler
            // saves the mpd state and then sets the other button to the opposite, which keeps
            // exactly one of them checked.
            setting.outputDataForAdjust = mio_radioButton_output_mpd.Checked;
            setting.saveSetting();
            mio_radioButton_output_mpd.Checked = !mio_radioButton_output_normaldata.Checked;

        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            setting.outputDataForAdjust = mio_radioButton_output_mpd.Checked;
            setting.saveSetting();
            // Choosing mpd output also switches the colour mode combo to the time-divide colouring
            // entry.
            if (mio_radioButton_output_mpd.Checked == true)
            {
                this.comboBox_outputColorMode.Text = languageManager.getStr("TimeDivideColor_en");
            }
            mio_radioButton_output_normaldata.Checked = !mio_radioButton_output_mpd.Checked;
        }

        private void textBox_realtime_calib_heading_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    break;
            }

        }

        private void comboBox_realtimeCab_mabiki_SelectedValueChanged(object sender, EventArgs e)
        {
            // A selected item that is not an integer stores 0 in `viewThinourRate`. `SelectedItem`
            // must be non-null here.
            int.TryParse(this.comboBox_realtimeCab_mabiki.SelectedItem.ToString(), out setting.viewThinourRate);
            setting.saveSetting();

        }

        private void panel_header_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void OpenTKForm_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void OpenTKForm_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void panel7_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label_Geoid_value_Click(object sender, EventArgs e)
        {
            // After a Yes answer, copies the displayed geoid value into the fixed-geoid box with
            // four decimals. For example, "36.7(m)" becomes 36.7 and is shown as "36.7000". The
            // elevation mode then switches to fixed geoid.
            if (MessageBox.Show(languageManager.getStr("SetThisGeoidValue_en"), 
                languageManager.getStr("Information_en"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // If the label text does not parse, the exception is swallowed and no setting
                    // changes.
                    double geoid = double.Parse(this.label_Geoid_value.Text.Replace("(m)", ""));
                    this.textBox_fixed_geoid.Text = geoid.ToString("F4");
                    this.radioButton_output_fixed_geoid.Checked = true;
                    setting.outputElevation = true;
                    setting.saveSetting();
                }
                catch (Exception e1)
                {
                }
            }
        }

        private void comboBox_outputColorMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item text is saved first. For the ortho-photo entry, in either
            // language, the user is also asked for the source image.
            setting.exportColorMode = comboBox_outputColorMode.SelectedItem.ToString();
            setting.saveSetting();
            if(comboBox_outputColorMode.Text == "オルソ写真から着色" || comboBox_outputColorMode.Text == "Colored with Orth-photo")
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = languageManager.getStr("OrthoFileSelection_en");
                openFileDialog.Title = languageManager.getStr("SelectOrthoFile_en");
                openFileDialog.RestoreDirectory = false;
                openFileDialog.InitialDirectory = startINSFoldername;
                openFileDialog.CheckFileExists = true;
                openFileDialog.Multiselect = false;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    colorSourcePicture = openFileDialog.FileName;
                    label_colorSourceFile.Text = System.IO.Path.GetFileName(colorSourcePicture);
                    // The Japanese label is stored whichever language the combo shows, so the
                    // saved mode does not depend on the UI language.
                    setting.exportColorMode = "オルソ写真から着色";
                    setting.saveSetting();
                }
                else
                {
                    // Cancelling the image choice clears the colour source but leaves the ortho
                    // mode saved from the step above.
                    colorSourcePicture = "";
                    label_colorSourceFile.Text = "";
                }
            }
        }

        private void panel8_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void radioButton_output_fixed_geoid_CheckedChanged(object sender, EventArgs e)
        {
            // Each elevation radio button writes only when it becomes checked. The unchecking
            // event of its partner therefore never overwrites the choice.
            if (this.radioButton_output_fixed_geoid.Checked == true)
            {
                setting.outputElevation = true;
                setting.saveSetting();
            }
        }

        private void radioButton_output_ellapsoid_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_output_ellapsoid.Checked == true)
            {
                setting.outputElevation = false;
                setting.saveSetting();
            }
        }

        /// <summary>
        /// Fires whenever a group's colour label changes, including when
        /// `setControlValuesFromSetting` sets it. The label name gives the group, for example
        /// "color_4" maps to `filters[3]` and `group_colors[3]`.
        /// </summary>
        private void color_BackColorChanged(object sender, EventArgs e)
        {
            Label aLabel = (Label)sender;
            int div;
            if (int.TryParse(aLabel.Name.ToLower().Replace("color_", ""), out div))
            {
                setting.filters[div - 1].outputColor.r = aLabel.BackColor.R;
                setting.filters[div - 1].outputColor.g = aLabel.BackColor.G;
                setting.filters[div - 1].outputColor.b = aLabel.BackColor.B;
                setting.saveSetting();

                group_colors[div - 1] = aLabel.BackColor;
            }

            // The loop walks backwards so that `RemoveAt` on a closed viewer does not shift the
            // entries still to be visited. Live viewers receive the whole colour and visibility
            // arrays.
            for (int i = Viewers.Count() - 1; i >= 0; i--)
            {
                if (Viewers[i].IsDisposed)
                {
                    Viewers.RemoveAt(i);
                }
                else
                {
                    Viewers[i].changeColorVisibles(group_colors, group_visibleflags);
                }
            }
            // Only the first calibration viewer is updated. The menu handler below allows at most
            // one to stay open.
            if (CalibParent.Count > 0)
            {
                CalibParent[0].updateColorAndVisibleFlag(group_colors, group_visibleflags);
            }

        }
        /// <summary>
        /// Pushes the current `group_colors` and `group_visibleflags` to all viewers without
        /// changing them, and drops viewers that have been closed.
        /// </summary>
        public void colorSync()
        {
            for (int i = Viewers.Count() - 1; i >= 0; i--)
            {
                if (Viewers[i].IsDisposed)
                {
                    Viewers.RemoveAt(i);
                }
                else
                {
                    Viewers[i].changeColorVisibles(group_colors, group_visibleflags);
                }
            }
            if (CalibParent.Count > 0)
            {
                CalibParent[0].updateColorAndVisibleFlag(group_colors, group_visibleflags);
            }
        }

        /// <summary>
        /// Like `colorSync`, but it skips closed viewers instead of removing them and does not
        /// touch the calibration viewer.
        /// </summary>
        private void transColorVisibaleToViewerChild()
        {
            for (int i = Viewers.Count() - 1; i >= 0; i--)
            {
                if (!Viewers[i].IsDisposed)
                {
                    Viewers[i].changeColorVisibles(group_colors, group_visibleflags);
                }
            }
        }

        /// <summary>
        /// A group checkbox both enables the filter for output and sets that group's visibility in
        /// the viewers. For example, "checkBox_calib2" maps to `filters[1]`.
        /// </summary>
        private void checkBox_calib_checkedChanged(object sender, EventArgs e)
        {
            CheckBox aCheckBox = (CheckBox)sender;
            int div;
            if (int.TryParse(aCheckBox.Name.ToLower().Replace("checkbox_calib", ""), out div))
            {
                setting.filters[div - 1].enabled = aCheckBox.Checked;
                setting.saveSetting();

                group_visibleflags[div - 1] =( aCheckBox.Checked == true);
            }

            // Any exception while updating viewers is swallowed, so the setting stays saved even
            // if a viewer fails.
            try
            {
                for (int i = Viewers.Count() - 1; i >= 0; i--)
                {
                    if (Viewers[i].IsDisposed)
                    {
                        Viewers.RemoveAt(i);
                    }
                    else
                    {
                        Viewers[i].changeColorVisibles(group_colors, group_visibleflags);
                    }
                }
                if (CalibParent.Count > 0)
                {
                    CalibParent[0].updateColorAndVisibleFlag(group_colors, group_visibleflags);
                }
            }
            catch (Exception ee)
            {

            }

        }

        private void checkBox_limit_fov_CheckedChanged(object sender, EventArgs e)
        {
            setting.filterFovEnabled = this.checkBox_limit_fov.Checked;
            setting.saveSetting();
        }

        private void checkBox_limitMin_CheckedChanged(object sender, EventArgs e)
        {
            setting.filterMinLenEnabled = this.checkBox_limitMin.Checked;
            setting.saveSetting();
        }

        private void checkBox_limitMax_CheckedChanged(object sender, EventArgs e)
        {
            setting.filterMaxLenEnabled = this.checkBox_limitMax.Checked;
            setting.saveSetting();
        }

        private void textBox_fov_TextChanged(object sender, EventArgs e)
        {
            // Like the other numeric boxes, an unparsable value is stored and saved as 0.
            double.TryParse(textBox_fov.Text, out setting.filterFovValue);
            setting.saveSetting();
        }

        private void textBox_maxLenInMM_TextChanged(object sender, EventArgs e)
        {
            double.TryParse(textBox_maxLenInMM.Text, out setting.filterMaxLenValue);
            setting.saveSetting();
        }

        /// <summary>
        /// Dispatches on the name suffix after "checkbox_output_". For example,
        /// "checkBox_output_las" gives "las" and updates `exportInLas`. Any other suffix only saves
        /// the setting again.
        /// </summary>
        private void checkBox_output_CheckedChanged(object sender, EventArgs e)
        {
            switch (((MioCheckbox)sender).Name.ToLower().Replace("checkbox_output_", ""))
            {
                case "xyz":
                    setting.exportInXyz = ((MioCheckbox)this.checkBox_output_xyz).Checked;
                    break;
                case "las":
                    setting.exportInLas = ((MioCheckbox)this.checkBox_output_las).Checked;
                    break;
                case "latlonalt":
                    setting.exportInLatLon = ((MioCheckbox)this.checkBox_output_latlonalt).Checked;
                    break;
                case "dbr":
                    setting.exportDetailBinaryRow = ((MioCheckbox)this.checkBox_output_dbr).Checked;
                    break;
            }
            setting.saveSetting();
        }

        private void checkBox_intensityFilter_CheckedChanged(object sender, EventArgs e)
        {
            setting.filterIntensityEnabled = this.checkBox_intensityFilter.Checked;
            setting.saveSetting();
        }

        private void textBox_intensityFilter_TextChanged(object sender, EventArgs e)
        {
            // Shared handler for both intensity boxes. A change in the lower box updates only the
            // minimum, a change in the upper box updates only the maximum, and any other sender
            // updates both.
            if (sender != textBox_intensityFilterUpper) double.TryParse(textBox_intensityFilter.Text, out setting.filterIntensityValue);
            if (sender != textBox_intensityFilter) double.TryParse(textBox_intensityFilterUpper.Text, out setting.filterIntensityMaxValue);
            setting.saveSetting();
        }

        private void textBox_realtime_calib_TextChanged(object sender, EventArgs e)
        {
            TextBox aTextbox = (TextBox)sender;

            // Shared handler for the five adjustment boxes, picked by name suffix. For example,
            // "textBox_realtime_calib_sro" updates `adjustmentValueSRO`. An unparsable entry
            // stores 0.
            switch (aTextbox.Name.ToLower().Replace("textbox_realtime_calib_", ""))
            {
                case "heading":
                    double.TryParse(aTextbox.Text, out setting.adjustmentValueH);
                    break;
                case "pitch":
                    double.TryParse(aTextbox.Text, out setting.adjustmentValueP);
                    break;
                case "roll":
                    double.TryParse(aTextbox.Text, out setting.adjustmentValueR);
                    break;
                case "sro":
                    double.TryParse(aTextbox.Text, out setting.adjustmentValueSRO);
                    break;
                case "tva":
                    double.TryParse(aTextbox.Text, out setting.adjustmentValueTVA);
                    break;
            }

            setting.saveSetting();

        }

        private void textBox_heightOffset_TextChanged(object sender, EventArgs e)
        {
            // Reads `textBox_zOffset` whatever control raised the event.
            double.TryParse(this.textBox_zOffset.Text, out setting.heightOfset);
            setting.saveSetting();
        }
        /// <summary>
        /// Copies every persisted value back into the controls and returns false if any step
        /// throws. Controls set before the failure keep their new values.
        /// </summary>
        private bool setControlValuesFromSetting()
        {
            try
            {
                // The geoid box goes first: its handler selects the fixed geoid, which the saved
                // choice below then overrides.
                bool outputElevation = setting.outputElevation;
                textBox_fixed_geoid.Text = setting.geoidHeightUseForProcess.ToString();

                if (outputElevation == true)
                {
                    this.radioButton_output_fixed_geoid.Checked = true;
                    this.radioButton_output_ellapsoid.Checked = false;
                }
                else
                {
                    this.radioButton_output_fixed_geoid.Checked = false;
                    this.radioButton_output_ellapsoid.Checked = true;
                }

                int t = -1;
                // Strips "JGD" from the stored datum and parses the remainder as an EPSG code; for
                // example, "6677" gives 6677. If it does not parse, `selectedEpsg` and the box
                // text stay unchanged.
                if(int.TryParse(setting.outputDatum.Replace("JGD",""),out t) ==true)
                {
                    selectedEpsg = t;
                    setting.epsg = selectedEpsg;
                    if (proj4wrapper.EPSG != null)
                    {
                        // Indexing `proj4wrapper.EPSG` with a code it lacks throws, which ends the
                        // method with false.
                        this.textBox_selectedEpsg.Text = proj4wrapper.EPSG[selectedEpsg].projName;
                    }
                    else
                    {
                        this.textBox_selectedEpsg.Text = "座標系を選択してください";
                    }
                }

                // Restores each of the `TIMEDIVNUM` groups. A missing control gives null from
                // `FindControlByFieldName` and throws here. A stored date outside a picker's
                // Min/Max range also throws.
                for (int i = 0; i < TIMEDIVNUM; i++)
                {
                    weltaRix.outputFilter aSetting = setting.filters[i];
                    ((MioCheckbox)this.FindControlByFieldName("checkBox_calib" + (i + 1).ToString())).Checked = aSetting.enabled;
                    ((DateTimePicker)this.FindControlByFieldName("CalibDateFrom_" + (i + 1).ToString())).Value = aSetting.outputFromTime;
                    ((DateTimePicker)this.FindControlByFieldName("CalibDateTo_" + (i + 1).ToString())).Value = aSetting.outputToTime;
                    ((Label)this.FindControlByFieldName("color_" + (i + 1).ToString())).BackColor = Color.FromArgb(aSetting.outputColor.r, aSetting.outputColor.g, aSetting.outputColor.b);
                }

                ((MioCheckbox)this.checkBox_limit_fov).Checked = setting.filterFovEnabled;
                ((MioCheckbox)this.checkBox_limitMin).Checked = setting.filterMinLenEnabled;
                ((MioCheckbox)this.checkBox_limitMax).Checked = setting.filterMaxLenEnabled;
                ((MioCheckbox)this.checkBox_intensityFilter).Checked = setting.filterIntensityEnabled;
                textBox_fov.Text = setting.filterFovValue.ToString();
                textBox_minLeninMM.Text = setting.filterMinLenValue.ToString();
                textBox_maxLenInMM.Text = setting.filterMaxLenValue.ToString();
                textBox_intensityFilter.Text = setting.filterIntensityValue.ToString();
                textBox_intensityFilterUpper.Text = setting.filterIntensityMaxValue.ToString();

                if (setting.outputDataForAdjust == true)
                {
                    this.mio_radioButton_output_mpd.Checked = true;
                    this.mio_radioButton_output_normaldata.Checked = false;
                }
                else
                {
                    this.mio_radioButton_output_mpd.Checked = false;
                    this.mio_radioButton_output_normaldata.Checked = true;
                }
                this.checkBox_output_xyz.Checked = setting.exportInXyz;
                this.checkBox_output_dbr.Checked = setting.exportDetailBinaryRow;
                this.checkBox_output_las.Checked = setting.exportInLas;
                this.checkBox_output_latlonalt.Checked = setting.exportInLatLon;

                // If the stored text is not among the combo's items, the selection does not
                // change. A `filterGnssQuality` outside the item range throws on the next line.
                this.comboBox_outputColorMode.SelectedItem = setting.exportColorMode;
                this.comboBox_txtFormat.SelectedItem = setting.textOutputFormat;
                this.comboBox_dbrFormat.SelectedItem = setting.dbrOutputFormat;
                this.comboBox_quality_output.SelectedIndex = setting.filterGnssQuality;

                this.textBox_realtime_calib_heading.Text = setting.adjustmentValueH.ToString();
                this.textBox_realtime_calib_pitch.Text = setting.adjustmentValueP.ToString();
                this.textBox_realtime_calib_roll.Text = setting.adjustmentValueR.ToString();
                this.textBox_realtime_calib_sro.Text = setting.adjustmentValueSRO.ToString();
                this.textBox_realtime_calib_tva.Text= setting.adjustmentValueTVA.ToString();

                this.textBox_zOffset.Text = setting.heightOfset.ToString();

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Searches all nested controls for the first one whose Name equals the argument, and
        /// returns null when none matches. Callers cast the result to the control type they expect.
        /// </summary>
        public object FindControlByFieldName(string controlName)
        {
            Control[] controls = this.Controls.Find(controlName, true);
            if (controls.Length > 0) return controls[0];
            return null;
        }
        #region Geoid
        #region 事前の初期化
        private void label_selectepsg_Click(object sender, EventArgs e)
        {
            openEpsgSelectDialog();
        }
        /// <summary>
        /// Shows the projection picker under a wait cursor. The returned code is always kept in
        /// `selectedEpsg`, but the box text is refreshed only for codes above zero.
        /// </summary>
        private void openEpsgSelectDialog()
        {
            Cursor.Current = Cursors.WaitCursor;
            selectedEpsg = projectionSelect.openSelection();
            Cursor.Current = Cursors.Default;
            if (selectedEpsg > 0) textBox_selectedEpsg.Text = proj4wrapper.EPSG[selectedEpsg].projName;
        }
        #endregion
        private void textBox_selectedEpsg_TextChanged(object sender, EventArgs e)
        {
            // Persists `selectedEpsg`, not the box text, so the saved datum is the bare numeric
            // code.
            setting.outputDatum = selectedEpsg.ToString();
            setting.epsg = selectedEpsg;
            setting.saveSetting();
        }


        #endregion


        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens the calibration viewer for a chosen MPD file, allowing only one at a time. Null or
        /// closed entries are removed first so a closed window does not block a new one.
        /// </summary>
        private void キャリブレーションツールCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //起動済みのキャリブレーションビューの管理リストから閉じられているものを削除
            for (int i = CalibParent.Count - 1; i >= 0; i--)
            {
                if (CalibParent[i] == null)
                {
                    CalibParent.RemoveAt(i);
                }
                else if (CalibParent[i].IsDisposed)
                {
                    CalibParent.RemoveAt(i);
                }
            }

            //すでに起動済みのキャリブレーションビューが存在する場合は除外
            if (CalibParent.Count > 0)
            {
                MessageBox.Show(languageManager.getStr("CalibrationToolIsAlreadyOpened_en"),
                    languageManager.getStr("Warning_en"), MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }

            //キャリブビューワの起動
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = languageManager.getStr("MPD2FileSelection_en");
            openFileDialog.Title = languageManager.getStr("SelectMPDFile_en");
            openFileDialog.RestoreDirectory = true;

            // The dialog starts in the "Calibration" folder next to the IMU data file, but only
            // when both exist.
            if (File.Exists(this.textBox_imuDataFile.Text) && Directory.Exists(System.IO.Path.GetDirectoryName(this.textBox_imuDataFile.Text) + "\\Calibration"))
                openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.textBox_imuDataFile.Text) + "\\Calibration";
            openFileDialog.CheckFileExists = true;
            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                LWCaliviewerParent aOpenTKForm = new LWCaliviewerParent(openFileDialog.FileName, this);
                CalibParent.Add(aOpenTKForm);
                aOpenTKForm.Show();
                // New colours and visibility flags are pushed after `Show`, so the viewer starts
                // with the current group settings.
                aOpenTKForm.updateColorAndVisibleFlag(group_colors, group_visibleflags);
            }
        }

        /// <summary>
        /// Opens another fast viewer. Any number may be open, and closed ones are removed from
        /// `Viewers` before the new one is added.
        /// </summary>
        private void ビューアVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = languageManager.getStr("PREV3FileSelection_en");
            openFileDialog.Title = languageManager.getStr("SelectPrev3File_en");
            openFileDialog.RestoreDirectory = false;

            // The "Preview" subfolder is used as the start folder without checking that it exists.
            if (File.Exists(this.textBox_imuDataFile.Text))
                openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(this.textBox_imuDataFile.Text) + "\\Preview";
            openFileDialog.CheckFileExists = true;
            openFileDialog.Multiselect = false;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                for (int i = Viewers.Count() - 1; i >= 0; i--)
                {
                    if (Viewers[i].IsDisposed)
                    {
                        Viewers.RemoveAt(i);
                    }
                }

                LWFastviewer aOpenTKForm = new LWFastviewer(openFileDialog.FileName, this);
                Viewers.Add(aOpenTKForm);
                aOpenTKForm.changeColorVisibles(group_colors, group_visibleflags);

                // The stored manual intensity bounds are cast to int, which truncates them; for
                // example, 12.9 becomes 12.
                aOpenTKForm.setManalIntencityValues((int)setting.manualIntensityFrom, (int)setting.manualIntensityTo);

                aOpenTKForm.Show();
            }
        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Same recursive first-match lookup as `FindControlByFieldName`, but typed as `Control`.
        /// The time and output handlers above cast its result directly, so a missing name there
        /// throws.
        /// </summary>
        public Control GetControlByName(string control_name)
        {
            Control[] controls = this.Controls.Find(control_name, true);
            if (controls.Length > 0) return controls[0];
            return null;
        }
    }
}
