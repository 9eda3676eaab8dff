/*
 * Handles the main form's menu items, combo boxes and hover effects, and holds two longer
 * routines: building an initial calibration file and geotagging photos. Most handlers read the
 * form's text boxes, parse them, and then either write a file or copy the values into the shared
 * setting object, which is saved at once on each change. The path in textBox_imuDataFile anchors
 * most file steps: its folder seeds the dialogs and locates scanner files, and its contents supply
 * mount offsets and mark times. The initial-calibration handler stores the
 * ImuToScannerMountOffset_R, _P and _H form fields, and doPhotoProcess adds those fields to every
 * attitude it rotates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using weltaRix;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;
using Microsoft.Win32;

using System.Text.RegularExpressions;

using System.Globalization;
using DotSpatial.Projections;
using BrariRex;
using System.Windows.Media.Media3D;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using Encoding = System.Text.Encoding;
using System.Drawing;

namespace OpenTKLib
{
    public partial class IlsLiderProcessingMainForm : Form
    {
        //==================================
        // バージョン情報
        #region バージョン情報
        private void バージョン情報VToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the version window closes. A form shown modally is not
            // disposed when it closes, so Dispose here releases it.
            versionForm vf = new versionForm();
            vf.ShowDialog();
            vf.Dispose();
        }
        #endregion

        #region 時刻ハンドラく
        // ==============
        private void label68_Click(object sender, EventArgs e)
        {
            // Opens the selector modeless and passes this form to it, so the main form stays
            // usable while it is open. Each click creates another selector window, and the menu
            // item below does the same.
            mapTimeSelector sub = new mapTimeSelector(this);
            sub.Show();


        }
        private void 時刻分割マップMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mapTimeSelector sub = new mapTimeSelector(this);
            sub.Show();


        }

        // ==============
        #endregion


        //==================================
        // 「調整値ファイル読込単独追加ボタン」
        #region 調整値ファイル読込単独追加CToolStripMenuItem_Click(object sender, EventArgs e)
        private void 調整値ファイル読込単独追加CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies roll, pitch and heading adjustment text from a chosen .clb file straight into
            // the three realtime calibration text boxes. Nothing is parsed as a number or saved to
            // the setting here.
            OpenFileDialog ofd = new OpenFileDialog();

            // はじめのファイル名を指定する
            // はじめに「ファイル名」で表示される文字列を指定する
            ofd.FileName = "";
            // はじめに表示されるフォルダを指定する
            // 指定しない（空の文字列）の時は、現在のディレクトリが表示される
            // 基準となるimu調整値ファイルのフォルダ指定
            if (File.Exists(textBox_imuDataFile.Text) && Directory.Exists(Path.GetDirectoryName(textBox_imuDataFile.Text) + "\\Calibration"))
            {
                // Starts in the Calibration subfolder beside the IMU data file, but only when that
                // file and the subfolder both exist. Otherwise the dialog's own default folder is
                // used.
                ofd.InitialDirectory = Path.GetDirectoryName(textBox_imuDataFile.Text) + "\\Calibration";
            }
            // [ファイルの種類] ボックスに表示される選択肢を指定する
            ofd.Filter = "clbファイル(*.clb)|*.clb|すべてのファイル(*.*)|*.*";
            // [ファイルの種類] ボックスの初期値を指定する
            // （指定しない場合、一番始めの項目が表示される）
            ofd.FilterIndex = 1;
            // タイトルを設定する
            ofd.Title = "開くファイルを選択してください";
            // ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
            ofd.RestoreDirectory = true;
            // 存在しないファイルの名前が指定されたとき警告を表示する
            // デフォルトでTrueなので指定する必要はない
            ofd.CheckFileExists = true;
            // 存在しないパスが指定されたとき警告を表示する
            // デフォルトでTrueなので指定する必要はない
            ofd.CheckPathExists = true;

            // Cancelling the dialog leaves all three boxes unchanged.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                List<string> fileLines = new List<string>();
                // The whole file is read into memory as Shift_JIS text before any matching, and
                // the reader is closed before any box changes.
                StreamReader sr
                    = new StreamReader(ofd.FileName, System.Text.Encoding.GetEncoding("shift_jis"));
                while (sr.Peek() > -1)
                {
                    fileLines.Add(sr.ReadLine());
                }
                sr.Close();
                for (int i = 0; i < fileLines.Count; i++)
                {
                    // Matching is by substring, so the key may appear anywhere in the line, and
                    // when a key occurs on several lines the last one wins. Only the exact text
                    // with '=' is stripped: 'RollAdjustment=0.12' yields '0.12', while
                    // 'RollAdjustment = 0.12' is copied unchanged because the replaced text does
                    // not occur.
                    if (fileLines[i].IndexOf("RollAdjustment") >= 0)
                    {
                        textBox_realtime_calib_roll.Text = fileLines[i].Replace("RollAdjustment=", "");
                    }
                    if (fileLines[i].IndexOf("PitchAdjustment") >= 0)
                    {
                        textBox_realtime_calib_pitch.Text = fileLines[i].Replace("PitchAdjustment=", "");
                    }
                    if (fileLines[i].IndexOf("HeadingAdjustment") >= 0)
                    {
                        textBox_realtime_calib_heading.Text = fileLines[i].Replace("HeadingAdjustment=", "");
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Turns editing of the three calibration angle boxes and the Z offset box on or off
        /// together. Passing true enables them.
        /// </summary>
        public void disableEnableCalibValue(bool enable)
        {
            textBox_realtime_calib_heading.Enabled = enable;
            textBox_realtime_calib_pitch.Enabled = enable;
            textBox_realtime_calib_roll.Enabled = enable;
            textBox_zOffset.Enabled = enable;

        }
        //==================================
        // 追加バーカーファイル出力チェックボックス
        #region  BarkerFileOutputCheckbox_CheckedChanged(object sender, EventArgs e)
        private void Checkbox_outputPrevireFile_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion

        //=============================
        // 範囲リセットボタン
        #region resetTimeButton_Click(object sender, EventArgs e)

        private void label69_Click(object sender, EventArgs e)
        {
            resetTimes();
        }
        /// <summary>
        /// Asks for confirmation and, only on Yes, resets each numbered time slot: its From and To
        /// pickers take the entire-range values and its checkbox is cleared. Controls are looked up
        /// by built names whose slot numbers start at 1, while the loop index starts at 0.
        /// </summary>
        private void resetTimes()
        {
            if (MessageBox.Show(languageManager.getStr("ClearalltimeRangesettingProceesQ_en"), languageManager.getStr("Information_en"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

                for (int i = 0; i < TIMEDIVNUM; i++)
                {
                    ((DateTimePicker)GetControlByName("CalibDateFrom_" + (i + 1).ToString())).Value = CalibDateFrom_entire.Value;
                    ((DateTimePicker)GetControlByName("CalibDateTo_" + (i + 1).ToString())).Value = CalibDateTo_entire.Value;
                    ((CheckBox)GetControlByName("checkBox_calib" + (i + 1).ToString())).Checked = false;
                }

            }
        }
        #endregion
        #region manualIntensityFrom_TextChanged(object sender, EventArgs e)
        /// <summary>
        /// Reads all four manual range boxes on each edit, whichever box changed, and then saves
        /// the setting. A box that does not parse sets its field to 0, because TryParse writes 0 on
        /// failure, and that 0 is saved too.
        /// </summary>
        private void manualIntensityFrom_TextChanged(object sender, EventArgs e)
        {
            double.TryParse(manualIntensityFrom.Text, out this.setting.manualIntensityFrom);
            double.TryParse(manualIntensityTo.Text, out this.setting.manualIntensityTo);
            double.TryParse(manualGradationFrom.Text, out this.setting.manualHeightGradationFrom);
            double.TryParse(manualGradationTo.Text, out this.setting.manualHeightGradationTo);
            this.setting.saveSetting();
        }

        #endregion
        //==================================
        // 特殊カービン生成インストール用調整値ファイル生成ボタン
        #region 初期キャリブレーション用ファイル作成TToolStripMenuItem_Click(object sender, EventArgs e)
        private void 初期キャリブレーション用ファイル作成TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds an initial calibration file. It reads the current mount offsets and the
            // serial from the IMU data file, adds the three adjustments typed in the form, and
            // writes the sums to a new file chosen by the user.
            if (!File.Exists(textBox_imuDataFile.Text))
            {
                MessageBox.Show(languageManager.getStr("INSFileDoesNotSelected_en"), languageManager.getStr("Error_en"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            double newRoll = 0.0D;
            double newPitch = 0.0D;
            double newHeading = 0.0D;
            // All three adjustments must parse before the IMU file is opened. One bad box stops
            // the handler after the error message.
            if (!(double.TryParse(textBox_realtime_calib_roll.Text, out newRoll) && double.TryParse(textBox_realtime_calib_pitch.Text, out newPitch) && double.TryParse(textBox_realtime_calib_heading.Text, out newHeading)))
            {
                // MessageBox
                MessageBox.Show(languageManager.getStr("Calibrationvalueisinvalid_en"), languageManager.getStr("Error_en"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 同一フォルダ上の.ilsからInst値を取得する
            StreamReader sr
                = new StreamReader(textBox_imuDataFile.Text, System.Text.Encoding.GetEncoding("shift_jis"));
            // counter limits the scan to the first 50 lines, so keys placed further down are not
            // found and the offset fields keep their earlier values.
            int counter = 0;
            int value_gettedCounter = 0;
            // 初期キャリブレーション値
            string ilsSN = "";
            while ((sr.Peek() > -1) && (counter < 50))
            {
                counter++;
                string line = sr.ReadLine();
                // The text after the first '=' is parsed with the current culture and throws
                // FormatException if it is not a number. These assignments overwrite the form-wide
                // offset fields that doPhotoProcess uses, even if the user later cancels the save
                // dialog.
                if (line.IndexOf("ImuToScannerMountOffset_R") >= 0)
                {

                    ImuToScannerMountOffset_R
                        = double.Parse(line.Substring(line.IndexOf("=") + 1));
                    value_gettedCounter++;
                }
                else if (line.IndexOf("ImuToScannerMountOffset_P") >= 0)
                {
                    ImuToScannerMountOffset_P
                        = double.Parse(line.Substring(line.IndexOf("=") + 1));
                    value_gettedCounter++;
                }
                else if (line.IndexOf("ImuToScannerMountOffset_H") >= 0)
                {
                    ImuToScannerMountOffset_H
                        = double.Parse(line.Substring(line.IndexOf("=") + 1));
                    value_gettedCounter++;
                    // Reading stops after the heading offset, so an SN line that comes after it is
                    // never seen and ilsSN stays empty.
                    break;
                }
                else if (line.IndexOf("SN") == 0)
                {
                    // SN must start the line. Because this branch is last in the chain, a line
                    // that also contains an offset key is handled by that earlier branch instead.
                    ilsSN = line.Substring(line.IndexOf("=") + 1);
                    value_gettedCounter++;
                }
             }
            sr.Close();

            // The save dialog opens in the IMU file's folder with initialcalib.cfg as the proposed
            // name. Cancelling returns without writing anything, although the offset fields have
            // already been updated.
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.FileName = "initialcalib.cfg";
            sfd.InitialDirectory = Path.GetDirectoryName(textBox_imuDataFile.Text);
            sfd.Filter = languageManager.getStr("InitCalibFileSelection_en");
            sfd.FilterIndex = 1;
            sfd.Title = languageManager.getStr("SelectInitCalibFileToSave_en");
            sfd.RestoreDirectory = true;
            sfd.OverwritePrompt = true;
            sfd.CheckPathExists = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {

                Console.WriteLine(sfd.FileName);
            }
            else
            {
                return;
            }
            //. 出力
            StreamWriter sw = new StreamWriter(sfd.FileName);
            // The header line records the serial read above and today's date as yyyyMMdd.
            sw.WriteLine("CalibrationInfo=SN:" + ilsSN + ",Date:" + DateTime.Now.ToString("yyyyMMdd") + ",Operator:Created By VALMERIX Processing");

            // Each written value is the file's offset plus the form's adjustment, so a stored R of
            // 1.5 with roll 0.25 writes 1.75. ToString uses the current culture, so the decimal
            // separator follows the system settings.
            sw.WriteLine("ImuToScannerMountOffset_R=" + (ImuToScannerMountOffset_R + newRoll).ToString());
            sw.WriteLine("ImuToScannerMountOffset_P=" + (ImuToScannerMountOffset_P + newPitch).ToString());
            sw.WriteLine("ImuToScannerMountOffset_H=" + (ImuToScannerMountOffset_H + newHeading).ToString());

            sw.Close();
            MessageBox.Show(languageManager.getStr("InitialCalibrationFilewasgenerated_en") + sfd.FileName, languageManager.getStr("CompletedShort_en"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        #endregion

        //==================================
        // ジオイド「Q2以上」
        #region comboBox_quality_output_SelectedIndexChanged(object sender, EventArgs e)
        private void comboBox_quality_output_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enabled is set first, and only the fallback branch turns it off, so a recognized
            // item both enables the filter and sets its level. For example, 'Q3以上' gives level 3.
            setting.filterGnssQualityEnabled = true;
            // Any item that does not match disables the quality filter and sets its level to 0.
            if ((string)comboBox_quality_output.SelectedItem == "Q1以上")
            {
                setting.filterGnssQuality = 1;
            }
            else if ((string)comboBox_quality_output.SelectedItem == "Q2以上")
            {
                setting.filterGnssQuality = 2;
            }
            else if ((string)comboBox_quality_output.SelectedItem == "Q3以上")
            {
                setting.filterGnssQuality = 3;
            }
            else if ((string)comboBox_quality_output.SelectedItem == "Q4以上")
            {
                setting.filterGnssQuality = 4;
            }
            else if ((string)comboBox_quality_output.SelectedItem == "Q5以上")
            {
                setting.filterGnssQuality = 5;
            }
            else
            {
                setting.filterGnssQuality = 0;
                setting.filterGnssQualityEnabled = false;
            }
            // The setting is saved on every selection change, including the disabling fallback.
            setting.saveSetting();
        }
        #endregion

        //==================================
        // ヘッダー読み込み解析メソッド
        #region Big2Int(Byte[] d, ref UInt32 i)
        private uint Big2Int(byte[] d, ref int i)
        {
            // Reads four bytes starting at i with d[p] as the least significant byte, then leaves
            // i past them so repeated calls walk through a header. Bytes 01 00 00 00 give 1, and
            // 00 01 00 00 give 256. If fewer than four bytes remain, it throws
            // IndexOutOfRangeException.
            int p = i;
            i += 4;
            return (((uint)d[p + 3] << 8 | d[p + 2]) << 8 | d[p + 1]) << 8 | d[p];
        }
        #endregion
        //==================================
        // 点群ファイル選択ボタン
        #region 点群ファイル選択BToolStripMenuItem_Click(object sender, EventArgs e)
        private void 解析出力PToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion
        /// <summary>
        /// Hover swap: BackgroundImage holds the highlighted picture and InitialImage the normal
        /// one, so each icon wired to these two handlers uses those properties as storage for its
        /// two states.
        /// </summary>
        private void icon_mouse_enter(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.Image = pb.BackgroundImage;
        }
        private void icon_mouse_leave(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.Image = pb.InitialImage;
        }


        private void panel16_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel14_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label148_Click(object sender, EventArgs e)
        {

        }

        private void label150_Click(object sender, EventArgs e)
        {

        }

        private void label151_Click(object sender, EventArgs e)
        {

        }

        private void label152_Click(object sender, EventArgs e)
        {

        }

        private void label153_Click(object sender, EventArgs e)
        {

        }

        private void label154_Click(object sender, EventArgs e)
        {

        }

        private void label113_Click(object sender, EventArgs e)
        {

        }

        private void label89_Click(object sender, EventArgs e)
        {

        }

        private void label76_Click(object sender, EventArgs e)
        {

        }

        private void label111_Click(object sender, EventArgs e)
        {

        }

        private void label87_Click(object sender, EventArgs e)
        {

        }

        private void label110_Click(object sender, EventArgs e)
        {

        }

        private void label78_Click(object sender, EventArgs e)
        {

        }

        private void label86_Click(object sender, EventArgs e)
        {

        }

        private void label109_Click(object sender, EventArgs e)
        {

        }

        private void label79_Click(object sender, EventArgs e)
        {

        }

        private void label85_Click(object sender, EventArgs e)
        {

        }

        private void label108_Click(object sender, EventArgs e)
        {

        }

        private void label80_Click(object sender, EventArgs e)
        {

        }

        private void label84_Click(object sender, EventArgs e)
        {

        }

        private void label107_Click(object sender, EventArgs e)
        {

        }

        private void label83_Click(object sender, EventArgs e)
        {

        }

        private void label81_Click(object sender, EventArgs e)
        {

        }

        private void label82_Click(object sender, EventArgs e)
        {

        }

        private void label20_Click(object sender, EventArgs e)
        {

        }

        private void label19_Click(object sender, EventArgs e)
        {

        }

        private void label18_Click(object sender, EventArgs e)
        {

        }

        private void label21_Click(object sender, EventArgs e)
        {

        }

        private void label17_Click(object sender, EventArgs e)
        {

        }

        private void label53_Click(object sender, EventArgs e)
        {

        }

        private void timewarn_2_Click(object sender, EventArgs e)
        {

        }

        private void timewarn_3_Click(object sender, EventArgs e)
        {

        }

        private void panel25_Paint(object sender, PaintEventArgs e)
        {

        }

        private void timealert_1_Click(object sender, EventArgs e)
        {

        }

        private void timealert_2_Click(object sender, EventArgs e)
        {

        }

        private void timealert_3_Click(object sender, EventArgs e)
        {

        }

        private void timealert_4_Click(object sender, EventArgs e)
        {

        }

        private void timealert_5_Click(object sender, EventArgs e)
        {

        }

        private void panel29_Paint(object sender, PaintEventArgs e)
        {

        }

        private void timealert_6_Click(object sender, EventArgs e)
        {

        }

        private void timealert_7_Click(object sender, EventArgs e)
        {

        }

        private void timealert_8_Click(object sender, EventArgs e)
        {

        }

        private void timealert_9_Click(object sender, EventArgs e)
        {

        }

        private void timealert_10_Click(object sender, EventArgs e)
        {

        }

        private void timealert_11_Click(object sender, EventArgs e)
        {

        }

        private void timealert_12_Click(object sender, EventArgs e)
        {

        }

        private void timealert_13_Click(object sender, EventArgs e)
        {

        }

        private void timealert_14_Click(object sender, EventArgs e)
        {

        }

        private void timealert_15_Click(object sender, EventArgs e)
        {

        }

        private void timealert_16_Click(object sender, EventArgs e)
        {

        }

        private void timealert_17_Click(object sender, EventArgs e)
        {

        }

        private void timealert_18_Click(object sender, EventArgs e)
        {

        }

        private void timealert_19_Click(object sender, EventArgs e)
        {

        }

        private void timealert_20_Click(object sender, EventArgs e)
        {

        }

        private void timealert_21_Click(object sender, EventArgs e)
        {

        }

        private void panel39_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Hover colors for labels used as buttons. The leave handler restores the normal
        /// background, so a label wired only to the enter handler keeps the highlight.
        /// </summary>
        private void label_button_mouse_enter(object sender, EventArgs e)
        {
            Label l = (Label)sender;
            l.BackColor = Color.FromArgb(48, 152, 171);
        }

        private void label_button_mouse_leave(object sender, EventArgs e)
        {
            Label l = (Label)sender;

            l.BackColor = Color.FromArgb(40, 40, 40);

        }

        #region TimespanAndOperation(List<DateTime[]> timespans)
        /// <summary>
        /// Merges overlapping or touching time ranges into separate ranges. Each input array holds
        /// its start at [0] and its end at [1]. Starts and ends become one event list sorted by
        /// time, with starts before ends at equal times, so [1,3] and [3,5] merge into [1,5]. An
        /// empty input returns an empty list.
        /// </summary>
        private List<DateTime[]> TimespanAndOperation(List<DateTime[]> timespans)
        {
            //範囲リストを開始と終了に分解して結合して時間順ソートして連続するものを前から組み合わせて1範囲に
            var csl = timespans.SelectMany(x => new[] {
      new { Timestamp = x[0], IsStart = true },
      new { Timestamp = x[1], IsStart = false }
    }).OrderBy(x => x.Timestamp).ThenBy(x => !x.IsStart).ToList();
            var resList = new List<DateTime[]>();
            DateTime? start = null;
            DateTime? end = null;
            var i = 0;
            var count = csl.Count;

            // Each outer pass opens a merged range at the next event, which is a start when every
            // range ends at or after it begins. It counts depth until every range opened inside
            // has closed. Example: [1,4],[2,3],[6,7] gives 1s,2s,3e,4e,6s,7e; depth goes 1,2,1,0,
            // so the result is [1,4] and then [6,7].
            while (i < count)
            {
                var depth = 1;
                start = csl[i].Timestamp;
                i++;
                while (i < count && depth > 0)
                {
                    if (csl[i].IsStart)
                        depth++;
                    if (!csl[i].IsStart)
                    {
                        depth--;
                        // The last end seen before depth returns to zero becomes the merged
                        // range's end, because inner ranges close first.
                        end = csl[i].Timestamp;
                    }
                    i++;
                }
                resList.Add(new[] { start.GetValueOrDefault(), end.GetValueOrDefault() });
            }
            return resList;
        }
        #endregion
        /// <summary>
        /// Diagnostic dump: for each scanner file listed in the text box, one per line and relative
        /// to the IMU file's folder, it writes a tab-separated file with '.txt' appended to the
        /// name. That file has one entry per occurrence of a fixed four-byte marker.
        /// </summary>
        private void tESTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string[] fileNames = textBox_scannerDataFile.Text.Split('\n');
            // Replaces setting.scanFilePathes with a new empty list, and nothing in this method
            // adds to it.
            this.setting.scanFilePathes = new List<string>();
            foreach (string file in fileNames)
            {
                // Each entry has carriage returns and surrounding spaces removed, so text box
                // content separated by CRLF splits cleanly on '\n'.
                string inFileName = Path.GetDirectoryName(textBox_imuDataFile.Text) + "\\" + file.Replace("\r", "").Trim();
                // FileMode.Open throws if a listed file does not exist. The using blocks close the
                // reader, the stream and the output file even when that happens partway through
                // the list.
                using (FileStream fs = new FileStream(inFileName, FileMode.Open))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {

                        using (StreamWriter sw = new StreamWriter(inFileName + ".txt"))
                        {
                            byte b1 = 0;
                            byte b2 = 0;
                            byte b3 = 0;
                            byte b4 = 0;

                            // b1 to b4 form a sliding window over the last four bytes read. The
                            // loop ends only when ReadByte reaches the end of the stream.
                            while (true)
                            {
                                b1 = b2;
                                b2 = b3;
                                b3 = b4;

                                try
                                {
                                    b4 = br.ReadByte();
                                }
                                catch (EndOfStreamException)
                                {
                                    break;
                                }

                                // When the window matches the marker, the record fields that
                                // follow are read four bytes at a time, with the first byte stored
                                // in bb[3]. On a little-endian host BitConverter then reads them
                                // as big-endian, so bytes 00 00 01 00 give 256.
                                if (b1 == 0x47 && b2 == 0x53 && b3 == 0x43 && b4 == 0x4E)
                                {
                                    sw.Write((fs.Position - 3) + "\t");
                                    byte[] bb = new byte[4];

                                    bb[3] = br.ReadByte();
                                    bb[2] = br.ReadByte();
                                    bb[1] = br.ReadByte();
                                    bb[0] = br.ReadByte();
                                    uint itime = BitConverter.ToUInt32(bb, 0);
                                    sw.Write(itime + "\t");

                                    bb[3] = br.ReadByte();
                                    bb[2] = br.ReadByte();
                                    bb[1] = br.ReadByte();
                                    bb[0] = br.ReadByte();
                                    uint numOfPlsData = BitConverter.ToUInt32(bb, 0);
                                    // When this count is zero, its value is written and the
                                    // remaining two counts are not read for this marker.
                                    if (numOfPlsData == 0)
                                    {
                                        sw.Write(numOfPlsData + "\t");
                                        continue;
                                    }

                                    sw.Write(numOfPlsData + "\t");
                                    bb[3] = br.ReadByte();
                                    bb[2] = br.ReadByte();
                                    bb[1] = br.ReadByte();
                                    bb[0] = br.ReadByte();
                                    uint numOfPtsData = BitConverter.ToUInt32(bb, 0);
                                    sw.Write(numOfPtsData + "\t");

                                    bb[3] = br.ReadByte();
                                    bb[2] = br.ReadByte();
                                    bb[1] = br.ReadByte();
                                    bb[0] = br.ReadByte();
                                    uint numOfImuData = BitConverter.ToUInt32(bb, 0);
                                    // The line is ended only after all three counts, and the
                                    // window scan then resumes from the byte after the last field.
                                    sw.Write(numOfImuData + "\t");
                                    sw.WriteLine("");
                                    continue;
                                }
                            }

                        }
                    }
                }
            }
        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the chosen text output format exactly as shown in the list and saves the setting
        /// at once. The dbr handler below does the same for its own field.
        /// </summary>
        private void comboBox_txtFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            setting.textOutputFormat = comboBox_txtFormat.SelectedItem.ToString();
            setting.saveSetting();
        }

        private void comboBox_dbrFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            setting.dbrOutputFormat = comboBox_dbrFormat.SelectedItem.ToString();
            setting.saveSetting();
        }

        #region 写真処理
        /// <summary>
        /// /写真処理用PP時刻付きデータ
        /// </summary>
        public class ppData4Photo
        {
            /// <summary>
            /// Time of the row. Parsed PP rows hold the file's date and time, while interpolated
            /// rows built in doPhotoProcess hold the photo's mark time instead. The 1970 value
            /// marks an excluded or unset row.
            /// </summary>
            public DateTime unixT;
            public double lat;
            public double lon;
            public double alt;
            public double roll;
            public double pitch;
            public double heading;
            /// <summary>
            /// Projected position filled in by doPhotoProcess. z is altitude minus the fixed geoid
            /// value when that option is on, and each coordinate is then shifted by the imuCalc
            /// result.
            /// </summary>
            public double x;
            public double y;
            public double z;
            public double relVelX;
            public double relVelY;
            public double relVelZ;
            /// <summary>
            /// The covariance terms and the RTCM fields are not filled in by analize, and they stay
            /// at 0 in the rows used here.
            /// </summary>
            public double tXX;
            public double tXY;
            public double tXZ;
            public double tYY;
            public double tYZ;
            public double tZZ;
            public double RTCMlat;
            public double RTCMlon;
            public double RTCMalt;
            /// <summary>
            /// Camera direction vectors. They start as zero vectors and are rotated in place by
            /// doPhotoProcess.
            /// </summary>
            public Vector3D lensDir;
            public Vector3D topDir;
            public string imageName;
            /// <summary>
            /// Gives an all-zero row at the 1970 time. doPhotoProcess uses it both for
            /// interpolation results and as the placeholder for excluded photos.
            /// </summary>
            public ppData4Photo()
            {
                unixT = new DateTime(1970, 1, 1, 0, 0, 0);
                lat = 0;
                lon = 0;
                alt = 0;
                roll = 0;
                pitch = 0;
                heading = 0;
                x = 0;
                y = 0;
                z = 0;
                relVelX = 0;
                relVelY = 0;
                relVelZ = 0;
                tXX = 0;
                tXY = 0;
                tXZ = 0;
                tYY = 0;
                tYZ = 0;
                tZZ = 0;
                RTCMlat = 0;
                RTCMlon = 0;
                RTCMalt = 0;
                lensDir = new System.Windows.Media.Media3D.Vector3D();
                topDir = new System.Windows.Media.Media3D.Vector3D();

            }
            /// <summary>
            /// Builds a row from one comma-separated PP data line. Numeric fields that analize does
            /// not set keep the C# default of 0, and unixT stays DateTime.MinValue if the line has
            /// fewer than two tokens.
            /// </summary>
            public ppData4Photo(string buf)
            {


                this.analize(buf);
            }

            /// <summary>
            /// Walks the comma-separated PP row as fixed groups of field counts: date and time give
            /// unixT, the first double group lat, lon and alt, the second roll, pitch and heading.
            /// </summary>
            public void analize(string buf)
            {
                //　・時刻付きデータ：　年月日,時刻（マイクロ秒）,緯度緯度標高（拡張1）,ロール・ピッチ・ヘディング（拡張2）,座標系（E/N/H）,緯度緯度標高（拡張3）,ECEF（拡張4）,速度（ENH）（拡張5）,速度（XYZ）（拡張6）
                //　・共分散行列：　年月日,時刻（マイクロ秒）,tXX,tXY,tXZ,tYY,tYZ,tZZ
                //　・DGPS,RTK-GPS:　年月日,時刻（マイクロ秒）,最終有効解l,最終有効解β,最終有効解h,基地局観測時刻,距離加重半径,有効基線数,モニタ,未使用,有効解非更新回数,補足衛星数（L1）,補足衛星数（L2）,未使用.. (以下、衛星情報（PRN,状態,方角,仰角）が"補足衛星数"の値の数分だけ繰り返す)
                int[] intbuffarray = new[] {2};
                // Each array lists token counts per group. intbuffarray has one group of 2 (date
                // and time), digitbuffarray has two groups of 3 (position and attitude), and
                // uintbuffarray has one group of 2 that is skipped. i indexes the group and j the
                // token within it.
                int[] digitbuffarray = new[] {3, 3};
                int[] uintbuffarray = new[] {2};

                int i = 0, j = 0;
                string[] buff_split = buf.Split(',');//字句解析
                foreach (string token in buff_split)
                {

                    // Each branch tests i against the running total of group counts, so the groups
                    // are consumed strictly in array order.
                    if (i < intbuffarray.Length)
                    {
                        // Date and time are parsed together when the second token arrives. Token 0
                        // and the current token are joined with a space and read with the
                        // invariant culture.
                        if (j == 1)
                        {
                            this.unixT = DateTime.Parse(buff_split[0] + " " + token, CultureInfo.InvariantCulture);
                        }
                        j++;
                        if (j >= intbuffarray[i])
                        {
                            i++;
                            j = 0;
                        }
                        continue;
                    }
                    if (i < intbuffarray.Length + digitbuffarray.Length)
                    {
                        // Group 0 fills lat, lon and alt, and group 1 fills roll, pitch and
                        // heading. Each value is parsed with the invariant culture, so a '.'
                        // decimal point is expected whatever the system settings are. A token that
                        // is not a number throws FormatException.
                        if (j < digitbuffarray[i - intbuffarray.Length])
                        {
                            switch (i - intbuffarray.Length)
                            {
                                case 0:
                                    switch (j)
                                    {
                                        case 0:
                                            this.lat = double.Parse(token, CultureInfo.InvariantCulture);
                                            break;
                                        case 1:
                                            this.lon = double.Parse(token, CultureInfo.InvariantCulture);
                                            break;
                                        case 2:
                                            this.alt = double.Parse(token, CultureInfo.InvariantCulture);
                                            break;
                                    }
                                    break;
                                case 1:
                                    switch (j)
                                    {
                                        case 0:
                                            this.roll = double.Parse(token, CultureInfo.InvariantCulture);
                                            break;
                                        case 1:
                                            this.pitch = double.Parse(token, CultureInfo.InvariantCulture);
                                            break;
                                        case 2:
                                            this.heading = double.Parse(token, CultureInfo.InvariantCulture);
                                            break;
                                    }
                                    break;
                            }
                        }
                        j++;
                        if (j >= digitbuffarray[i - intbuffarray.Length])
                        {
                            i++;
                            j = 0;
                        }
                        continue;
                    }
                    // The two tokens after the attitude are counted and dropped.
                    if (i < intbuffarray.Length + digitbuffarray.Length + uintbuffarray.Length)
                    {
                        j++;
                        if (j >= uintbuffarray[i - intbuffarray.Length - digitbuffarray.Length])
                        {
                            i++;
                            j = 0;
                        }
                        continue;
                    }
                    // The next four groups are skipped too. j jumps from 0 to 2 on a group's first
                    // token, so each group consumes six tokens and the four groups consume 24 in
                    // total.
                    if (i < intbuffarray.Length + digitbuffarray.Length + uintbuffarray.Length + 4)
                    {
                        if (j == 0)
                        {
                            j++;
                        }
                        j++;
                        if (j >= 7)
                        {
                            i++;
                            j = 0;
                        }
                        continue;
                    }
                    // Every token after those groups only advances i, so any trailing fields are
                    // ignored.
                    i++;
                    j = 0;

                }

            }
        }
        #endregion
        #region 写真解析ツール

        private void photoProcessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            doPhotoProcess();
        }
        /// <summary>
        /// Geotags photos. It lists photos in a chosen folder, takes each photo's time from its
        /// file name, pairs it with the nearest mark time, interpolates position and attitude from
        /// the PP file at that mark, projects and rotates the result, and writes one CSV row per
        /// photo. fileNames, times, photoMarkTimes and LerPPdata stay index-aligned, each gaining
        /// one entry per photo.
        /// </summary>
        private void doPhotoProcess()
        {

            List<string> fileNames = new List<string>();
            List<DateTime> times = new List<DateTime>();
            List<DateTime> photoMarkTimes = new List<DateTime>();
            //フォルダ選択
            //写真の取得
            FolderBrowserDialog outputFolderFd = new FolderBrowserDialog();
            outputFolderFd.Description = "写真のあるフォルダを指定してください。";
            outputFolderFd.SelectedPath = Path.GetDirectoryName(textBox_imuDataFile.Text);
            outputFolderFd.ShowNewFolderButton = false;
            if (outputFolderFd.ShowDialog(this) != DialogResult.OK) { return; }

            DirectoryInfo di = new DirectoryInfo(outputFolderFd.SelectedPath);
            // Only .jpg and then .bmp files in the top folder are kept, and only when their names
            // are eight digits, an underscore and six digits, optionally followed by an underscore
            // and three digits. All jpg files come first in the list.
            foreach (FileInfo file in di.GetFiles("*.jpg", SearchOption.TopDirectoryOnly))
            {//これらの形式の名前の画像のみ読み込む
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(file.FullName);
                if (Regex.IsMatch(fileNameWithoutExtension, @"^\d\d\d\d\d\d\d\d_\d\d\d\d\d\d_\d\d\d$") ||
                        Regex.IsMatch(fileNameWithoutExtension, @"^\d\d\d\d\d\d\d\d_\d\d\d\d\d\d$"))
                {
                    fileNames.Add(file.FullName);
                }
            }
            foreach (FileInfo file in di.GetFiles("*.bmp", SearchOption.TopDirectoryOnly))
            {//これらの形式の名前の画像のみ読み込む
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(file.FullName);
                if (Regex.IsMatch(fileNameWithoutExtension, @"^\d\d\d\d\d\d\d\d_\d\d\d\d\d\d_\d\d\d$") ||
                        Regex.IsMatch(fileNameWithoutExtension, @"^\d\d\d\d\d\d\d\d_\d\d\d\d\d\d$"))
                {
                    fileNames.Add(file.FullName);
                }
            }
            //ファイル名に時刻付与
            for (int i = 0; i < fileNames.Count; i++)
            {
                // The longer pattern is tested first, because the shorter unanchored one would
                // also match it; a name with a _250 suffix gets 250 ms. ParseExact with a null
                // provider uses the current culture, and digits that do not form a valid date and
                // time throw FormatException.
                string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileNames[i]);
                if (Regex.IsMatch(fileNameWithoutExtension, @"\d\d\d\d\d\d\d\d_\d\d\d\d\d\d_\d\d\d"))
                {
                    times.Add(DateTime.ParseExact(fileNameWithoutExtension, "yyyyMMdd_HHmmss_fff", null));
                }
                else if (Regex.IsMatch(fileNameWithoutExtension, @"\d\d\d\d\d\d\d\d_\d\d\d\d\d\d"))
                {
                    times.Add(DateTime.ParseExact(fileNameWithoutExtension, "yyyyMMdd_HHmmss", null));
                }
                else
                {
                    times.Add(new DateTime(1970, 1, 1, 0, 0, 0));
                }

            }

            // utcOffset is returned along with the marks. It is used later to shift each mark onto
            // the PP file's time base.
            List<DateTime> markTimes = getMarkTimes(textBox_imuDataFile.Text, out double utcOffset);
            //距離が1秒未満の時刻は削除
            for (int i = markTimes.Count - 1; i > 0; i--)
            {
                // Walking backward and comparing each mark with the entry before it drops every
                // mark less than 1 s after its predecessor. Marks at 10.0, 10.4 and 11.5 s keep
                // 10.0 and 11.5, and the first mark is never removed.
                if ((markTimes[i] - markTimes[i - 1]).TotalSeconds < 1)
                {
                    markTimes.RemoveAt(i);
                }
            }

            //撮影時刻に最も近い基準点時刻の登録
            Dictionary<DateTime, List<DateTime>> listdic = new Dictionary<DateTime, List<DateTime>>();//基準点時刻に対応する写真時刻のリスト

            // Each photo is compared with every remaining mark, so the cost grows with photos
            // times marks.
            for (int i = 0; i < times.Count; i++)
            {
                // Each photo is assigned the nearest mark within 8000 ms. If no mark is that
                // close, nodeT stays at the 1970 sentinel, which leaves the photo out below.
                double diff = 8000;//ms
                DateTime nodeT = new DateTime(1970, 1, 1, 0, 0, 0);
                for (int j = 0; j < markTimes.Count; j++)
                {
                    double newdiff = Math.Abs((markTimes[j] - times[i]).TotalMilliseconds);
                    if (newdiff < diff)
                    {
                        diff = newdiff;
                        nodeT = markTimes[j];
                    }
                }
                photoMarkTimes.Add(nodeT);
                // Photos are grouped by their chosen mark, and photos with no mark in range share
                // the 1970 key.
                if (listdic.Keys.Contains(nodeT))
                {
                    List<DateTime> templist = listdic[nodeT];
                    templist.Add(times[i]);
                    listdic[nodeT] = templist;
                }
                else
                {
                    List<DateTime> newList = new List<DateTime>();
                    newList.Add(times[i]);
                    listdic.Add(nodeT, newList);
                }
            }
            DateTime outdateTime = new DateTime(1970, 1, 1, 0, 0, 0);
            foreach (DateTime d in listdic.Keys)
            {
                List<DateTime> hundU = listdic[d];
                // When several photos share a mark, only the one closest to it keeps the mark. The
                // others get the 1970 sentinel in photoMarkTimes, found by matching their times,
                // so they are written with zero values. The first photo wins a tie, because the
                // comparison is strict.
                if (hundU.Count > 1)//複数の同時刻写真在時は一番時間差が小さい写真のみ処理
                {
                    double minDiff = 9999;
                    int index = 0;
                    for (int i = 0; i < hundU.Count; i++)
                    {
                        double d2 = Math.Abs((hundU[i] - d).TotalMilliseconds);
                        if (minDiff > d2)
                        {
                            index = i;
                            minDiff = d2;
                        }
                    }
                    for (int i = 0; i < hundU.Count; i++)
                    {
                        //おかしな写真データはフラグをたてる
                        if (i != index)
                        {
                            for (int j = 0; j < times.Count; j++)
                            {
                                if (times[j] == hundU[i])
                                {
                                    photoMarkTimes[j] = outdateTime;
                                }
                            }
                        }
                    }


                }
            }

            //PPデータの取得
            List<ppData4Photo> photobyPpData = new List<ppData4Photo>();
            // Reads the PP file as Shift_JIS. It skips to the first line starting with 'Data:',
            // then to the first line starting with '20', and parses every line after that into a
            // row.
            using (StreamReader sr = new StreamReader(textBox_imuDataPPFile.Text, Encoding.GetEncoding("Shift_JIS")))
            {
                string line = "";
                while (!line.StartsWith("Data:"))
                {
                    line = sr.ReadLine();
                }
                while (!line.StartsWith("20"))
                {
                    line = sr.ReadLine();
                }
                while (!sr.EndOfStream)
                {
                    photobyPpData.Add(new ppData4Photo(sr.ReadLine()));
                }
            }
            // 撮影時刻の時刻配列内での存在数を確認
            List<ppData4Photo> LerPPdata = new List<ppData4Photo>();

            // One LerPPdata entry is added per photo, in photoMarkTimes order. Photos flagged with
            // the sentinel skip the search entirely.
            for (int imageIndex = 0; imageIndex < photoMarkTimes.Count; imageIndex++)
            {
                if (photoMarkTimes[imageIndex] != outdateTime)
                {
                    // Finds the PP pair that brackets the mark time, with the lower bound
                    // inclusive, and interpolates linearly. For example, marks at t0+250 ms
                    // between records 1000 ms apart give factor 0.25. The PP is on GPS time, so the
                    // mark is looked up at its GPS time. A mark outside the PP range gets the
                    // all-zero row of an excluded photo below.
                    DateTime markGpsTime = photoMarkTimes[imageIndex].AddSeconds(-utcOffset);
                    for (int pppd_index = 1; pppd_index < photobyPpData.Count; pppd_index++)
                    {
                        if (photobyPpData[pppd_index - 1].unixT <= markGpsTime && markGpsTime < photobyPpData[pppd_index].unixT)
                        {
                            ppData4Photo pppd = new ppData4Photo();//内挿する
                            double factor = (markGpsTime - photobyPpData[pppd_index - 1].unixT).TotalMilliseconds / (photobyPpData[pppd_index].unixT - photobyPpData[pppd_index - 1].unixT).TotalMilliseconds;
                            // The row keeps the mark's own time, not the GPS time used for the
                            // lookup. Only position and attitude are interpolated.
                            pppd.unixT = photoMarkTimes[imageIndex];
                            pppd.lat = photobyPpData[pppd_index - 1].lat + (photobyPpData[pppd_index].lat - photobyPpData[pppd_index - 1].lat) * factor;
                            pppd.lon = photobyPpData[pppd_index - 1].lon + (photobyPpData[pppd_index].lon - photobyPpData[pppd_index - 1].lon) * factor;
                            pppd.alt = photobyPpData[pppd_index - 1].alt + (photobyPpData[pppd_index].alt - photobyPpData[pppd_index - 1].alt) * factor;

                            pppd.roll = photobyPpData[pppd_index - 1].roll + (photobyPpData[pppd_index].roll - photobyPpData[pppd_index - 1].roll) * factor;
                            pppd.pitch = photobyPpData[pppd_index - 1].pitch + (photobyPpData[pppd_index].pitch - photobyPpData[pppd_index - 1].pitch) * factor;
                            pppd.heading = photobyPpData[pppd_index - 1].heading + (photobyPpData[pppd_index].heading - photobyPpData[pppd_index - 1].heading) * factor;
                            LerPPdata.Add(pppd);
                            break;
                        }
                    }
                }
                // If no row was added for this photo, a sentinel row is added so that LerPPdata
                // stays aligned with fileNames. Later steps recognise it by its 1970 time.
                if (LerPPdata.Count == imageIndex)
                {
                    ppData4Photo pppd = new ppData4Photo();
                    pppd.unixT = outdateTime;
                    pppd.lat = 0;
                    pppd.lon = 0;
                    pppd.alt = 0;
                    pppd.roll = 0;
                    pppd.pitch = 0;
                    pppd.heading = 0;
                    LerPPdata.Add(pppd);


                }
            }
            //撮影位置の取得
            ProjectionInfo from = ProjectionInfo.FromEpsgCode(4326);
            // Lon and lat pairs are projected from EPSG 4326 into the code held in selectedEpsg.
            ProjectionInfo to = ProjectionInfo.FromEpsgCode(selectedEpsg);

            // ReprojectPoints works on interleaved x,y values (lon at even indexes, lat at odd)
            // plus a separate z array, and overwrites them in place. z is zero because altitude is
            // handled separately. Sentinel rows are projected too, but their results are ignored
            // below.
            double[] xyFrom = new double[LerPPdata.Count * 2];
            double[] zFrom = new double[LerPPdata.Count];
            // With the fixed geoid option, the value in its text box is subtracted from every
            // altitude. double.Parse throws if the box does not hold a number in the current
            // culture.
            double calibZ = radioButton_output_fixed_geoid.Checked ? double.Parse(textBox_fixed_geoid.Text) : 0.0d;
            for (int i = 0; i < LerPPdata.Count; i++)
            {
                xyFrom[2 * i] = LerPPdata[i].lon;
                xyFrom[2 * i + 1] = LerPPdata[i].lat;
                zFrom[i] = 0.0D;
            }

            Reproject.ReprojectPoints(xyFrom, zFrom, from, to, 0, LerPPdata.Count);
            // start is the zero vector passed to imuCalc, and its result is added to the projected
            // position.
            Vector3D start = new Vector3D(0.0D, 0.0D, 0.0D);

            for (int i = 0; i < LerPPdata.Count; i++)
            {

                // Sentinel rows are left untouched, so excluded photos are written with zero
                // position and zero direction vectors.
                if (LerPPdata[i].unixT != outdateTime)
                {
                    LerPPdata[i].x = xyFrom[2 * i];
                    LerPPdata[i].y = xyFrom[2 * i + 1];
                    LerPPdata[i].z = LerPPdata[i].alt - calibZ;

                    quaternionCalc.xyz calced = new quaternionCalc.xyz();
                    // Every imuCalc call here uses the same angles: roll and pitch with their
                    // mount offsets added, and heading with its offset added and then negated,
                    // each multiplied by degree2radFactor.
                    calced = imuCalc(start.X, start.Y, start.Z,
                        (LerPPdata[i].roll + ImuToScannerMountOffset_R) * degree2radFactor,
                        (LerPPdata[i].pitch + ImuToScannerMountOffset_P) * degree2radFactor,
                        -1.0D * (LerPPdata[i].heading + ImuToScannerMountOffset_H) * degree2radFactor
                        );
                    LerPPdata[i].x += calced.x;
                    LerPPdata[i].y += calced.y;
                    LerPPdata[i].z += calced.z;
                    // lensDir and topDir are fields of the row, so assigning X, Y and Z updates
                    // the stored vectors directly. Going into imuCalc they still hold the zero
                    // vectors set when the row was created.
                    calced = imuCalc(LerPPdata[i].lensDir.X, LerPPdata[i].lensDir.Y, LerPPdata[i].lensDir.Z,
                       (LerPPdata[i].roll + ImuToScannerMountOffset_R) * degree2radFactor,
                       (LerPPdata[i].pitch + ImuToScannerMountOffset_P) * degree2radFactor,
                       -1.0D * (LerPPdata[i].heading + ImuToScannerMountOffset_H) * degree2radFactor
                       );
                    LerPPdata[i].lensDir.X = calced.x;
                    LerPPdata[i].lensDir.Y = calced.y;
                    LerPPdata[i].lensDir.Z = calced.z;
                    calced = imuCalc(LerPPdata[i].topDir.X, LerPPdata[i].topDir.Y, LerPPdata[i].topDir.Z,
                       (LerPPdata[i].roll + ImuToScannerMountOffset_R) * degree2radFactor,
                       (LerPPdata[i].pitch + ImuToScannerMountOffset_P) * degree2radFactor,
                       -1.0D * (LerPPdata[i].heading + ImuToScannerMountOffset_H) * degree2radFactor
                       );
                    LerPPdata[i].topDir.X = calced.x;
                    LerPPdata[i].topDir.Y = calced.y;
                    LerPPdata[i].topDir.Z = calced.z;
                }
            }
            //DB上書き処理
            using (StreamWriter sw = new StreamWriter(outputFolderFd.SelectedPath + "\\photoDBR.txt", false, Encoding.GetEncoding("Shift_JIS")))
            {
                // Overwrites photoDBR.txt in the photo folder as Shift_JIS, with a header followed
                // by one row per photo. Numbers are written with the current culture's ToString.
                sw.WriteLine("File Name,X,Y,Z,Lens X,Lens Y,Lens Z,Top X,Top Y,Top Z");
                for (int i = 0; i < LerPPdata.Count; i++)
                {
                    // fileNames[i] matches LerPPdata[i] only because both lists were built in the
                    // same photo order, with a placeholder row for each excluded photo.
                    sw.WriteLine(Path.GetFileName(fileNames[i]) + "," + LerPPdata[i].x + "," + LerPPdata[i].y + "," + LerPPdata[i].z
                        + "," + LerPPdata[i].lensDir.X + "," + LerPPdata[i].lensDir.Y + "," + LerPPdata[i].lensDir.Z + "," + LerPPdata[i].topDir.X + "," + LerPPdata[i].topDir.Y + "," + LerPPdata[i].topDir.Z);
                }
            }
            MessageBox.Show("Completed", "Completed", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}
