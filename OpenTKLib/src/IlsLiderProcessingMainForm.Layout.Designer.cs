using System;
using System.Collections.Generic;
using System.Text;

namespace OpenTKLib
{
    public partial class IlsLiderProcessingMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creates every control first, then finishes setup through InitializeComponentPart2,
        /// Part3, Part4.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IlsLiderProcessingMainForm));
            this.label25 = new System.Windows.Forms.Label();
            this.CalibDateFrom_entire = new System.Windows.Forms.DateTimePicker();
            this.CalibDateTo_entire = new System.Windows.Forms.DateTimePicker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label_outputPoints = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button_getFileIMU = new System.Windows.Forms.Button();
            this.button_getfileScanner = new System.Windows.Forms.Button();
            this.textBox_imuDataFile = new System.Windows.Forms.TextBox();
            this.textBox_scannerDataFile = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_imuDataPPFile = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button_getFileIMUPP = new System.Windows.Forms.Button();
            this.button_selectOutputFolder = new System.Windows.Forms.Button();
            this.textBox_outputFolder = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label1_imulogLabel = new System.Windows.Forms.Label();
            this.label1_imuCenterLabel = new System.Windows.Forms.Label();
            this.label1_version = new System.Windows.Forms.Label();
            this.textBox_mabiki = new System.Windows.Forms.TextBox();
            this.textBox_fov = new System.Windows.Forms.TextBox();
            this.textBox_minLeninMM = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_maxLenInMM = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.CalibDateFrom_1 = new System.Windows.Forms.DateTimePicker();
            this.timealert_5 = new System.Windows.Forms.Label();
            this.timealert_4 = new System.Windows.Forms.Label();
            this.timealert_3 = new System.Windows.Forms.Label();
            this.timealert_6 = new System.Windows.Forms.Label();
            this.timealert_2 = new System.Windows.Forms.Label();
            this.timealert_1 = new System.Windows.Forms.Label();
            this.CalibDateFrom_6 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateFrom_5 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateFrom_4 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateFrom_3 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateFrom_2 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateTo_6 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateTo_5 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateTo_4 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateTo_3 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateTo_2 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateTo_1 = new System.Windows.Forms.DateTimePicker();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label_FileProgress = new System.Windows.Forms.Label();
            this.textBox_range2 = new System.Windows.Forms.TextBox();
            this.textBox_range = new System.Windows.Forms.TextBox();
            this.textBox_fixed_geoid = new System.Windows.Forms.TextBox();
            this.color_4 = new System.Windows.Forms.Label();
            this.color_1 = new System.Windows.Forms.Label();
            this.color_2 = new System.Windows.Forms.Label();
            this.timewarn_5 = new System.Windows.Forms.Label();
            this.color_5 = new System.Windows.Forms.Label();
            this.color_6 = new System.Windows.Forms.Label();
            this.timewarn_4 = new System.Windows.Forms.Label();
            this.color_3 = new System.Windows.Forms.Label();
            this.timewarn_3 = new System.Windows.Forms.Label();
            this.timewarn_6 = new System.Windows.Forms.Label();
            this.timewarn_2 = new System.Windows.Forms.Label();
            this.timewarn_1 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label_insarea = new System.Windows.Forms.Label();
            this.label_instime = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.comboBox_realtimeCab_mabiki = new System.Windows.Forms.ComboBox();
            this.textBox_realtime_calib_heading = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.textBox_realtime_calib_pitch = new System.Windows.Forms.TextBox();
            this.textBox_realtime_calib_roll = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.mioButton3 = new BrariRex.MioButton();
            this.panel11 = new System.Windows.Forms.Panel();
            this.mioButton2 = new BrariRex.MioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.mioButton1 = new BrariRex.MioButton();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label91 = new System.Windows.Forms.Label();
            this.textBox_selectedEpsg = new System.Windows.Forms.TextBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel38 = new System.Windows.Forms.Panel();
            this.timealert_30 = new System.Windows.Forms.Label();
            this.timewarn_30 = new System.Windows.Forms.Label();
            this.checkBox_calib30 = new BrariRex.MioCheckbox();
            this.label63 = new System.Windows.Forms.Label();
            this.label152 = new System.Windows.Forms.Label();
            this.CalibDateTo_30 = new System.Windows.Forms.DateTimePicker();
            this.color_30 = new System.Windows.Forms.Label();
            this.CalibDateFrom_30 = new System.Windows.Forms.DateTimePicker();
            this.panel20 = new System.Windows.Forms.Panel();
            this.checkBox_calib1 = new BrariRex.MioCheckbox();
            this.label33 = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.timealert_17 = new System.Windows.Forms.Label();
            this.timewarn_17 = new System.Windows.Forms.Label();
            this.checkBox_calib17 = new BrariRex.MioCheckbox();
            this.label58 = new System.Windows.Forms.Label();
            this.CalibDateTo_17 = new System.Windows.Forms.DateTimePicker();
            this.color_17 = new System.Windows.Forms.Label();
            this.CalibDateFrom_17 = new System.Windows.Forms.DateTimePicker();
            this.label89 = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.checkBox_calib2 = new BrariRex.MioCheckbox();
            this.label34 = new System.Windows.Forms.Label();
            this.panel39 = new System.Windows.Forms.Panel();
            this.timealert_22 = new System.Windows.Forms.Label();
            this.timewarn_22 = new System.Windows.Forms.Label();
            this.checkBox_calib22 = new BrariRex.MioCheckbox();
            this.label56 = new System.Windows.Forms.Label();
            this.CalibDateTo_22 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateFrom_22 = new System.Windows.Forms.DateTimePicker();
            this.color_22 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.panel37 = new System.Windows.Forms.Panel();
            this.timealert_10 = new System.Windows.Forms.Label();
            this.timewarn_10 = new System.Windows.Forms.Label();
            this.checkBox_calib10 = new BrariRex.MioCheckbox();
            this.label53 = new System.Windows.Forms.Label();
            this.CalibDateTo_10 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateFrom_10 = new System.Windows.Forms.DateTimePicker();
            this.color_10 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.panel26 = new System.Windows.Forms.Panel();
            this.timealert_9 = new System.Windows.Forms.Label();
            this.timewarn_9 = new System.Windows.Forms.Label();
            this.checkBox_calib9 = new BrariRex.MioCheckbox();
            this.label50 = new System.Windows.Forms.Label();
            this.CalibDateTo_9 = new System.Windows.Forms.DateTimePicker();
            this.color_9 = new System.Windows.Forms.Label();
            this.CalibDateFrom_9 = new System.Windows.Forms.DateTimePicker();
            this.label79 = new System.Windows.Forms.Label();
            this.panel29 = new System.Windows.Forms.Panel();
            this.checkBox_calib6 = new BrariRex.MioCheckbox();
            this.label35 = new System.Windows.Forms.Label();
            this.panel40 = new System.Windows.Forms.Panel();
            this.timealert_26 = new System.Windows.Forms.Label();
            this.timewarn_26 = new System.Windows.Forms.Label();
            this.checkBox_calib26 = new BrariRex.MioCheckbox();
            this.label62 = new System.Windows.Forms.Label();
            this.CalibDateTo_26 = new System.Windows.Forms.DateTimePicker();
            this.color_26 = new System.Windows.Forms.Label();
            this.CalibDateFrom_26 = new System.Windows.Forms.DateTimePicker();
            this.label153 = new System.Windows.Forms.Label();
            this.panel36 = new System.Windows.Forms.Panel();
            this.timealert_14 = new System.Windows.Forms.Label();
            this.timewarn_14 = new System.Windows.Forms.Label();
            this.checkBox_calib14 = new BrariRex.MioCheckbox();
            this.label46 = new System.Windows.Forms.Label();
            this.CalibDateTo_14 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateFrom_14 = new System.Windows.Forms.DateTimePicker();
            this.color_14 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.panel31 = new System.Windows.Forms.Panel();
            this.timealert_13 = new System.Windows.Forms.Label();
            this.timewarn_13 = new System.Windows.Forms.Label();
            this.checkBox_calib13 = new BrariRex.MioCheckbox();
            this.label44 = new System.Windows.Forms.Label();
            this.CalibDateTo_13 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateFrom_13 = new System.Windows.Forms.DateTimePicker();
            this.color_13 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.panel23 = new System.Windows.Forms.Panel();
            this.checkBox_calib3 = new BrariRex.MioCheckbox();
            this.label36 = new System.Windows.Forms.Label();
            this.panel41 = new System.Windows.Forms.Panel();
            this.timealert_18 = new System.Windows.Forms.Label();
            this.timewarn_18 = new System.Windows.Forms.Label();
            this.checkBox_calib18 = new BrariRex.MioCheckbox();
            this.label49 = new System.Windows.Forms.Label();
            this.CalibDateTo_18 = new System.Windows.Forms.DateTimePicker();
            this.color_18 = new System.Windows.Forms.Label();
            this.CalibDateFrom_18 = new System.Windows.Forms.DateTimePicker();
            this.label85 = new System.Windows.Forms.Label();
            this.panel50 = new System.Windows.Forms.Panel();
            this.timealert_23 = new System.Windows.Forms.Label();
            this.timewarn_23 = new System.Windows.Forms.Label();
            this.checkBox_calib23 = new BrariRex.MioCheckbox();
            this.label60 = new System.Windows.Forms.Label();
            this.CalibDateTo_23 = new System.Windows.Forms.DateTimePicker();
            this.color_23 = new System.Windows.Forms.Label();
            this.CalibDateFrom_23 = new System.Windows.Forms.DateTimePicker();
            this.label113 = new System.Windows.Forms.Label();
            this.panel42 = new System.Windows.Forms.Panel();
            this.timealert_29 = new System.Windows.Forms.Label();
            this.timewarn_29 = new System.Windows.Forms.Label();
            this.checkBox_calib29 = new BrariRex.MioCheckbox();
            this.label67 = new System.Windows.Forms.Label();
            this.CalibDateTo_29 = new System.Windows.Forms.DateTimePicker();
            this.color_29 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.CalibDateFrom_29 = new System.Windows.Forms.DateTimePicker();
            this.panel35 = new System.Windows.Forms.Panel();
            this.timealert_11 = new System.Windows.Forms.Label();
            this.timewarn_11 = new System.Windows.Forms.Label();
            this.checkBox_calib11 = new BrariRex.MioCheckbox();
            this.label57 = new System.Windows.Forms.Label();
            this.CalibDateTo_11 = new System.Windows.Forms.DateTimePicker();
            this.color_11 = new System.Windows.Forms.Label();
            this.CalibDateFrom_11 = new System.Windows.Forms.DateTimePicker();
            this.label76 = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.checkBox_calib5 = new BrariRex.MioCheckbox();
            this.label41 = new System.Windows.Forms.Label();
            this.panel49 = new System.Windows.Forms.Panel();
            this.timealert_19 = new System.Windows.Forms.Label();
            this.timewarn_19 = new System.Windows.Forms.Label();
            this.checkBox_calib19 = new BrariRex.MioCheckbox();
            this.label45 = new System.Windows.Forms.Label();
            this.CalibDateTo_19 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateFrom_19 = new System.Windows.Forms.DateTimePicker();
            this.color_19 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.panel43 = new System.Windows.Forms.Panel();
            this.timealert_21 = new System.Windows.Forms.Label();
            this.timewarn_21 = new System.Windows.Forms.Label();
            this.checkBox_calib21 = new BrariRex.MioCheckbox();
            this.label54 = new System.Windows.Forms.Label();
            this.CalibDateTo_21 = new System.Windows.Forms.DateTimePicker();
            this.color_21 = new System.Windows.Forms.Label();
            this.CalibDateFrom_21 = new System.Windows.Forms.DateTimePicker();
            this.label110 = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.timealert_7 = new System.Windows.Forms.Label();
            this.timewarn_7 = new System.Windows.Forms.Label();
            this.checkBox_calib7 = new BrariRex.MioCheckbox();
            this.label42 = new System.Windows.Forms.Label();
            this.CalibDateTo_7 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateFrom_7 = new System.Windows.Forms.DateTimePicker();
            this.color_7 = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.panel32 = new System.Windows.Forms.Panel();
            this.timealert_16 = new System.Windows.Forms.Label();
            this.timewarn_16 = new System.Windows.Forms.Label();
            this.checkBox_calib16 = new BrariRex.MioCheckbox();
            this.label55 = new System.Windows.Forms.Label();
            this.CalibDateTo_16 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateFrom_16 = new System.Windows.Forms.DateTimePicker();
            this.color_16 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.panel48 = new System.Windows.Forms.Panel();
            this.timealert_27 = new System.Windows.Forms.Label();
            this.timewarn_27 = new System.Windows.Forms.Label();
            this.checkBox_calib27 = new BrariRex.MioCheckbox();
            this.label65 = new System.Windows.Forms.Label();
            this.CalibDateTo_27 = new System.Windows.Forms.DateTimePicker();
            this.color_27 = new System.Windows.Forms.Label();
            this.CalibDateFrom_27 = new System.Windows.Forms.DateTimePicker();
            this.label151 = new System.Windows.Forms.Label();
            this.panel44 = new System.Windows.Forms.Panel();
            this.timealert_25 = new System.Windows.Forms.Label();
            this.timewarn_25 = new System.Windows.Forms.Label();
            this.checkBox_calib25 = new BrariRex.MioCheckbox();
            this.CalibDateFrom_25 = new System.Windows.Forms.DateTimePicker();
            this.label61 = new System.Windows.Forms.Label();
            this.CalibDateTo_25 = new System.Windows.Forms.DateTimePicker();
            this.color_25 = new System.Windows.Forms.Label();
            this.label154 = new System.Windows.Forms.Label();
            this.panel34 = new System.Windows.Forms.Panel();
            this.timealert_15 = new System.Windows.Forms.Label();
            this.timewarn_15 = new System.Windows.Forms.Label();
            this.checkBox_calib15 = new BrariRex.MioCheckbox();
            this.label52 = new System.Windows.Forms.Label();
            this.CalibDateTo_15 = new System.Windows.Forms.DateTimePicker();
            this.color_15 = new System.Windows.Forms.Label();
            this.CalibDateFrom_15 = new System.Windows.Forms.DateTimePicker();
            this.label86 = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.timealert_8 = new System.Windows.Forms.Label();
            this.timewarn_8 = new System.Windows.Forms.Label();
            this.checkBox_calib8 = new BrariRex.MioCheckbox();
            this.label43 = new System.Windows.Forms.Label();
            this.CalibDateTo_8 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateFrom_8 = new System.Windows.Forms.DateTimePicker();
            this.color_8 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.panel47 = new System.Windows.Forms.Panel();
            this.timealert_24 = new System.Windows.Forms.Label();
            this.timewarn_24 = new System.Windows.Forms.Label();
            this.checkBox_calib24 = new BrariRex.MioCheckbox();
            this.label51 = new System.Windows.Forms.Label();
            this.CalibDateTo_24 = new System.Windows.Forms.DateTimePicker();
            this.color_24 = new System.Windows.Forms.Label();
            this.CalibDateFrom_24 = new System.Windows.Forms.DateTimePicker();
            this.label109 = new System.Windows.Forms.Label();
            this.panel45 = new System.Windows.Forms.Panel();
            this.timealert_28 = new System.Windows.Forms.Label();
            this.timewarn_28 = new System.Windows.Forms.Label();
            this.checkBox_calib28 = new BrariRex.MioCheckbox();
            this.label66 = new System.Windows.Forms.Label();
            this.CalibDateTo_28 = new System.Windows.Forms.DateTimePicker();
            this.CalibDateFrom_28 = new System.Windows.Forms.DateTimePicker();
            this.color_28 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.panel25 = new System.Windows.Forms.Panel();
            this.checkBox_calib4 = new BrariRex.MioCheckbox();
            this.label37 = new System.Windows.Forms.Label();
            this.panel33 = new System.Windows.Forms.Panel();
            this.timealert_12 = new System.Windows.Forms.Label();
            this.timewarn_12 = new System.Windows.Forms.Label();
            this.checkBox_calib12 = new BrariRex.MioCheckbox();
            this.label47 = new System.Windows.Forms.Label();
            this.CalibDateTo_12 = new System.Windows.Forms.DateTimePicker();
            this.color_12 = new System.Windows.Forms.Label();
            this.CalibDateFrom_12 = new System.Windows.Forms.DateTimePicker();
            this.label80 = new System.Windows.Forms.Label();
            this.panel46 = new System.Windows.Forms.Panel();
            this.timealert_20 = new System.Windows.Forms.Label();
            this.timewarn_20 = new System.Windows.Forms.Label();
            this.checkBox_calib20 = new BrariRex.MioCheckbox();
            this.label48 = new System.Windows.Forms.Label();
            this.CalibDateTo_20 = new System.Windows.Forms.DateTimePicker();
            this.color_20 = new System.Windows.Forms.Label();
            this.CalibDateFrom_20 = new System.Windows.Forms.DateTimePicker();
            this.label108 = new System.Windows.Forms.Label();
            this.label_colorSourceFile = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel58 = new System.Windows.Forms.Panel();
            this.checkBox_output_latlonalt = new BrariRex.MioCheckbox();
            this.comboBox_dbrFormat = new BrariRex.ComboBoxWithBorder();
            this.checkBox_output_las = new BrariRex.MioCheckbox();
            this.checkBox_output_dbr = new BrariRex.MioCheckbox();
            this.checkBox_output_xyz_detail = new BrariRex.MioCheckbox();
            this.comboBox_txtFormat = new BrariRex.ComboBoxWithBorder();
            this.checkBox_output_xyz = new BrariRex.MioCheckbox();
            this.mio_radioButton_output_normaldata = new BrariRex.MioRadioButton();
            this.panel57 = new System.Windows.Forms.Panel();
            this.mio_radioButton_output_mpd = new BrariRex.MioRadioButton();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox_intensityFilter = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.button_cancelprocess = new System.Windows.Forms.Button();
            this.button_output = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel56 = new System.Windows.Forms.Panel();
            this.comboBox_quality_output = new BrariRex.ComboBoxWithBorder();
            this.label32 = new System.Windows.Forms.Label();
            this.panel53 = new System.Windows.Forms.Panel();
            this.label71 = new System.Windows.Forms.Label();
            this.checkBox_limitMin = new BrariRex.MioCheckbox();
            this.panel55 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_intensityFilterUpper = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.checkBox_intensityFilter = new BrariRex.MioCheckbox();
            this.panel54 = new System.Windows.Forms.Panel();
            this.label72 = new System.Windows.Forms.Label();
            this.checkBox_limitMax = new BrariRex.MioCheckbox();
            this.panel52 = new System.Windows.Forms.Panel();
            this.label70 = new System.Windows.Forms.Label();
            this.checkBox_limit_fov = new BrariRex.MioCheckbox();
            this.label10 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.panel18 = new System.Windows.Forms.Panel();
            this.comboBox_outputColorMode = new BrariRex.ComboBoxWithBorder();
            this.panel_xyzoffset = new System.Windows.Forms.Panel();
            this.label92 = new System.Windows.Forms.Label();
            this.textBox_realtime_calib_sro = new System.Windows.Forms.TextBox();
            this.label93 = new System.Windows.Forms.Label();
            this.label_tvodeg = new System.Windows.Forms.Label();
            this.textBox_realtime_calib_tva = new System.Windows.Forms.TextBox();
            this.label_TVO = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.manualGradationTo = new System.Windows.Forms.TextBox();
            this.textBox_zOffset = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.manualGradationFrom = new System.Windows.Forms.TextBox();
            this.manualIntensityTo = new System.Windows.Forms.TextBox();
            this.manualIntensityFrom = new System.Windows.Forms.TextBox();
            this.panel_insoffset = new System.Windows.Forms.Panel();
            this.label77 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label69 = new System.Windows.Forms.Label();
            this.label_Geoid_value = new System.Windows.Forms.Label();
            this.label_Geoid2 = new System.Windows.Forms.Label();
            this.radioButton_output_ellapsoid = new BrariRex.MioRadioButton();
            this.label_Geoid = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.radioButton_output_fixed_geoid = new BrariRex.MioRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_readCalib = new System.Windows.Forms.Button();
            this.label64 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel_header = new System.Windows.Forms.Panel();
            this.panel_footer = new System.Windows.Forms.Panel();
            this.textBox_forceShiftValue = new System.Windows.Forms.TextBox();
            this.label_forceshift = new System.Windows.Forms.Label();
            this.label_version = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iNSファイルを開くIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pPファイルを追加PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sCNファイルを追加SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.調整値ファイル読込単独追加CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.初期キャリブレーション用ファイル作成TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ツールTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.キャリブレーションツールCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ビューアVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.時刻分割マップMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.処理PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.処理開始SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.処理中止AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプドキュメントを表示HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label26 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label90 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel19 = new System.Windows.Forms.Panel();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.pictureBox_stopProcess = new System.Windows.Forms.PictureBox();
            this.pictureBox_startprocess = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBoxCalib = new System.Windows.Forms.PictureBox();
            this.pictureBoxTime = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxNew = new System.Windows.Forms.PictureBox();
            this.mioMenuStrip1 = new BrariRex.MioMenuStrip();
            this.ファイルFToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.iNSファイルを開くIToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pPファイルを追加PToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sCNファイルを追加SToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.調整値ファイルを読込CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ツールTToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.時刻分割マップMToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.キャリブレーションツールCToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.初期キャリブレーション用ファイル作成TToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.解析出力PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_startProcess = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_stopProcess = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.帳票出力DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.photoProcessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示VToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ビューアVToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報VToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプドキュメントを表示HToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tESTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel38.SuspendLayout();
            this.panel20.SuspendLayout();
            this.panel30.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel39.SuspendLayout();
            this.panel37.SuspendLayout();
            this.panel26.SuspendLayout();
            this.panel29.SuspendLayout();
            this.panel40.SuspendLayout();
            this.panel36.SuspendLayout();
            this.panel31.SuspendLayout();
            this.panel23.SuspendLayout();
            this.panel41.SuspendLayout();
            this.panel50.SuspendLayout();
            this.panel42.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel49.SuspendLayout();
            this.panel43.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel48.SuspendLayout();
            this.panel44.SuspendLayout();
            this.panel34.SuspendLayout();
            this.panel27.SuspendLayout();
            this.panel47.SuspendLayout();
            this.panel45.SuspendLayout();
            this.panel25.SuspendLayout();
            this.panel33.SuspendLayout();
            this.panel46.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel58.SuspendLayout();
            this.panel57.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel56.SuspendLayout();
            this.panel53.SuspendLayout();
            this.panel55.SuspendLayout();
            this.panel54.SuspendLayout();
            this.panel52.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel_xyzoffset.SuspendLayout();
            this.panel_insoffset.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel_header.SuspendLayout();
            this.panel_footer.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_stopProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_startprocess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCalib)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNew)).BeginInit();
            this.mioMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(152)))), ((int)(((byte)(171)))));
            this.label25.ForeColor = System.Drawing.Color.White;
            this.label25.Name = "label25";
            // 
            // CalibDateFrom_entire
            // 
            resources.ApplyResources(this.CalibDateFrom_entire, "CalibDateFrom_entire");
            this.CalibDateFrom_entire.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_entire.Name = "CalibDateFrom_entire";
            this.CalibDateFrom_entire.TabStop = false;
            this.CalibDateFrom_entire.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_entire.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateTo_entire
            // 
            resources.ApplyResources(this.CalibDateTo_entire, "CalibDateTo_entire");
            this.CalibDateTo_entire.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_entire.Name = "CalibDateTo_entire";
            this.CalibDateTo_entire.TabStop = false;
            this.CalibDateTo_entire.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_entire.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // label_outputPoints
            // 
            resources.ApplyResources(this.label_outputPoints, "label_outputPoints");
            this.label_outputPoints.ForeColor = System.Drawing.Color.White;
            this.label_outputPoints.Name = "label_outputPoints";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // button_getFileIMU
            // 
            resources.ApplyResources(this.button_getFileIMU, "button_getFileIMU");
            this.button_getFileIMU.ForeColor = System.Drawing.Color.Black;
            this.button_getFileIMU.Name = "button_getFileIMU";
            this.button_getFileIMU.UseVisualStyleBackColor = true;
            this.button_getFileIMU.Click += new System.EventHandler(this.button_getFileIMU_Click);
            // 
            // button_getfileScanner
            // 
            resources.ApplyResources(this.button_getfileScanner, "button_getfileScanner");
            this.button_getfileScanner.ForeColor = System.Drawing.Color.Black;
            this.button_getfileScanner.Name = "button_getfileScanner";
            this.button_getfileScanner.UseVisualStyleBackColor = true;
            this.button_getfileScanner.Click += new System.EventHandler(this.button_getfileScanner_Click);
            // 
            // textBox_imuDataFile
            // 
            resources.ApplyResources(this.textBox_imuDataFile, "textBox_imuDataFile");
            this.textBox_imuDataFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_imuDataFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_imuDataFile.ForeColor = System.Drawing.Color.White;
            this.textBox_imuDataFile.Name = "textBox_imuDataFile";
            this.textBox_imuDataFile.ReadOnly = true;
            this.textBox_imuDataFile.TextChanged += new System.EventHandler(this.textBox_imuDataFile_TextChanged);
            // 
            // textBox_scannerDataFile
            // 
            resources.ApplyResources(this.textBox_scannerDataFile, "textBox_scannerDataFile");
            this.textBox_scannerDataFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_scannerDataFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_scannerDataFile.ForeColor = System.Drawing.Color.White;
            this.textBox_scannerDataFile.Name = "textBox_scannerDataFile";
            this.textBox_scannerDataFile.TextChanged += new System.EventHandler(this.textBox_scannerDataFile_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // textBox_imuDataPPFile
            // 
            resources.ApplyResources(this.textBox_imuDataPPFile, "textBox_imuDataPPFile");
            this.textBox_imuDataPPFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_imuDataPPFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_imuDataPPFile.ForeColor = System.Drawing.Color.White;
            this.textBox_imuDataPPFile.Name = "textBox_imuDataPPFile";
            this.textBox_imuDataPPFile.ReadOnly = true;
            this.textBox_imuDataPPFile.TextChanged += new System.EventHandler(this.textBox_imuDataPPFile_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // button_getFileIMUPP
            // 
            resources.ApplyResources(this.button_getFileIMUPP, "button_getFileIMUPP");
            this.button_getFileIMUPP.ForeColor = System.Drawing.Color.Black;
            this.button_getFileIMUPP.Name = "button_getFileIMUPP";
            this.button_getFileIMUPP.UseVisualStyleBackColor = true;
            this.button_getFileIMUPP.Click += new System.EventHandler(this.button_getFileIMUPP_Click);
            // 
            // button_selectOutputFolder
            // 
            resources.ApplyResources(this.button_selectOutputFolder, "button_selectOutputFolder");
            this.button_selectOutputFolder.ForeColor = System.Drawing.Color.Black;
            this.button_selectOutputFolder.Name = "button_selectOutputFolder";
            this.button_selectOutputFolder.UseVisualStyleBackColor = true;
            this.button_selectOutputFolder.Click += new System.EventHandler(this.button_selectOutputFolder_Click);
            // 
            // textBox_outputFolder
            // 
            resources.ApplyResources(this.textBox_outputFolder, "textBox_outputFolder");
            this.textBox_outputFolder.Name = "textBox_outputFolder";
            this.textBox_outputFolder.TextChanged += new System.EventHandler(this.textBox_outputFolder_TextChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Name = "label9";
            // 
            // label1_imulogLabel
            // 
            resources.ApplyResources(this.label1_imulogLabel, "label1_imulogLabel");
            this.label1_imulogLabel.ForeColor = System.Drawing.Color.White;
            this.label1_imulogLabel.Name = "label1_imulogLabel";
            // 
            // label1_imuCenterLabel
            // 
            resources.ApplyResources(this.label1_imuCenterLabel, "label1_imuCenterLabel");
            this.label1_imuCenterLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.label1_imuCenterLabel.ForeColor = System.Drawing.Color.White;
            this.label1_imuCenterLabel.Name = "label1_imuCenterLabel";
            // 
            // label1_version
            // 
            resources.ApplyResources(this.label1_version, "label1_version");
            this.label1_version.ForeColor = System.Drawing.Color.White;
            this.label1_version.Name = "label1_version";
            // 
            // textBox_mabiki
            // 
            resources.ApplyResources(this.textBox_mabiki, "textBox_mabiki");
            this.textBox_mabiki.Name = "textBox_mabiki";
            // 
            // textBox_fov
            // 
            this.textBox_fov.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_fov.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_fov, "textBox_fov");
            this.textBox_fov.ForeColor = System.Drawing.Color.White;
            this.textBox_fov.Name = "textBox_fov";
            this.textBox_fov.TextChanged += new System.EventHandler(this.textBox_fov_TextChanged);
            // 
            // textBox_minLeninMM
            // 
            this.textBox_minLeninMM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_minLeninMM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_minLeninMM, "textBox_minLeninMM");
            this.textBox_minLeninMM.ForeColor = System.Drawing.Color.White;
            this.textBox_minLeninMM.Name = "textBox_minLeninMM";
            this.textBox_minLeninMM.TextChanged += new System.EventHandler(this.textBox_minLeninMM_TextChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Name = "label13";
            this.label13.Click += new System.EventHandler(this.label13_Click);
            // 
            // textBox_maxLenInMM
            // 
            this.textBox_maxLenInMM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_maxLenInMM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_maxLenInMM, "textBox_maxLenInMM");
            this.textBox_maxLenInMM.ForeColor = System.Drawing.Color.White;
            this.textBox_maxLenInMM.Name = "textBox_maxLenInMM";
            this.textBox_maxLenInMM.TextChanged += new System.EventHandler(this.textBox_maxLenInMM_TextChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Name = "label15";
            this.label15.Click += new System.EventHandler(this.label13_Click);
            // 
            // CalibDateFrom_1
            // 
            this.CalibDateFrom_1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_1, "CalibDateFrom_1");
            this.CalibDateFrom_1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_1.Name = "CalibDateFrom_1";
            this.CalibDateFrom_1.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_1.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // timealert_5
            // 
            resources.ApplyResources(this.timealert_5, "timealert_5");
            this.timealert_5.BackColor = System.Drawing.Color.Red;
            this.timealert_5.ForeColor = System.Drawing.Color.White;
            this.timealert_5.Name = "timealert_5";
            this.timealert_5.Click += new System.EventHandler(this.timealert_5_Click);
            // 
            // timealert_4
            // 
            resources.ApplyResources(this.timealert_4, "timealert_4");
            this.timealert_4.BackColor = System.Drawing.Color.Red;
            this.timealert_4.ForeColor = System.Drawing.Color.White;
            this.timealert_4.Name = "timealert_4";
            this.timealert_4.Click += new System.EventHandler(this.timealert_4_Click);
            // 
            // timealert_3
            // 
            resources.ApplyResources(this.timealert_3, "timealert_3");
            this.timealert_3.BackColor = System.Drawing.Color.Red;
            this.timealert_3.ForeColor = System.Drawing.Color.White;
            this.timealert_3.Name = "timealert_3";
            this.timealert_3.Click += new System.EventHandler(this.timealert_3_Click);
            // 
            // timealert_6
            // 
            resources.ApplyResources(this.timealert_6, "timealert_6");
            this.timealert_6.BackColor = System.Drawing.Color.Red;
            this.timealert_6.ForeColor = System.Drawing.Color.White;
            this.timealert_6.Name = "timealert_6";
            this.timealert_6.Click += new System.EventHandler(this.timealert_6_Click);
            // 
            // timealert_2
            // 
            resources.ApplyResources(this.timealert_2, "timealert_2");
            this.timealert_2.BackColor = System.Drawing.Color.Red;
            this.timealert_2.ForeColor = System.Drawing.Color.White;
            this.timealert_2.Name = "timealert_2";
            this.timealert_2.Click += new System.EventHandler(this.timealert_2_Click);
            // 
            // timealert_1
            // 
            resources.ApplyResources(this.timealert_1, "timealert_1");
            this.timealert_1.BackColor = System.Drawing.Color.Red;
            this.timealert_1.ForeColor = System.Drawing.Color.White;
            this.timealert_1.Name = "timealert_1";
            this.timealert_1.Click += new System.EventHandler(this.timealert_1_Click);
            // 
            // CalibDateFrom_6
            // 
            this.CalibDateFrom_6.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_6, "CalibDateFrom_6");
            this.CalibDateFrom_6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_6.Name = "CalibDateFrom_6";
            this.CalibDateFrom_6.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_6.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateFrom_5
            // 
            this.CalibDateFrom_5.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_5, "CalibDateFrom_5");
            this.CalibDateFrom_5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_5.Name = "CalibDateFrom_5";
            this.CalibDateFrom_5.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_5.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateFrom_4
            // 
            this.CalibDateFrom_4.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_4, "CalibDateFrom_4");
            this.CalibDateFrom_4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_4.Name = "CalibDateFrom_4";
            this.CalibDateFrom_4.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_4.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateFrom_3
            // 
            this.CalibDateFrom_3.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_3, "CalibDateFrom_3");
            this.CalibDateFrom_3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_3.Name = "CalibDateFrom_3";
            this.CalibDateFrom_3.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_3.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateFrom_2
            // 
            this.CalibDateFrom_2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateFrom_2, "CalibDateFrom_2");
            this.CalibDateFrom_2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateFrom_2.Name = "CalibDateFrom_2";
            this.CalibDateFrom_2.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateFrom_2.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateTo_6
            // 
            this.CalibDateTo_6.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_6, "CalibDateTo_6");
            this.CalibDateTo_6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_6.Name = "CalibDateTo_6";
            this.CalibDateTo_6.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_6.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateTo_5
            // 
            this.CalibDateTo_5.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_5, "CalibDateTo_5");
            this.CalibDateTo_5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_5.Name = "CalibDateTo_5";
            this.CalibDateTo_5.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_5.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateTo_4
            // 
            this.CalibDateTo_4.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_4, "CalibDateTo_4");
            this.CalibDateTo_4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_4.Name = "CalibDateTo_4";
            this.CalibDateTo_4.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_4.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateTo_3
            // 
            this.CalibDateTo_3.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_3, "CalibDateTo_3");
            this.CalibDateTo_3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_3.Name = "CalibDateTo_3";
            this.CalibDateTo_3.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_3.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateTo_2
            // 
            this.CalibDateTo_2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_2, "CalibDateTo_2");
            this.CalibDateTo_2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_2.Name = "CalibDateTo_2";
            this.CalibDateTo_2.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_2.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // CalibDateTo_1
            // 
            this.CalibDateTo_1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.CalibDateTo_1, "CalibDateTo_1");
            this.CalibDateTo_1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CalibDateTo_1.Name = "CalibDateTo_1";
            this.CalibDateTo_1.ValueChanged += new System.EventHandler(this.CalibDateFrom_10_ValueChanged);
            this.CalibDateTo_1.Validated += new System.EventHandler(this.CalibDateFrom_10_Validated);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Name = "label20";
            this.label20.Click += new System.EventHandler(this.label20_Click);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Name = "label19";
            this.label19.Click += new System.EventHandler(this.label19_Click);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Name = "label18";
            this.label18.Click += new System.EventHandler(this.label18_Click);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Name = "label21";
            this.label21.Click += new System.EventHandler(this.label21_Click);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Name = "label17";
            this.label17.Click += new System.EventHandler(this.label17_Click);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Name = "label16";
            // 
            // label_FileProgress
            // 
            resources.ApplyResources(this.label_FileProgress, "label_FileProgress");
            this.label_FileProgress.ForeColor = System.Drawing.Color.White;
            this.label_FileProgress.Name = "label_FileProgress";
            // 
            // textBox_range2
            // 
            this.textBox_range2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.textBox_range2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_range2, "textBox_range2");
            this.textBox_range2.ForeColor = System.Drawing.Color.White;
            this.textBox_range2.Name = "textBox_range2";
            this.textBox_range2.ReadOnly = true;
            this.textBox_range2.TabStop = false;
            this.textBox_range2.Enter += new System.EventHandler(this.textBox_range2_Enter);
            // 
            // textBox_range
            // 
            this.textBox_range.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.textBox_range.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox_range, "textBox_range");
            this.textBox_range.ForeColor = System.Drawing.Color.White;
            this.textBox_range.Name = "textBox_range";
            this.textBox_range.ReadOnly = true;
            this.textBox_range.TabStop = false;
            this.textBox_range.Enter += new System.EventHandler(this.textBox_range_Enter);
            // 
            // textBox_fixed_geoid
            // 
            this.textBox_fixed_geoid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.textBox_fixed_geoid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_fixed_geoid, "textBox_fixed_geoid");
            this.textBox_fixed_geoid.ForeColor = System.Drawing.Color.White;
            this.textBox_fixed_geoid.Name = "textBox_fixed_geoid";
            this.textBox_fixed_geoid.TextChanged += new System.EventHandler(this.textBox_fixed_geoid_TextChanged);
            // 
            // color_4
            // 
            resources.ApplyResources(this.color_4, "color_4");
            this.color_4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.color_4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_4.ForeColor = System.Drawing.Color.White;
            this.color_4.Name = "color_4";
            this.color_4.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_4.Click += new System.EventHandler(this.color_box_Click);
            // 
            // color_1
            // 
            resources.ApplyResources(this.color_1, "color_1");
            this.color_1.BackColor = System.Drawing.Color.Red;
            this.color_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_1.ForeColor = System.Drawing.Color.White;
            this.color_1.Name = "color_1";
            this.color_1.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_1.Click += new System.EventHandler(this.color_box_Click);
            // 
            // color_2
            // 
            resources.ApplyResources(this.color_2, "color_2");
            this.color_2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.color_2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_2.ForeColor = System.Drawing.Color.White;
            this.color_2.Name = "color_2";
            this.color_2.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_2.Click += new System.EventHandler(this.color_box_Click);
            // 
            // timewarn_5
            // 
            resources.ApplyResources(this.timewarn_5, "timewarn_5");
            this.timewarn_5.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_5.ForeColor = System.Drawing.Color.Black;
            this.timewarn_5.Name = "timewarn_5";
            // 
            // color_5
            // 
            resources.ApplyResources(this.color_5, "color_5");
            this.color_5.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.color_5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_5.ForeColor = System.Drawing.Color.White;
            this.color_5.Name = "color_5";
            this.color_5.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_5.Click += new System.EventHandler(this.color_box_Click);
            // 
            // color_6
            // 
            resources.ApplyResources(this.color_6, "color_6");
            this.color_6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.color_6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_6.ForeColor = System.Drawing.Color.White;
            this.color_6.Name = "color_6";
            this.color_6.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_6.Click += new System.EventHandler(this.color_box_Click);
            // 
            // timewarn_4
            // 
            resources.ApplyResources(this.timewarn_4, "timewarn_4");
            this.timewarn_4.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_4.ForeColor = System.Drawing.Color.Black;
            this.timewarn_4.Name = "timewarn_4";
            // 
            // color_3
            // 
            resources.ApplyResources(this.color_3, "color_3");
            this.color_3.BackColor = System.Drawing.Color.Yellow;
            this.color_3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.color_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.color_3.ForeColor = System.Drawing.Color.White;
            this.color_3.Name = "color_3";
            this.color_3.BackColorChanged += new System.EventHandler(this.color_BackColorChanged);
            this.color_3.Click += new System.EventHandler(this.color_box_Click);
            // 
            // timewarn_3
            // 
            resources.ApplyResources(this.timewarn_3, "timewarn_3");
            this.timewarn_3.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_3.ForeColor = System.Drawing.Color.Black;
            this.timewarn_3.Name = "timewarn_3";
            this.timewarn_3.Click += new System.EventHandler(this.timewarn_3_Click);
            // 
            // timewarn_6
            // 
            resources.ApplyResources(this.timewarn_6, "timewarn_6");
            this.timewarn_6.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_6.ForeColor = System.Drawing.Color.Black;
            this.timewarn_6.Name = "timewarn_6";
            // 
            // timewarn_2
            // 
            resources.ApplyResources(this.timewarn_2, "timewarn_2");
            this.timewarn_2.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_2.ForeColor = System.Drawing.Color.Black;
            this.timewarn_2.Name = "timewarn_2";
            this.timewarn_2.Click += new System.EventHandler(this.timewarn_2_Click);
            // 
            // timewarn_1
            // 
            resources.ApplyResources(this.timewarn_1, "timewarn_1");
            this.timewarn_1.BackColor = System.Drawing.Color.Yellow;
            this.timewarn_1.ForeColor = System.Drawing.Color.Black;
            this.timewarn_1.Name = "timewarn_1";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.label38.ForeColor = System.Drawing.Color.White;
            this.label38.Name = "label38";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // label_insarea
            // 
            resources.ApplyResources(this.label_insarea, "label_insarea");
            this.label_insarea.ForeColor = System.Drawing.Color.White;
            this.label_insarea.Name = "label_insarea";
            // 
            // label_instime
            // 
            resources.ApplyResources(this.label_instime, "label_instime");
            this.label_instime.ForeColor = System.Drawing.Color.White;
            this.label_instime.Name = "label_instime";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.ForeColor = System.Drawing.Color.White;
            this.label30.Name = "label30";
            // 
            // comboBox_realtimeCab_mabiki
            // 
            this.comboBox_realtimeCab_mabiki.FormattingEnabled = true;
            this.comboBox_realtimeCab_mabiki.Items.AddRange(new object[] {
            resources.GetString("comboBox_realtimeCab_mabiki.Items"),
            resources.GetString("comboBox_realtimeCab_mabiki.Items1"),
            resources.GetString("comboBox_realtimeCab_mabiki.Items2"),
            resources.GetString("comboBox_realtimeCab_mabiki.Items3"),
            resources.GetString("comboBox_realtimeCab_mabiki.Items4"),
            resources.GetString("comboBox_realtimeCab_mabiki.Items5"),
            resources.GetString("comboBox_realtimeCab_mabiki.Items6"),
            resources.GetString("comboBox_realtimeCab_mabiki.Items7"),
            resources.GetString("comboBox_realtimeCab_mabiki.Items8")});
            resources.ApplyResources(this.comboBox_realtimeCab_mabiki, "comboBox_realtimeCab_mabiki");
            this.comboBox_realtimeCab_mabiki.Name = "comboBox_realtimeCab_mabiki";
            this.comboBox_realtimeCab_mabiki.SelectedValueChanged += new System.EventHandler(this.comboBox_realtimeCab_mabiki_SelectedValueChanged);
            // 
            // textBox_realtime_calib_heading
            // 
            this.textBox_realtime_calib_heading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_realtime_calib_heading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_realtime_calib_heading, "textBox_realtime_calib_heading");
            this.textBox_realtime_calib_heading.ForeColor = System.Drawing.Color.White;
            this.textBox_realtime_calib_heading.Name = "textBox_realtime_calib_heading";
            this.textBox_realtime_calib_heading.TextChanged += new System.EventHandler(this.textBox_realtime_calib_TextChanged);
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.ForeColor = System.Drawing.Color.White;
            this.label59.Name = "label59";
            // 
            // textBox_realtime_calib_pitch
            // 
            this.textBox_realtime_calib_pitch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_realtime_calib_pitch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_realtime_calib_pitch, "textBox_realtime_calib_pitch");
            this.textBox_realtime_calib_pitch.ForeColor = System.Drawing.Color.White;
            this.textBox_realtime_calib_pitch.Name = "textBox_realtime_calib_pitch";
            this.textBox_realtime_calib_pitch.TextChanged += new System.EventHandler(this.textBox_realtime_calib_TextChanged);
            // 
            // textBox_realtime_calib_roll
            // 
            this.textBox_realtime_calib_roll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.textBox_realtime_calib_roll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_realtime_calib_roll, "textBox_realtime_calib_roll");
            this.textBox_realtime_calib_roll.ForeColor = System.Drawing.Color.White;
            this.textBox_realtime_calib_roll.Name = "textBox_realtime_calib_roll";
            this.textBox_realtime_calib_roll.TextChanged += new System.EventHandler(this.textBox_realtime_calib_TextChanged);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.label_insarea);
            this.panel4.Controls.Add(this.panel12);
            this.panel4.Controls.Add(this.panel11);
            this.panel4.Controls.Add(this.panel10);
            this.panel4.Controls.Add(this.panel13);
            this.panel4.Controls.Add(this.panel15);
            this.panel4.Controls.Add(this.panel14);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Name = "label14";
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.panel12.Controls.Add(this.textBox_scannerDataFile);
            this.panel12.Controls.Add(this.mioButton3);
            this.panel12.Controls.Add(this.label2);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // mioButton3
            // 
            this.mioButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mioButton3.DisplayColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.mioButton3.DisplayText = "...";
            resources.ApplyResources(this.mioButton3, "mioButton3");
            this.mioButton3.ForeColor = System.Drawing.Color.White;
            this.mioButton3.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(180)))), ((int)(((byte)(200)))));
            this.mioButton3.MouseHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(140)))));
            this.mioButton3.Name = "mioButton3";
            this.mioButton3.TabStop = false;
            this.mioButton3.TextLocation_X = 4;
            this.mioButton3.TextLocation_Y = 0;
            this.mioButton3.UseVisualStyleBackColor = true;
            this.mioButton3.Click += new System.EventHandler(this.button_getfileScanner_Click);
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.panel11.Controls.Add(this.mioButton2);
            this.panel11.Controls.Add(this.textBox_imuDataPPFile);
            this.panel11.Controls.Add(this.label5);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // mioButton2
            // 
            this.mioButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mioButton2.DisplayColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.mioButton2.DisplayText = "...";
            resources.ApplyResources(this.mioButton2, "mioButton2");
            this.mioButton2.ForeColor = System.Drawing.Color.White;
            this.mioButton2.MouseClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(180)))), ((int)(((byte)(200)))));
            this.mioButton2.MouseHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(140)))));
            this.mioButton2.Name = "mioButton2";
            this.mioButton2.TabStop = false;
            this.mioButton2.TextLocation_X = 4;
            this.mioButton2.TextLocation_Y = 0;
            this.mioButton2.UseVisualStyleBackColor = true;
            this.mioButton2.Click += new System.EventHandler(this.button_getFileIMUPP_Click);
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(83)))), ((int)(((byte)(83)))));
            this.panel10.Controls.Add(this.mioButton1);
            this.panel10.Controls.Add(this.textBox_imuDataFile);
            this.panel10.Controls.Add(this.label1);
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // mioButton1
            // 
            this.mioButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mioButton1.DisplayColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.mioButton1.DisplayText = "...";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
