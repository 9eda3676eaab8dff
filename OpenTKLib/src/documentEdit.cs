/*
 * Builds report attachments for a flight from attitude angles, a vertical offset, an EPSG code and
 * the paths of a workbook and a PP text file. It fills the workbook and adds two map images. Load
 * only validates the inputs. Shown runs getExcelData, which reads and thins the PP track into
 * jsonstr, converts the base position from the workbook into basejsonstr, writes the settings and
 * saves, then opens two MapScreen windows. setButton_Click must come after that, since it copies
 * their pictures into the workbook and closes them; the static ms and ms2 carry the windows
 * between these steps.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using weltaRix;
using BrariRex;

namespace OpenTKLib
{
    public class documentEdit : System.Windows.Forms.Form
    {

        private IlsLiderProcessingMainForm parent;

        /// <summary>
        /// Track as flat comma-separated lat,lon values, e.g. "35.1,139.2,35.2,139.3"; returned by
        /// getAreaPolylines and getRouteJson.
        /// </summary>
        public string jsonstr;
        /// <summary>
        /// Base position as "lat,lon", or empty when the workbook cells do not parse.
        /// </summary>
        public string basejsonstr;

        /// <summary>
        /// Only ever set to 0 here; label1_Click compares picker times against these.
        /// </summary>
        private long defaultMax;
        private long defaultMin;

        private double roll;
        private double pitch;
        private double heading;
        private int epsg;

        private double zoffset;

        private string excel;
        private string ppfile;

        private double baseLat;
        private double baseLon;

        private ExcelHandler eh;

        /// <summary>
        /// Static, so they outlive one form instance; documentEdit_Enter uses them only when they
        /// are not null.
        /// </summary>
        private static MapScreen ms;
        private static MapScreen ms2;

        private bool pictureIsReady;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label0;
        private MioMenuStrip mioMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 書込みToolStripMenuItem;
        private System.Windows.Forms.Label label1;

        [
        System.ComponentModel.Browsable(false)
        ]
        public object ObjectForScripting { get; set; }

        /// <summary>
        /// Only stores the arguments; the checks on them wait for Load and Shown.
        /// </summary>
        public documentEdit(double _roll, double _pitch, double _heading, double _zoffset, int _epsg, string _excel, string _ppfile)
        {
            InitializeComponent();
            defaultMax = 0;
            defaultMin = 0;

            roll = _roll;
            pitch = _pitch;
            heading = _heading;
            epsg = _epsg;
            zoffset = _zoffset;
            excel = _excel;
            ppfile = _ppfile;

        }

        /// <summary>
        /// Close does not leave the method, so several missing inputs give several messages in a
        /// row, and documentEdit_Shown repeats the same three tests before doing any work.
        /// </summary>
        private void documentEdit_Load(object sender, System.EventArgs e)
        {
            if (epsg == 0)
            {
                MessageBox.Show("座標系が指定されていません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            if (!System.IO.File.Exists(excel))
            {
                MessageBox.Show("Excelファイルがありません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
            if (!System.IO.File.Exists(ppfile))
            {
                MessageBox.Show("PPファイルがありません", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        public string getAreaPolylines()
        {
            return jsonstr;
        }


        private void timeDivMouseOver(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Projects both points with forwardMercator, takes the straight-line distance, and
        /// multiplies by cos(lat1) to undo the Mercator stretch at that latitude; e.g. at lat1 =
        /// 60, cos is 0.5, so 2 m of projected distance counts as 1 m.
        /// </summary>
        private double calcDistance(double lat1, double lon1, double lat2, double lon2)
        {
            double[] m1 = forwardMercator(lat1, lon1);
            double[] m2 = forwardMercator(lat2, lon2);

            double i = Math.Cos(lat1 * Math.PI / 180);
            return Math.Abs(Math.Sqrt(Math.Pow(m2[0] - m1[0], 2) + Math.Pow(m2[1] - m1[1], 2)) * i);
        }

        /// <summary>
        /// Spherical Web Mercator in metres, with 20037508.34 at longitude 180; e.g. lat 0 gives my
        /// = log(tan 45°) = 0, and lon 90 gives mx = 10018754.17.
        /// </summary>
        private double[] forwardMercator(double lat, double lon)
        {
            double mx = lon * 20037508.34 / 180;
            double my = Math.Log(Math.Tan((90 + lat) * Math.PI / 360)) / (Math.PI / 180);
            my = my * 20037508.34 / 180;
            return new double[] { mx, my };
        }

        private void TimeDivSet(object sender, EventArgs e)
        {

        }

        private void timeDivMouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// For j from 1 to 30, copies this form's From and To pickers onto the parent's pickers of
        /// the same names, but only where the parent's own From is before its To.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            for (int j = 1; j <= 30; j++)
            {
                DateTimePicker from = (DateTimePicker)this.parent.GetControlByName("CalibDateFrom_" + j);
                DateTimePicker to = (DateTimePicker)this.parent.GetControlByName("CalibDateTo_" + j);

                if (from.Value < to.Value)
                {
                    ((DateTimePicker)this.parent.GetControlByName("CalibDateFrom_" + j)).Value = ((DateTimePicker)GetControlByName("CalibDateFrom_" + j)).Value;
                    ((DateTimePicker)this.parent.GetControlByName("CalibDateTo_" + j)).Value = ((DateTimePicker)GetControlByName("CalibDateTo_" + j)).Value;

                    //標準のタイムスタンプではないときは、チェックを入れる
                    long defaultMinCurrent = datetime2unixtime(((DateTimePicker)GetControlByName("CalibDateFrom_" + j)).Value);
                    // Both values are unix seconds; since defaultMin and defaultMax are 0, any
                    // pair other than 1970-01-01 00:00:00 ticks the parent's matching checkbox.
                    long defaultMaxCurrent = datetime2unixtime(((DateTimePicker)GetControlByName("CalibDateTo_" + j)).Value); ;
                    if (defaultMinCurrent != defaultMin || defaultMaxCurrent != defaultMax)
                    {
                        CheckBox cb = (CheckBox)this.parent.GetControlByName("checkBox_calib" + j);
                        cb.Checked = true;
                    }
                }
            }

            Close();
        }


        /// <summary>
        /// Searches child controls recursively and returns the first match, or null when no control
        /// has that name.
        /// </summary>
        private Control GetControlByName(string control_name)
        {
            Control[] ctrls = this.Controls.Find(control_name, true);
            if (ctrls.Length == 0)
            {
                return null;
            }
            else
            {
                return ctrls[0];
            }
        }

        /// <summary>
        /// A tick is 100 ns, so dividing by 10,000,000 gives whole seconds; the Kind of ts is
        /// ignored, and 1970-01-02 00:00 gives 86400.
        /// </summary>
        private long datetime2unixtime(DateTime ts)
        {
            long tmptick1 = ts.Ticks - new System.DateTime(1970, 1, 1, 0, 0, 0).Ticks;
            long tmptick2 = tmptick1 / 10000000;
            return tmptick2;
        }

        private void documentEdit_Shown(object sender, EventArgs e)
        {
            if (epsg == 0 || !File.Exists(excel) || !File.Exists(ppfile)) return;   // Mono は Load で閉じても Shown を呼ぶ
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Lets the wait cursor paint before getExcelData blocks the UI thread.
            System.Windows.Forms.Application.DoEvents();
            getExcelData();
        }

        public string getBaseJson()
        {
            return basejsonstr;
        }

        public string getRouteJson()
        {
            return jsonstr;
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {


        }

        private void webBrowser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        /// <summary>
        /// Runs on the UI thread from start to end; it writes and saves the workbook before any map
        /// exists, and leaves setButton visible for the next step.
        /// </summary>
        private void getExcelData()
        {
            System.Windows.Forms.Application.DoEvents();
            double maxCordinateLat = -90;
            double minCordinateLat = 90;
            double maxCordinateLon = -180;
            double minCordinateLon = 180;
            int intEpsg = 0;

            //PPと固定局位置
            using (StreamReader sr = new StreamReader(ppfile))
            {


                // The first 50 lines are skipped unread, whatever they contain.
                for (int i = 0; i < 50; i++)
                {
                    sr.ReadLine();
                }
                string currentCoordString;
                double currentCoordLat = 0;
                double currentCoordLon = 0;
                double beforeCoordLat = 0;
                double beforeCoordLon = 0;
                currentCoordString = sr.ReadLine();
                String[] buf1 = { "" };
                // The first data line only widens the lat/lon bounds; it is not added to
                // inputCoordList.
                if (currentCoordString != null)
                {
                    buf1 = currentCoordString.Trim().Replace(" ", "").Split(',');
                    if (buf1.Length >= 4 &&
                        double.TryParse(buf1[2], out currentCoordLat) &&
                        double.TryParse(buf1[3], out currentCoordLon))
                    {
                        if (maxCordinateLat < currentCoordLat)
                        {
                            maxCordinateLat = currentCoordLat;
                        }
                        if (minCordinateLat > currentCoordLat)
                        {
                            minCordinateLat = currentCoordLat;
                        }
                        if (maxCordinateLon < currentCoordLon)
                        {
                            maxCordinateLon = currentCoordLon;
                        }
                        if (minCordinateLon > currentCoordLon)
                        {
                            minCordinateLon = currentCoordLon;
                        }
                    }
                }

                List<double[]> inputCoordList = new List<double[]>();

                // Reads to the end of the file; lines with fewer than 4 comma fields are skipped
                // entirely.
                while (sr.Peek() > -1)
                {
                    currentCoordString = sr.ReadLine();
                    buf1 = currentCoordString.Trim().Replace(" ", "").Split(',');

                    if (buf1.Length >= 4)
                    {
                        if (double.TryParse(buf1[2], out currentCoordLat) &&
                            double.TryParse(buf1[3], out currentCoordLon))
                        {
                            if (maxCordinateLat < currentCoordLat)
                            {
                                maxCordinateLat = currentCoordLat;
                            }
                            if (minCordinateLat > currentCoordLat)
                            {
                                minCordinateLat = currentCoordLat;
                            }
                            if (maxCordinateLon < currentCoordLon)
                            {
                                maxCordinateLon = currentCoordLon;
                            }
                            if (minCordinateLon > currentCoordLon)
                            {
                                minCordinateLon = currentCoordLon;
                            }
                        }
                        // Keeps a point only when it lies more than 1 m, per calcDistance, from
                        // the last kept one; beforeCoord starts at 0,0, so the first point read
                        // here is kept unless it lies within 1 m of 0,0.
                        if (this.calcDistance(beforeCoordLat, beforeCoordLon, currentCoordLat, currentCoordLon) > 1)
                        {
                            inputCoordList.Add(new double[] { currentCoordLat, currentCoordLon });
                            beforeCoordLat = currentCoordLat;
                            beforeCoordLon = currentCoordLon;
                        }
                    }

                }

                jsonstr = "";
                // basejsonstr is reset to empty here and gains the base position only if the
                // workbook cells parse.
                basejsonstr = jsonstr;

                foreach (double[] buf in inputCoordList)
                {
                    jsonstr = jsonstr + buf[0] + "," + buf[1] + ",";
                }
                if (jsonstr.Length > 0)
                {
                    // Drops the trailing comma; with no kept points jsonstr stays empty.
                    jsonstr = jsonstr.Substring(0, jsonstr.Length - 1);
                }


                // Maps each of the two 19-code ranges to 1..19, e.g. 2443 and 6669 both give 1 and
                // 2461 gives 19; any other code leaves intEpsg at 0, which is still written to the
                // workbook.
                if (2443 <= epsg && epsg <= 2461)
                {
                    intEpsg = epsg - 2443 + 1;
                }
                else if (6669 <= epsg && epsg <= 6687)
                {
                    intEpsg = epsg - 6669 + 1;
                }
            }
            eh = new ExcelHandler(excel);

            // Each cell is expected as three space-separated numbers (degrees, minutes, seconds);
            // anything else leaves baseLat and baseLon at their earlier values.
            String[] baseInputLat = eh.getValue("様式3", 14, 17).Split(' ');
            String[] baseInputLon = eh.getValue("様式3", 15, 17).Split(' ');

            double lat1Input = 0;
            double lat2Inputs = 0;
            double lat3Input = 0;

            double lon1Input = 0;
            double lon2Input = 0;
            double lon3Input = 0;

            if (baseInputLat.Length == 3 && baseInputLon.Length == 3 &&
                double.TryParse(baseInputLat[0], out lat1Input) &&
                double.TryParse(baseInputLat[1], out lat2Inputs) &&
                double.TryParse(baseInputLat[2], out lat3Input) &&
                double.TryParse(baseInputLon[0], out lon1Input) &&
                double.TryParse(baseInputLon[1], out lon2Input) &&
                double.TryParse(baseInputLon[2], out lon3Input))
            {
                // The sign comes from the degrees part only; e.g. "-35 30 36" gives -(35 + 30/60 +
                // 36/3600) = -35.51.
                baseLat = (lat1Input < 0 ? -1 : 1) * (Math.Abs(lat1Input) + lat2Inputs / 60 + lat3Input / 3600);
                baseLon = (lon1Input < 0 ? -1 : 1) * (Math.Abs(lon1Input) + lon2Input / 60 + lon3Input / 3600);
                basejsonstr = basejsonstr + baseLat + "," + baseLon;
            }

            //ロール
            eh.setValue("様式1-1", 16, 37, roll.ToString("F5"));
            //ピッチ
            eh.setValue("様式1-1", 20, 37, pitch.ToString("F5"));
            //ヘディング
            eh.setValue("様式1-1", 24, 37, heading.ToString("F5"));

            //垂直方向オフセット
            eh.setValue("様式1-1", 32, 37, zoffset.ToString("F5"));

            //座標系
            eh.setValue("様式3", 11, 17, intEpsg.ToString());

            //基地局位置
            double[] baseLonLat = new double[] { baseLon, baseLat };
            // Longitude goes to row 12 and latitude to row 13, rounded to 4 decimals.
            eh.setValue("様式3", 12, 17, baseLonLat[0].ToString("F4"));
            eh.setValue("様式3", 13, 17, baseLonLat[1].ToString("F4"));

            // Saved before the maps are made, so the settings persist even if setButton is never
            // clicked.
            eh.save();

            //固定局位置図面作成
            ms = new MapScreen("固定局位置", basejsonstr);
            // A manual start position lets the two map windows sit side by side, at x 50 and 650.
            ms.StartPosition = FormStartPosition.Manual;
            ms.Location = new Point(50, 400);
            ms.Show();
            ms.BringToFront();

            // Sleep blocks the UI thread for half a second between opening the two windows.
            Thread.Sleep(500);

            //移動局飛行軌跡図面作成
            ms2 = new MapScreen("飛行軌跡", jsonstr);
            ms2.StartPosition = FormStartPosition.Manual;
            ms2.Location = new Point(650, 400);
            ms2.Show();
            ms2.BringToFront();

            this.Cursor = Cursors.Default;

            label0.Text = "";
            label1.Text = "";
            Thread.Sleep(1000);
            label0.Text = "帳票に添付する地図を作成します。";
            label1.Text = "地図を調整の上、決定してください。";

            // Shown only now, because setButton_Click reads pictures from ms and ms2.
            setButton.Visible = true;

            this.pictureIsReady = false;
        }

        /// <summary>
        /// Repeats the whole read, write and map sequence, opening two new map windows each time.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            getExcelData();
        }

        /// <summary>
        /// The pictures are taken before ms and ms2 are closed, because closing a modeless form
        /// disposes it.
        /// </summary>
        private void setButton_Click(object sender, EventArgs e)
        {
            pictureBox_base.Image = ms.getPicture();
            pictureBox_rover.Image = ms2.getPicture();
            this.pictureIsReady = true;

            ms.Close();
            ms2.Close();

            String tmpFilename1 = ppfile + ".tmp1";
            // Rescales the track map to the picture box size (580 by 500), saves it as a JPEG next
            // to the PP file, passes the file to eh.setPicture for sheet 様式1-1 at (34, 1), then
            // deletes it.
            Bitmap bfr1 = new Bitmap(pictureBox_rover.Image, pictureBox_rover.Width, pictureBox_rover.Height);
            bfr1.Save(tmpFilename1, System.Drawing.Imaging.ImageFormat.Jpeg);
            eh.setPicture(excel, "様式1-1", 34, 1, tmpFilename1, 0.5, 15, 5);
            System.IO.File.Delete(tmpFilename1);

            String tmpFilename2 = ppfile + ".tmp2";
            // Same steps for the base map, placed on sheet 様式3 at (22, 1) under a different
            // temporary name so the two files never collide.
            Bitmap bfr2 = new Bitmap(pictureBox_base.Image, pictureBox_base.Width, pictureBox_base.Height);
            bfr2.Save(tmpFilename2, System.Drawing.Imaging.ImageFormat.Jpeg);
            eh.setPicture(excel, "様式3", 22, 1, tmpFilename2, 0.5, 5, 5);
            System.IO.File.Delete(tmpFilename2);

            this.Close();
        }

        /// <summary>
        /// ms and ms2 are null until the first getExcelData call, which is why both are checked.
        /// </summary>
        private void documentEdit_Enter(object sender, EventArgs e)
        {
            if (ms != null)
            {
                ms.BringToFront();
            }
            if (ms2 != null)
            {
                ms2.BringToFront();
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private MioButton setButton;
        private PictureBox pictureBox_base;
        private PictureBox pictureBox_rover;
        /// <summary>
        /// Designer layout: setButton starts hidden, and nothing in this class makes the picture
        /// boxes visible, so captured maps reach the workbook without being shown here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label0 = new System.Windows.Forms.Label();
            this.mioMenuStrip1 = new BrariRex.MioMenuStrip();
            this.書込みToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.setButton = new BrariRex.MioButton();
            this.pictureBox_base = new System.Windows.Forms.PictureBox();
            this.pictureBox_rover = new System.Windows.Forms.PictureBox();
            this.mioMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_base)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_rover)).BeginInit();
            this.SuspendLayout();
            // 
            // label0
            // 
            this.label0.AutoSize = true;
            this.label0.ForeColor = System.Drawing.Color.White;
            this.label0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label0.Location = new System.Drawing.Point(538, 20);
            this.label0.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label0.Name = "label0";
            this.label0.Size = new System.Drawing.Size(107, 12);
            this.label0.TabIndex = 244;
            this.label0.Text = "データの読込中です。";
            // 
            // mioMenuStrip1
            // 
            this.mioMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.書込みToolStripMenuItem});
            this.mioMenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.mioMenuStrip1.Name = "mioMenuStrip1";
            this.mioMenuStrip1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.mioMenuStrip1.Size = new System.Drawing.Size(800, 24);
            this.mioMenuStrip1.TabIndex = 504;
            this.mioMenuStrip1.Text = "mioMenuStrip1";
            // 
            // 書込みToolStripMenuItem
            // 
            this.書込みToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.書込みToolStripMenuItem.Name = "書込みToolStripMenuItem";
            this.書込みToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.書込みToolStripMenuItem.Text = "書込み";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(538, 43);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 12);
            this.label1.TabIndex = 244;
            this.label1.Text = "しばらくお待ちください。";
            // 
            // setButton
            // 
            this.setButton.DisplayColor = System.Drawing.Color.Gray;
            this.setButton.DisplayText = "これらの地図で決定";
            this.setButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.setButton.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.setButton.ForeColor = System.Drawing.Color.White;
            this.setButton.Location = new System.Drawing.Point(524, 83);
            this.setButton.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(180)))), ((int)(((byte)(200)))));
            this.setButton.MouseHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(140)))));
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(145, 24);
            this.setButton.TabIndex = 245;
            this.setButton.Text = "これらの地図で決定";
            this.setButton.TextLocation_X = 10;
            this.setButton.TextLocation_Y = 4;
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Visible = false;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            // 
            // pictureBox_base
            // 
            this.pictureBox_base.Location = new System.Drawing.Point(12, 83);
            this.pictureBox_base.Name = "pictureBox_base";
            this.pictureBox_base.Size = new System.Drawing.Size(580, 500);
            this.pictureBox_base.TabIndex = 246;
            this.pictureBox_base.TabStop = false;
            this.pictureBox_base.Visible = false;
            // 
            // pictureBox_rover
            // 
            this.pictureBox_rover.Location = new System.Drawing.Point(598, 83);
            this.pictureBox_rover.Name = "pictureBox_rover";
            this.pictureBox_rover.Size = new System.Drawing.Size(580, 500);
            this.pictureBox_rover.TabIndex = 246;
            this.pictureBox_rover.TabStop = false;
            this.pictureBox_rover.Visible = false;
            // 
            // documentEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.ClientSize = new System.Drawing.Size(1193, 161);
            this.Controls.Add(this.setButton);
            this.Controls.Add(this.pictureBox_rover);
            this.Controls.Add(this.pictureBox_base);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label0);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Location = new System.Drawing.Point(50, 200);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 200);
            this.Name = "documentEdit";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "帳票出力";
            this.Load += new System.EventHandler(this.documentEdit_Load);
            this.Shown += new System.EventHandler(this.documentEdit_Shown);
            this.Enter += new System.EventHandler(this.documentEdit_Enter);
            this.mioMenuStrip1.ResumeLayout(false);
            this.mioMenuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_base)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_rover)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
