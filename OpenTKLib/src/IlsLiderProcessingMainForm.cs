/*
 * Sets up the main window: the constructor fixes the number of time-division groups at 30 and
 * builds the settings object from that count. It then matches the UI culture to the system region,
 * creates the controls and scans the command-line arguments for two switches and at most one
 * starting INS/IMU file or folder. Finally it creates the palette and the viewer lists, and copies
 * each group's swatch color and check state from the numbered controls into group_colors and
 * group_visibleflags. getSavedColor reads a color back from "r,g,b" text.
 */
using weltaRix;
using Microsoft.WindowsAPICodePack.Dialogs;
using BrariRex;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace OpenTKLib
{
    public partial class IlsLiderProcessingMainForm : Form
    {
        /// <summary>
        /// Number of time-division groups. Because it is static, every form instance shares one
        /// value. The form declares exactly 30 of each numbered control family (color_,
        /// checkBox_calib, CalibDateFrom_, CalibDateTo_, timealert_, timewarn_), which matches this
        /// count.
        /// </summary>
        public static int TIMEDIVNUM = 30;
        public bool processStopFlag = false;
        public DateTime insStartTime;
        public DateTime insEndTime;
        /// <summary>
        /// These three are static and so are shared by all instances. The constructor resets them
        /// (debugmode and forceStartShift to false, wheelMode to 0) before reading the arguments,
        /// so constructing another form clears switches set for an earlier one.
        /// </summary>
        public static bool debugmode;
        public static int wheelMode;
        public static bool forceStartShift;
        public bool adjustCalibmode;
        public int previewmode = 0;
        public bool continueToCalib = false;
        public string continueToCalibFileName = "";
        public List<string> continueToCalibFileNames = new List<string>();
        public double dispOffset = 0;
        public string colorSourcePicture = "";
        public string lastworkiingMpdFname = "";
        private dataIMU dimu;

        /// <summary>
        /// Created in the constructor from TIMEDIVNUM, right after that field is written back to
        /// 30.
        /// </summary>
        public IlsLiderProcessingMainFormSetting setting;

        public List<LightViewer.LWFastviewer> Viewers;
        public List<LightViewer.LWCaliviewerParent> CalibParent;

        /// <summary>
        /// Both arrays are TIMEDIVNUM long and are filled by color_flag_init: index i holds the
        /// state of the controls numbered i + 1, so index 0 belongs to color_1 and checkBox_calib1.
        /// </summary>
        public Color[] group_colors;
        public bool[] group_visibleflags;

        /// <summary>
        /// Has 256 entries, one for each possible byte value from 0 to 255.
        /// </summary>
        Color[] dansaiPalette = new Color[256];
        /// <summary>
        /// Set by the constructor from an argument that names an existing .ins or .imu file
        /// (startINSfilename) or an existing folder (startINSFoldername), and left empty when
        /// nothing matches. The argument loop stops at its first match, so at most one of the two
        /// is set.
        /// </summary>
        private string startINSfilename = "";
        private string startINSFoldername = "";
        public dataIMUPP dpp;
        public MainProcess m;


        public double dispRange = 2000;
        public subScreenSetting subsetting;

        /// <summary>
        /// Multiply degrees by this to get radians: 90 degrees gives 90 × π / 180 ≈ 1.5708.
        /// </summary>
        private double degree2radFactor = Math.PI / 180.0;

        private int currentColorMode;
        /// <summary>
        /// Turns "r,g,b" text into an opaque color, so "255,128,0" gives red 255, green 128, blue
        /// 0. Only the first three comma-separated parts are read, and any extra parts are ignored.
        /// Fewer than three parts throw IndexOutOfRangeException, a part that is not an integer
        /// throws FormatException, and a value outside 0 to 255 makes Color.FromArgb throw
        /// ArgumentException.
        /// </summary>
        private Color getSavedColor(string rgbStr)
        {
            // Only the empty string takes this branch and returns white. A null argument does not
            // match, goes on to Split and throws NullReferenceException there.
            if (rgbStr == "")
            {
                return Color.White;
            }
            // Spaces around the numbers are accepted, because int.Parse with its default styles
            // allows leading and trailing white space: "255, 128, 0" parses the same as
            // "255,128,0".
            string[] rgb = rgbStr.Split(',');
            return Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
        }

        private string mpdFname = "";
        double ImuToScannerMountOffset_X;
        double ImuToScannerMountOffset_Y;
        double ImuToScannerMountOffset_Z;
        double ImuToScannerMountOffset_R;
        double ImuToScannerMountOffset_P;
        double ImuToScannerMountOffset_H;
        double ScannerAngleOffset;
        double ScannerRadiusOffset;
        List<List<double>> basecaddata;
        int dispDivMode = 0;
        int selectedEpsg = 0;

        private IContainer components;
        private ProgressBar progressBar1;
        private Label label_outputPoints;
        private Label label1;
        private Button button_getFileIMU;
        private Button button_getfileScanner;
        private TextBox textBox_scannerDataFile;
        private Label label5;
        private TextBox textBox_imuDataPPFile;
        private Label label2;
        private Button button_getFileIMUPP;
        private Button button_selectOutputFolder;
        private Label label9;
        private Label label1_imulogLabel;
        private Label label1_imuCenterLabel;
        private Label label1_version;
        public TextBox textBox_mabiki;
        private Label label13;
        private Label label15;
        public TextBox textBox_fov;
        public TextBox textBox_minLeninMM;
        public TextBox textBox_maxLenInMM;
        /// <summary>
        /// CalibDateFrom_N and CalibDateTo_N, with the matching timealert_N, timewarn_N and color_N
        /// labels, form one set per time-division group, numbered 1 to 30. color_flag_init finds
        /// the color_N labels by building their names as strings, so renaming one breaks that
        /// lookup.
        /// </summary>
        public DateTimePicker CalibDateFrom_6;
        public DateTimePicker CalibDateFrom_5;
        public DateTimePicker CalibDateFrom_4;
        public DateTimePicker CalibDateFrom_3;
        public DateTimePicker CalibDateFrom_2;
        public DateTimePicker CalibDateTo_6;
        public DateTimePicker CalibDateTo_5;
        public DateTimePicker CalibDateTo_4;
        public DateTimePicker CalibDateTo_3;
        public DateTimePicker CalibDateTo_2;
        public DateTimePicker CalibDateTo_1;
        public Label label20;
        public Label label19;
        public Label label18;
        public Label label21;
        public Label label17;
        public Label label16;
        public DateTimePicker CalibDateFrom_1;
        private Label label_FileProgress;
        public Label timealert_5;
        public Label timealert_4;
        public Label timealert_3;
        public Label timealert_6;
        public Label timealert_2;
        public Label timealert_1;
        public Label label11;
        private Label label_insarea;
        private Label label_instime;
        private Label label38;
        private Label label30;
        public Label color_5;
        public Label color_4;
        public Label color_3;
        public Label color_6;
        public Label color_2;
        public Label color_1;
        public Label timewarn_5;
        public Label timewarn_4;
        public Label timewarn_3;
        public Label timewarn_6;
        public Label timewarn_2;
        public Label timewarn_1;
        public TextBox textBox_fixed_geoid;
        private TextBox textBox_range;
        private TextBox textBox_range2;
        public TextBox textBox_realtime_calib_heading;
        public TextBox textBox_realtime_calib_pitch;
        public TextBox textBox_realtime_calib_roll;
        private Label label59;
        private Panel panel4;
        private Panel panel8;
        private Panel panel7;
        private Panel panel6;
        private Panel panel5;
        private Button button_cancelprocess;
        private Button button_output;
        private Panel panel1;
        private Label label3;
        private Label label4;
        private Label label8;
        private Button button_readCalib;
        private Panel panel9;
        private Label label27;
        private Label label31;
        private Panel panel_header;
        private Panel panel_footer;
        private Label label40;
        public TextBox textBox_zOffset;
        public TextBox textBox_outputFolder;
        private Label label10;
        private Label label_Geoid;
        private Label label_colorSourceFile;
        private Label label28;
        private Label label29;
        public TextBox textBox_intensityFilter;
        private Label label_Geoid2;
        private Label label_Geoid_value;
        public Label label25;
        public DateTimePicker CalibDateFrom_entire;
        public DateTimePicker CalibDateTo_entire;
        private Label label12;
        private TextBox textBox_selectedEpsg;
        public ComboBox comboBox_realtimeCab_mabiki;
        public TextBox textBox_imuDataFile;
        private Label label64;
        private Label label14;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ファイルFToolStripMenuItem;
        private ToolStripMenuItem iNSファイルを開くIToolStripMenuItem;
        private ToolStripMenuItem pPファイルを追加PToolStripMenuItem;
        private ToolStripMenuItem sCNファイルを追加SToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem ツールTToolStripMenuItem;
        private ToolStripMenuItem キャリブレーションツールCToolStripMenuItem;
        private ToolStripMenuItem ビューアVToolStripMenuItem;
        private ToolStripMenuItem ヘルプHToolStripMenuItem;
        private ToolStripMenuItem バージョン情報VToolStripMenuItem;
        private Label label22;
        private ToolStripMenuItem 処理PToolStripMenuItem;
        private Label label23;
        private Label label32;
        private Label label24;
        private Label label26;
        private Panel panel2;
        public Label color_25;
        public DateTimePicker CalibDateFrom_26;
        public DateTimePicker CalibDateFrom_20;
        public Label color_28;
        public DateTimePicker CalibDateFrom_30;
        public DateTimePicker CalibDateFrom_29;
        public Label color_26;
        public Label timewarn_29;
        public DateTimePicker CalibDateFrom_28;
        public Label color_29;
        public DateTimePicker CalibDateFrom_27;
        public Label color_30;
        public Label timewarn_28;
        public Label timealert_25;
        public Label color_27;
        public Label timealert_26;
        public Label timewarn_27;
        public DateTimePicker CalibDateTo_30;
        public Label timewarn_30;
        public Label timealert_30;
        public Label timewarn_26;
        public DateTimePicker CalibDateTo_29;
        public Label timewarn_25;
        public Label timealert_27;
        public DateTimePicker CalibDateTo_28;
        public DateTimePicker CalibDateTo_27;
        public DateTimePicker CalibDateTo_26;
        public DateTimePicker CalibDateTo_25;
        public Label timealert_28;
        public Label label148;
        public Label timealert_29;
        public Label label150;
        public Label label151;
        public Label label152;
        public Label label153;
        public Label label154;
        public Label color_19;
        public Label color_13;
        public Label color_7;
        public DateTimePicker CalibDateFrom_19;
        public DateTimePicker CalibDateFrom_13;
        public DateTimePicker CalibDateFrom_25;
        public DateTimePicker CalibDateFrom_7;
        public DateTimePicker CalibDateFrom_18;
        public Label color_22;
        public DateTimePicker CalibDateFrom_12;
        public Label color_16;
        public DateTimePicker CalibDateFrom_24;
        public Label color_10;
        public DateTimePicker CalibDateFrom_17;
        public DateTimePicker CalibDateFrom_23;
        public DateTimePicker CalibDateFrom_11;
        public DateTimePicker CalibDateFrom_16;
        public Label color_20;
        public DateTimePicker CalibDateFrom_10;
        public Label color_14;
        public Label timewarn_23;
        public Label color_8;
        public Label timewarn_17;
        public DateTimePicker CalibDateFrom_22;
        public Label timewarn_11;
        public DateTimePicker CalibDateFrom_15;
        public Label color_23;
        public DateTimePicker CalibDateFrom_9;
        public Label color_17;
        public DateTimePicker CalibDateFrom_21;
        public Label color_11;
        public DateTimePicker CalibDateFrom_14;
        public Label color_24;
        public DateTimePicker CalibDateFrom_8;
        public Label color_18;
        public Label timewarn_22;
        public Label color_12;
        public Label timewarn_16;
        public Label timealert_19;
        public Label timewarn_10;
        public Label timealert_13;
        public Label color_21;
        public Label timealert_7;
        public Label color_15;
        public Label timealert_20;
        public Label color_9;
        public Label timealert_14;
        public Label timewarn_21;
        public Label timealert_8;
        public Label timewarn_15;
        public DateTimePicker CalibDateTo_24;
        public Label timewarn_9;
        public DateTimePicker CalibDateTo_18;
        public Label timewarn_24;
        public DateTimePicker CalibDateTo_12;
        public Label timewarn_18;
        public Label timealert_24;
        public Label timewarn_12;
        public Label timealert_18;
        public Label timewarn_20;
        public Label timealert_12;
        public Label timewarn_14;
        public DateTimePicker CalibDateTo_23;
        public Label timewarn_8;
        public DateTimePicker CalibDateTo_17;
        public Label timewarn_19;
        public DateTimePicker CalibDateTo_11;
        public Label timewarn_13;
        public Label timealert_21;
        public Label timewarn_7;
        public Label timealert_15;
        public DateTimePicker CalibDateTo_22;
        public Label timealert_9;
        public DateTimePicker CalibDateTo_16;
        public DateTimePicker CalibDateTo_21;
        public DateTimePicker CalibDateTo_10;
        public DateTimePicker CalibDateTo_15;
        public DateTimePicker CalibDateTo_20;
        public DateTimePicker CalibDateTo_9;
        public DateTimePicker CalibDateTo_14;
        public DateTimePicker CalibDateTo_19;
        public DateTimePicker CalibDateTo_8;
        public DateTimePicker CalibDateTo_13;
        public Label timealert_22;
        public DateTimePicker CalibDateTo_7;
        public Label timealert_16;
        public Label timealert_10;
        public Label label113;
        public Label label89;
        public Label timealert_23;
        public Label label76;
        public Label timealert_17;
        public Label label111;
        public Label timealert_11;
        public Label label87;
        public Label label110;
        public Label label78;
        public Label label86;
        public Label label109;
        public Label label79;
        public Label label85;
        public Label label108;
        public Label label80;
        public Label label84;
        public Label label107;
        public Label label83;
        public Label label81;
        public Label label82;
        public Label label67;
        public Label label66;
        public Label label65;
        public Label label63;
        public Label label62;
        public Label label61;
        public Label label60;
        public Label label58;
        public Label label57;
        public Label label56;
        public Label label55;
        public Label label54;
        public Label label53;
        public Label label52;
        public Label label51;
        public Label label50;
        public Label label49;
        public Label label48;
        public Label label47;
        public Label label46;
        public Label label45;
        public Label label44;
        public Label label43;
        public Label label42;
        public Label label41;
        public Label label37;
        public Label label36;
        public Label label35;
        public Label label34;
        public Label label33;
        private Label label68;
        private ToolStripMenuItem 時刻分割マップMToolStripMenuItem;
        public ToolStripMenuItem 処理開始SToolStripMenuItem;
        public ToolStripMenuItem 処理中止AToolStripMenuItem;
        private ToolStripMenuItem 調整値ファイル読込単独追加CToolStripMenuItem;
        /// <summary>
        /// checkBox_calib1 to checkBox_calib30 hold each group's visible flag. Unlike color_N,
        /// these names have no underscore before the number, and color_flag_init builds them the
        /// same way.
        /// </summary>
        private MioCheckbox checkBox_calib8;
        private MioCheckbox checkBox_calib30;
        private MioCheckbox checkBox_calib29;
        private MioCheckbox checkBox_calib27;
        private MioCheckbox checkBox_calib25;
        private MioCheckbox checkBox_calib28;
        private MioCheckbox checkBox_calib23;
        private MioCheckbox checkBox_calib26;
        private MioCheckbox checkBox_calib24;
        private MioCheckbox checkBox_calib22;
        private MioCheckbox checkBox_calib21;
        private MioCheckbox checkBox_calib20;
        private MioCheckbox checkBox_calib19;
        private MioCheckbox checkBox_calib17;
        private MioCheckbox checkBox_calib15;
        private MioCheckbox checkBox_calib18;
        private MioCheckbox checkBox_calib13;
        private MioCheckbox checkBox_calib16;
        private MioCheckbox checkBox_calib14;
        private MioCheckbox checkBox_calib12;
        private MioCheckbox checkBox_calib11;
        private MioCheckbox checkBox_calib10;
        private MioCheckbox checkBox_calib9;
        private MioCheckbox checkBox_calib6;
        private MioCheckbox checkBox_calib4;
        private MioCheckbox checkBox_calib7;
        private MioCheckbox checkBox_calib2;
        private MioCheckbox checkBox_calib5;
        private MioCheckbox checkBox_calib3;
        private MioCheckbox checkBox_calib1;
        private Panel panel12;
        private Panel panel11;
        private Panel panel10;
        private Panel panel13;
        private Panel panel14;
        private Panel panel15;
        private Panel panel16;
        private Panel panel3;
        private Panel panel18;
        private MioRadioButton radioButton_output_fixed_geoid;
        private MioRadioButton radioButton_output_ellapsoid;
        private MioCheckbox checkBox_limitMax;
        private MioCheckbox checkBox_limitMin;
        private MioCheckbox checkBox_limit_fov;
        private MioCheckbox checkBox_output_xyz;
        public MioCheckbox checkBox_output_latlonalt;
        private MioRadioButton mio_radioButton_output_normaldata;
        private MioRadioButton mio_radioButton_output_mpd;
        public ComboBoxWithBorder comboBox_quality_output;
        public ComboBoxWithBorder comboBox_outputColorMode;
        public Panel panel_xyzoffset;
        public Panel panel_insoffset;
        public TextBox manualGradationTo;
        public TextBox manualGradationFrom;
        public TextBox manualIntensityTo;
        public TextBox manualIntensityFrom;
        private MioButton mioButton3;
        private MioButton mioButton2;
        private MioButton mioButton1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem 初期キャリブレーション用ファイル作成TToolStripMenuItem;
        private Label label_version;
        private ToolStripMenuItem ヘルプドキュメントを表示HToolStripMenuItem;
        public MioCheckbox checkBox_output_dbr;
        private PictureBox pictureBox1;
        private MioMenuStrip mioMenuStrip1;
        private ToolStripMenuItem ファイルFToolStripMenuItem1;
        private ToolStripMenuItem ツールTToolStripMenuItem1;
        private ToolStripMenuItem 解析出力PToolStripMenuItem;
        private ToolStripMenuItem iNSファイルを開くIToolStripMenuItem1;
        private ToolStripMenuItem pPファイルを追加PToolStripMenuItem1;
        private ToolStripMenuItem sCNファイルを追加SToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem 調整値ファイルを読込CToolStripMenuItem;
        private ToolStripMenuItem 時刻分割マップMToolStripMenuItem1;
        private ToolStripMenuItem キャリブレーションツールCToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem 初期キャリブレーション用ファイル作成TToolStripMenuItem1;
        private ToolStripMenuItem menu_startProcess;
        private ToolStripMenuItem menu_stopProcess;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem 帳票出力DToolStripMenuItem;
        private ToolStripMenuItem 表示VToolStripMenuItem1;
        private ToolStripMenuItem ビューアVToolStripMenuItem1;
        private ToolStripMenuItem ヘルプHToolStripMenuItem1;
        private ToolStripMenuItem バージョン情報VToolStripMenuItem1;
        private ToolStripMenuItem ヘルプドキュメントを表示HToolStripMenuItem1;
        private Panel panel19;
        private PictureBox pictureBox12;
        private PictureBox pictureBox11;
        private PictureBox pictureBox10;
        private PictureBox pictureBox9;
        private PictureBox pictureBox_stopProcess;
        private PictureBox pictureBox_startprocess;
        private PictureBox pictureBox6;
        private PictureBox pictureBoxCalib;
        private PictureBox pictureBoxTime;
        private PictureBox pictureBox3;
        private PictureBox pictureBoxNew;
        private Label label73;
        private Label label72;
        private Label label71;
        private Label label70;
        private Label label77;
        private Label label75;
        private Label label74;
        private MioCheckbox checkBox_intensityFilter;
        private Label label88;
        private Label label90;
        private Panel panel38;
        private Panel panel30;
        private Panel panel39;
        private Panel panel26;
        private Panel panel40;
        private Panel panel31;
        private Panel panel41;
        private Panel panel42;
        private Panel panel24;
        private Panel panel43;
        private Panel panel32;
        private Panel panel44;
        private Panel panel27;
        private Panel panel45;
        private Panel panel33;
        private Panel panel46;
        private Panel panel25;
        private Panel panel47;
        private Panel panel34;
        private Panel panel48;
        private Panel panel28;
        private Panel panel49;
        private Panel panel35;
        private Panel panel50;
        private Panel panel23;
        private Panel panel36;
        private Panel panel29;
        private Panel panel37;
        private Panel panel22;
        private Panel panel20;
        private Label label91;
        private Panel panel56;
        private Panel panel53;
        private Panel panel55;
        private Panel panel54;
        private Panel panel52;
        private Label label69;
        private Panel panel57;
        private Panel panel58;
        private Panel panel17;
        private ToolStripMenuItem tESTToolStripMenuItem;
        public ComboBoxWithBorder comboBox_txtFormat;
        public ComboBoxWithBorder comboBox_dbrFormat;
        public TextBox textBox_forceShiftValue;
        private Label label_forceshift;
        private ToolStripMenuItem photoProcessToolStripMenuItem;
        private Label label6;
        public TextBox textBox_intensityFilterUpper;
        public MioCheckbox checkBox_output_las;
        public MioCheckbox checkBox_output_xyz_detail;
        private Label label_tvodeg;
        public TextBox textBox_realtime_calib_tva;
        private Label label_TVO;
        private Label label92;
        public TextBox textBox_realtime_calib_sro;
        private Label label93;

        /// <summary>
        /// The order of steps matters. TIMEDIVNUM is set before the settings object is built from
        /// it. InitializeComponent runs before color_flag_init looks up controls by name, because
        /// the controls must exist first. color_flag_init fills group_colors and group_visibleflags
        /// before colorSync is called.
        /// </summary>
        public IlsLiderProcessingMainForm()
        {
            // Writing the shared static here means any value set elsewhere becomes 30 again each
            // time a form is constructed. This happens before the settings object and
            // color_flag_init's arrays take their size from it.
            TIMEDIVNUM = 30;
            setting = new IlsLiderProcessingMainFormSetting(TIMEDIVNUM);

            // UIカルチャをシステムの現在の地域設定に合わせる
            System.Threading.Thread.CurrentThread.CurrentUICulture
                    = new CultureInfo(CultureInfo.CurrentCulture.LCID);
            InitializeComponent();

            processStopFlag = false;
            this.ControlBox = true;

            debugmode = false;
            adjustCalibmode = false;
            wheelMode = 0;
            forceStartShift = false;

            // GetCommandLineArgs returns the program's own path as its first element, so that
            // entry goes through the same tests. Each argument is trimmed and lower-cased before
            // comparing, so "DEBUG" and " debug " both turn on debugmode. The loop ends at the
            // first existing INS/IMU file or folder, so switches placed after that argument are
            // never read.
            foreach (string arg in System.Environment.GetCommandLineArgs())
            {
                if (arg.Trim().ToLower() == "debug")
                {
                    debugmode = true;
                }
                if (arg.Trim().ToLower() == "forcestartshift")
                {
                    forceStartShift = true;
                }
                // The extension can match anywhere in the argument, not only at its end:
                // "run.ins.bak" also counts if that file exists. A matching name whose file does
                // not exist is skipped with continue, so it is never tried as a folder below.
                if (arg.Trim().ToLower().IndexOf(".ins") > -1)
                {
                    if (System.IO.File.Exists(arg.Trim()))
                    {
                        // The path is kept as given, so the PP check compares the INS name
                        // with its own case.
                        startINSfilename = arg.Trim();
                        break;
                    }
                    continue;
                }
                // .imu files go into the same field as .ins files, so whichever existing file of
                // either kind comes first is used.
                if (arg.Trim().ToLower().IndexOf(".imu") > -1)
                {
                    if (System.IO.File.Exists(arg.Trim()))
                    {
                        startINSfilename = arg.Trim();
                        break;
                    }
                    continue;
                }
                // Reached only by arguments that contain neither extension. An existing directory
                // becomes the starting folder and ends the scan.
                if (System.IO.Directory.Exists(arg.Trim()))
                {
                    startINSFoldername = arg.Trim();
                    break;
                }
            }

            // This overrides the false set earlier in the constructor, so the mode is on for every
            // newly constructed form, whatever the arguments say.
            adjustCalibmode = true;

            CreatePalette();

            Viewers = new List<LightViewer.LWFastviewer>();
            CalibParent= new List<LightViewer.LWCaliviewerParent>();
            color_flag_init();
            colorSync();
        }

        /// <summary>
        /// Copies each group's state from the designer controls. For i = 0 it reads the BackColor
        /// of the label named color_1 and the Checked state of the checkbox named checkBox_calib1,
        /// and so on up to color_30 and checkBox_calib30 when TIMEDIVNUM is 30. Both arrays are
        /// created anew on each call, so earlier contents are dropped.
        /// </summary>
        private void color_flag_init()
        {
            group_colors = new Color[TIMEDIVNUM];
            group_visibleflags = new bool[TIMEDIVNUM];
            for(int i = 0; i < TIMEDIVNUM; i++)
            {
                // Adding 1 turns the zero-based index into the one-based control number. Each cast
                // requires the named control to be a Label, or a MioCheckbox on the next line; a
                // control of another type makes the cast throw InvalidCastException.
                group_colors[i] = ((Label)GetControlByName("color_" + (i + 1).ToString())).BackColor;
                group_visibleflags[i] = ((MioCheckbox)GetControlByName("checkBox_calib" + (i + 1).ToString())).Checked;
                                
            }
        }

    }
}
