/*
 * Lets the operator pick an INS or IMU log, a post-processing file and scanner files, fills the
 * related form fields and the shared `setting` object, and then starts a processing run. Choosing
 * an INS file, by dialog or at load, fires textBox_imuDataFile_TextChanged. That handler loads
 * stored settings, finds companion .pp/.ppb and .scn files in the same folder through SetPPfile
 * and SetSCfile, and reads the log's time range, centre position and geoid height. The text boxes'
 * TextChanged handlers copy their contents into `setting`, so startProcess reads paths from
 * `setting` rather than from the controls. startProcess checks the inputs, narrows the scan list
 * to the enabled time filters, asks before overwriting existing results, hands everything to
 * MainProcess and restores the controls through inProcess.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using System.Runtime.InteropServices;
using Microsoft.WindowsAPICodePack.Dialogs;
using DotSpatial.Projections;
using System.IO;
using weltaRix;
namespace OpenTKLib
{
    public partial class IlsLiderProcessingMainForm : Form
    {
        /// <summary>
        /// Assigning the text box fires textBox_imuDataPPFile_TextChanged, which checks the file
        /// against the INS file name and may clear the box; the setting is then written with the
        /// passed name. DoEvents lets the form repaint while the caller keeps working.
        /// </summary>
        internal void SetPPfile(string ppfname)
        {
            textBox_imuDataPPFile.Text = ppfname;
            setting.insPPFileFullPath = ppfname;
            Application.DoEvents();
        }
        /// <summary>
        /// Shows the given scanner files one per line, joined with "\r\n". Empty entries are
        /// skipped, and a file in the same folder as the INS file is shown by name only. For an INS
        /// file in D:\a and scans D:\a\s1.scn and E:\b\s2.scn, the box reads "s1.scn" and then
        /// "E:\b\s2.scn". Setting the text fires textBox_scannerDataFile_TextChanged, which
        /// rebuilds setting.scanFilePathes; startProcess later resolves the bare names against the
        /// INS folder.
        /// </summary>
        internal void SetSCfile(string[] scfnames)
        {
            string tmp = "";
            for (int i = 0; i < scfnames.Length; i++)
            {
                if (scfnames[i] != "")
                {
                    if (Path.GetDirectoryName(setting.insFileFullPath) == Path.GetDirectoryName(scfnames[i]))
                    {
                        tmp += Path.GetFileName(scfnames[i]) + "\r\n";
                    }
                    else
                    {
                        tmp += scfnames[i] + "\r\n";
                    }

                }
            }
            // Drops the "\r\n" added after the last name.
            tmp = tmp.Substring(0, tmp.Length - 2);
            textBox_scannerDataFile.Text = tmp;
            Application.DoEvents();
        }
        /// <summary>
        /// Runs when the form loads. A command-line argument equal to "tvo_on", once trimmed,
        /// lower-cased and stripped of spaces, shows the TVO controls. If a start INS file or
        /// folder was given, its path goes into textBox_imuDataFile, and that box's TextChanged
        /// handler loads the rest.
        /// </summary>
        private void OpenTKTestForm_Load(object sender, EventArgs e)
        {
            foreach (var a in Environment.GetCommandLineArgs())
            {
                if (a.Trim().ToLower().Replace(" ", "") == "tvo_on")
                {
                    label_TVO.Visible = true;
                    textBox_realtime_calib_tva.Visible = true;
                    label_tvodeg.Visible = true;
                    break;
                }
            }
            // forceStartShift also decides, in startProcess, whether the shift value is read from
            // this field.
            if (forceStartShift) {
                textBox_forceShiftValue.Visible = true;
                label_forceshift.Visible = true;
            }else {
                textBox_forceShiftValue.Visible = false;
                label_forceshift.Visible = false;
            }


            label_version.Text = "Ver. " + VERSION.major + " " + VERSION.minor + " build " + VERSION.builddate;

            proj4wrapper proj = new proj4wrapper();
            var proj2 = new weltaRix.proj4wrapper();

            label1_version.Text = "Version " + VERSION.major + " " + VERSION.minor + " build:" + VERSION.builddate;

            Application.DoEvents();

            string filePath = "";
            // A start file name takes precedence over a start folder.
            if (startINSfilename != "")
            {
                textBox_imuDataFile.Text = startINSfilename;
            }
            else if (startINSFoldername != "")
            {
                // Only the top level of the folder is searched, and .ins files come before .imu
                // files in the combined list.
                var insList = Directory.GetFiles(startINSFoldername, "*.ins", SearchOption.TopDirectoryOnly);
                var imuList = Directory.GetFiles(startINSFoldername, "*.imu", SearchOption.TopDirectoryOnly);

                List<string> insimuFiles = new List<string>();
                foreach (var insFpath in insList)
                {
                    insimuFiles.Add(insFpath);
                }
                foreach (var imuFpath in imuList)
                {
                    insimuFiles.Add(imuFpath);
                }

                var a = insimuFiles.ToArray();
                
                // With no log in the folder the code warns and leaves the path empty. With exactly
                // one it takes that file. With more than one the operator picks, starting in that
                // folder.
                if (a.Length == 0) {
                    MessageBox.Show(weltaRix.languageManager.getStr("NoImuDataInFolder_en"), weltaRix.languageManager.getStr("NoImuDataInFolder_en"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    filePath = "";
                }
                else if (a.Length == 1)
                {
                    filePath = a[0];
                }
                else { //2つ以上存在
                    OpenFileDialog d = new OpenFileDialog();

                    d.Filter = weltaRix.languageManager.getStr("INSFileSelection_en");
                    d.Title = weltaRix.languageManager.getStr("MultipleAdjustmentFileDetectedSelectOne_en");
                    d.RestoreDirectory = false;

                    d.InitialDirectory = startINSFoldername;

                    d.CheckFileExists = true;
                    d.Multiselect = false;

                    if (d.ShowDialog() == DialogResult.OK)
                    {
                        filePath = d.FileName;
                    }
                }
                // An empty or cancelled choice still reaches the text box, and its TextChanged
                // handler ignores any path that is not an existing file.
                textBox_imuDataFile.Text = filePath;
            }

        }

        

        /// <summary>
        /// Validates the inputs kept in setting, works out which scan files fall in the enabled
        /// time windows, asks before overwriting outputs and then runs MainProcess. A failed check
        /// shows a message and returns before MainProcess is created.
        /// </summary>
        private void startProcess()
        {
            string fpath = setting.insFileFullPath;
            string fpath2 = setting.insPPFileFullPath;
            string[] scPaths = setting.scanFilePathes.ToArray();

            continueToCalibFileNames = new List<string>();


            // Entries come from splitting the scanner box on '\n', so the '\r' left over from
            // "\r\n" is removed here.
            for (int i = 0; i < scPaths.Length; i++)
            {
                scPaths[i] = scPaths[i].Replace("\r", "").Replace("\n", "");
            }

            if (!File.Exists(fpath))
            {
                MessageBox.Show(weltaRix.languageManager.getStr("NoImuDataInFolder_en"), weltaRix.languageManager.getStr("Error_en"), MessageBoxButtons.OK);
                return;
            }

            // A missing post-processing file does not stop the run by itself: answering Yes
            // continues without it, and any other answer stops.
            if (!File.Exists(fpath2))
            {
                var d = MessageBox.Show(weltaRix.languageManager.getStr("PPFileDoesNotExist_en"), weltaRix.languageManager.getStr("NoImuDataInFolder_en"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (d != System.Windows.Forms.DialogResult.Yes) return;
            }


            List<string> existingScPaths = new List<string>();

            foreach (var scPath in scPaths)
            {
                string scPath2 = scPath;
                // A bare file name, as SetSCfile shows for scans beside the INS file, is checked
                // in the INS file's folder. The entry itself is kept as written, and the
                // output-path code below resolves it against the same folder.
                if (scPath2 == Path.GetFileName(scPath2))
                {
                    scPath2 = Path.GetDirectoryName(setting.insFileFullPath) + "\\" + scPath;
                }

                // Blank entries, such as the one an empty box leaves, are skipped. Any other scan
                // file that is missing stops the whole run.
                if (scPath.Trim() == "")
                    continue;
                if (!File.Exists(scPath2))
                {
                    MessageBox.Show(weltaRix.languageManager.getStr("ScannerDataDoesNotExist_en") + ":" + Path.GetFileName(scPath2), weltaRix.languageManager.getStr("Error_en"), MessageBoxButtons.OK);
                    return;
                }
                existingScPaths.Add(scPath);
            }
            // From here scPaths holds only existing, non-blank entries, in their listed order.
            scPaths = null;
            scPaths = new string[existingScPaths.Count];

            for (int i = 0; i < existingScPaths.Count; i++)
            {
                scPaths[i] = existingScPaths[i];
            }


            // The output folder is created before the remaining checks, so it can exist even when
            // the run stops below.
            if (!Directory.Exists(textBox_outputFolder.Text))
            {
                Directory.CreateDirectory(textBox_outputFolder.Text);
            }

            // Without a positive EPSG code the run stops after opening the selection dialog, and
            // the operator has to start again once a datum is chosen.
            if (selectedEpsg <= 0)
            {
                MessageBox.Show(languageManager.getStr("NodatumspecifiedSelectOne_en"), languageManager.getStr("Error_en"), MessageBoxButtons.OK);
                openEpsgSelectDialog();
                return;
            }

            // Only a warning; the run goes on with every scan file.
            if (setting.outputDataForAdjust && scPaths.Length > 1)
            {
                MessageBox.Show(languageManager.getStr("MultipleAdjustmentFileDetectedSelectOne_en"),
                    languageManager.getStr("Warning_en"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // minTime and maxTime become the earliest start and the latest end over the enabled
            // time filters. With no filter enabled they keep their seed values; maxTime then
            // precedes the scan times, so no scan is kept below.
            var minTime = new DateTime(2099, 1, 1);
            var maxTime = new DateTime(1970, 1, 1);
            for (int i = 0; i < TIMEDIVNUM; i++)
            {
                if (setting.filters[i].enabled)
                {
                    // A window whose start is not before its end stops the run.
                    if (setting.filters[i].outputFromTime >= setting.filters[i].outputToTime)
                    {
                        Application.UseWaitCursor = false;
                        Application.DoEvents();
                        MessageBox.Show(languageManager.getStr("TimeSkewCanNotProceed_en"), languageManager.getStr("Error_en"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (minTime > setting.filters[i].outputFromTime)
                        minTime = setting.filters[i].outputFromTime;
                    if (maxTime < setting.filters[i].outputToTime)
                        maxTime = setting.filters[i].outputToTime;
                }
            }

            //when appended sc file is not in the represent range of the time, this will remove such scan file
            List<DateTime> registereedScanTimeList = new List<DateTime>();
            // Maps each start time back to its path. A second scan with the same time makes Add
            // throw, and the catch below treats that like an unparsable name.
            Dictionary<DateTime, string> registereedScanTimeFilenameDict = new Dictionary<DateTime, string>();
            //register scanner time
            for (int i = 0; i < scPaths.Length; i++)
            {
                // The start time is read from the file name: "__" and "-" both act as separators,
                // and the second field must match yyyyMMdd_HHmmss. A name like
                // "A__yyyyMMdd_HHmmss" works, while a name with no separator throws and stops the
                // run.
                var afterprefix = Path.GetFileNameWithoutExtension(scPaths[i]);


                var dttime = new DateTime(1970, 1, 1);
                try
                {
                    dttime = DateTime.ParseExact(afterprefix.Replace("__", ",").Replace("-", ",").Split(',')[1],
                 "yyyyMMdd_HHmmss", null);
                    registereedScanTimeList.Add(dttime);
                    registereedScanTimeFilenameDict.Add(dttime, scPaths[i]);
                }
                catch (Exception e)
                {
                    MessageBox.Show(weltaRix.languageManager.getStr("ScanFileWasRenamed_en"), weltaRix.languageManager.getStr("NoImuDataInFolder_en"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            }

            // Sorting lets each scan be treated as lasting until the next scan begins.
            registereedScanTimeList.Sort();

            List<DateTime> inscanPaths = new List<DateTime>();

            // A scan is kept when it starts no later than maxTime and the following scan starts no
            // earlier than minTime; the last scan only needs the first test. Take scans at 10:00,
            // 10:10 and 10:20 with one window 10:12–10:15. The 10:00 scan is dropped because 10:10
            // is before 10:12. The 10:10 scan is kept. The 10:20 scan is dropped because it starts
            // after 10:15.
            for (int i = 0; i < registereedScanTimeList.Count; i++)
            {
                if (registereedScanTimeList[i] > maxTime)
                {
                    continue;
                }
                if (i == registereedScanTimeList.Count - 1)
                {
                    inscanPaths.Add(registereedScanTimeList[i]);
                    continue;
                }
                if (registereedScanTimeList[i + 1] < minTime)
                {
                    continue;
                }
                inscanPaths.Add(registereedScanTimeList[i]);
            }

            // scPaths is rebuilt in start-time order, which may differ from the order in which the
            // files were listed.
            scPaths = new string[inscanPaths.Count];

            for (int i = 0; i < inscanPaths.Count; i++)
            {
                scPaths[i] = registereedScanTimeFilenameDict[inscanPaths[i]];
            }




            // Collects outputs that already exist, with names built from the scan name, the
            // postfix and each enabled format and window, so the operator can confirm overwriting
            // them.
            List<string> outputFilepath = new List<string>();


            string postfix = "";

            // The names checked here carry "_pp" only when the PP text box names an existing file.
            if (File.Exists(textBox_imuDataPPFile.Text))
            {
                postfix = "_pp";
            }

            string fnamepath = "";
            for (int i = 0; i < scPaths.Length; i++)
            {
                // Path.Combine returns eachPath unchanged when it is rooted, so only bare names
                // take the INS file's folder.
                var eachPath = scPaths[i];
                // Results go beside the scan file (a bare name is in the INS file's folder).
                string scDir = Path.GetDirectoryName(Path.Combine(Path.GetDirectoryName(fpath), eachPath));
                for (int j = 0; j < TIMEDIVNUM; j++)
                {
                    if (setting.filters[j].enabled)
                    {
                        if (setting.exportInXyz)
                        {
                            // Name pattern: <scan name><postfix>_<from HHmmss>-<to HHmmss>.<ext>
                            // under <scan file folder>\Result\<format>\. For example,
                            // "A__20230401_101500_pp_101600-102000.las".
                            fnamepath = scDir + "\\Result\\Txt\\"
                            + Path.GetFileNameWithoutExtension(eachPath) + postfix + "_"
                            + setting.filters[j].outputFromTime.ToString("HHmmss") + "-" + setting.filters[j].outputToTime.ToString("HHmmss") + ".txt";

                            if (File.Exists(fnamepath))
                            {
                                outputFilepath.Add(fnamepath);
                            }
                        }

                        if (setting.exportDetailBinaryRow)
                        {
                            fnamepath = scDir + "\\Result\\Dbr\\"
                            + Path.GetFileNameWithoutExtension(eachPath) + postfix + "_"
                            + setting.filters[j].outputFromTime.ToString("HHmmss") + "-" + setting.filters[j].outputToTime.ToString("HHmmss") + ".dbr";
                            if (File.Exists(fnamepath))
                            {
                                outputFilepath.Add(fnamepath);
                            }
                        }

                        if (setting.exportInLas)
                        {
                            fnamepath = scDir + "\\Result\\Las\\"
                            + Path.GetFileNameWithoutExtension(eachPath) + postfix + "_"
                           + setting.filters[j].outputFromTime.ToString("HHmmss") + "-" + setting.filters[j].outputToTime.ToString("HHmmss") + ".las";
                            if (File.Exists(fnamepath))
                            {
                                outputFilepath.Add(fnamepath);
                            }
                        }

                        if (setting.exportInLatLon)
                        {
                            fnamepath = scDir + "\\Result\\Lla\\"
                            + Path.GetFileNameWithoutExtension(eachPath) + postfix + "_"
                            + setting.filters[j].outputFromTime.ToString("HHmmss") + "-" + setting.filters[j].outputToTime.ToString("HHmmss") + ".lla";
                            if (File.Exists(fnamepath))
                            {
                                outputFilepath.Add(fnamepath);
                            }
                        }



                    }
                }

                // The calibration file has one name per scan with no time window in it, because it
                // is built outside the filter loop.
                if (setting.outputDataForAdjust)
                {
                    fnamepath = scDir + "\\Calibration\\"
                        + Path.GetFileNameWithoutExtension(eachPath) + ".mpd2";
                    if (File.Exists(fnamepath))
                    {
                        outputFilepath.Add(fnamepath);
                    }
                }
            }


            // The prompt lists the count and then the file names only, one per line. Answering No
            // cancels the run before anything is processed.
            if (outputFilepath.Count > 0)
            {
                string cmes = "";
                for (int i = 0; i < outputFilepath.Count; i++)
                {
                    cmes = cmes + "\n" + Path.GetFileName(outputFilepath[i]);
                }

                if (MessageBox.Show(
                    languageManager.getStr("OutputOverwriteConfifirmation_1_en") +
                    outputFilepath.Count + languageManager.getStr("OutputOverwriteConfifirmation_2_en")
                    + cmes, weltaRix.languageManager.getStr("NoImuDataInFolder_en"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }


            //\\\\\\\\\\\\\\\\\\\\\\\\\\\\\\処理開始★★★★★★★★★★★★★
            processStopFlag = false;
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            // inProcess(true) locks the file inputs and enables the stop controls until
            // inProcess(false) at the end.
            inProcess(true);
            Stopwatch sp = new Stopwatch();
            sp.Start();

            // Copies the current form values MainProcess needs into a fresh subScreenSetting for
            // this run.
            subsetting = new subScreenSetting();

   

            subsetting.checkBox_output_latlonalt = this.checkBox_output_latlonalt.Checked;

            subsetting.colorSourcePicture = colorSourcePicture;

            subsetting.comboBox_outputColorMode = comboBox_outputColorMode.SelectedItem.ToString();

            // With nothing selected the first format is chosen, and that choice stays visible on
            // the form.
            if (this.comboBox_txtFormat.SelectedIndex == -1)
            {
                this.comboBox_txtFormat.SelectedIndex = 0;
            }
            if (comboBox_txtFormat.SelectedItem != null)
            {
                subsetting.comboBox_textFormat = this.comboBox_txtFormat.SelectedItem.ToString();
            }
            else
            {
                subsetting.comboBox_textFormat = "";
            }

            if (this.comboBox_dbrFormat.SelectedIndex == -1)
            {
                this.comboBox_dbrFormat.SelectedIndex = 0;
            }
            if (comboBox_dbrFormat.SelectedItem != null)
            {
                subsetting.comboBox_dbrFormat = this.comboBox_dbrFormat.SelectedItem.ToString();
            }
            else {
                subsetting.comboBox_dbrFormat = "";
            }

            subsetting.insEndTime = insEndTime;
            subsetting.insStartTime = insStartTime;
            subsetting.realtimeCab_mabiki = int.Parse(this.comboBox_realtimeCab_mabiki.Text);
            subsetting.textBox_imuDataFile = this.textBox_imuDataFile.Text;
            subsetting.textBox_outputFolder = this.textBox_outputFolder.Text;

            var proj = new proj4wrapper();

            // The geoid height from the settings is passed on only when elevation output is on;
            // otherwise zero is passed.
            double ippptZ = 0;
                if (setting.outputElevation)
                {
                    ippptZ = setting.geoidHeightUseForProcess;
                }
                else
                {
                    ippptZ = 0;
                }
            
            string selectedOutputFolder = textBox_outputFolder.Text;

            int timeSkew = 0;
            // A value that does not parse leaves timeSkew at 0.
            if (forceStartShift)
            {
                int.TryParse(textBox_forceShiftValue.Text, out timeSkew);
            }
            // MainProcess receives the filtered, time-sorted scan list, not the list shown in the
            // form.
            this.m = new MainProcess(fpath, fpath2,
                           scPaths, selectedOutputFolder, debugmode, this, setting, subsetting, selectedEpsg, ippptZ, TIMEDIVNUM, timeSkew);

            // The stop button takes the start button's place while the run is going, and the lines
            // after startProcesses swap them back.
            pictureBox_stopProcess.Location = new Point(pictureBox_startprocess.Location.X, pictureBox_startprocess.Location.Y);
            pictureBox_stopProcess.Visible = true;
            pictureBox_startprocess.Visible = false;

            m.startProcesses();

            pictureBox_stopProcess.Location = pictureBox_startprocess.Location;
            pictureBox_startprocess.Visible = true;
            pictureBox_stopProcess.Visible = false;


            dpp = null;
            GC.Collect();

            sp.Stop();
            if (this != null)
            {
                // A set processStopFlag suppresses the completion message and is cleared for the
                // next run.
                if (!processStopFlag)
                {
                    MessageBox.Show(this, languageManager.getStr("ProcessCompleted_en"), languageManager.getStr("Information_en"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    処理開始SToolStripMenuItem.Enabled = true;
                }
                else
                {
                    processStopFlag = false;
                }
            }

            inProcess(false);
            処理開始SToolStripMenuItem.Enabled = true;
            this.Cursor = Cursors.Default;
            Application.DoEvents();

        }

        /// <summary>
        /// Switches the form between running and idle. While running, the file inputs, browse
        /// buttons and start controls are disabled and the stop controls enabled. Idle reverses
        /// this and hides the progress bar and progress labels. Each branch calls DoEvents so the
        /// form redraws before the caller continues.
        /// </summary>
        private void inProcess(Boolean running)
        {
            if (running)
            {
                textBox_imuDataFile.Enabled = false;
                textBox_imuDataPPFile.Enabled = false;
                textBox_scannerDataFile.Enabled = false;
                button_getFileIMU.Enabled = false;
                button_getFileIMUPP.Enabled = false;
                button_getfileScanner.Enabled = false;
                progressBar1.Value = 1;
                textBox_outputFolder.Enabled = false;
                menu_startProcess.Enabled = false;
                menu_stopProcess.Enabled = true;

                pictureBox_startprocess.Enabled = false;
                pictureBox_stopProcess.Enabled = true;



                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
            }
            else
            {
                Cursor.Current = Cursors.Default;
                textBox_imuDataFile.Enabled = true;
                textBox_imuDataPPFile.Enabled = true;
                textBox_scannerDataFile.Enabled = true;
                button_getFileIMU.Enabled = true;
                button_getFileIMUPP.Enabled = true;
                button_getfileScanner.Enabled = true;
                progressBar1.Visible = false;
                label_outputPoints.Visible = false;
                progressBar1.Visible = false;
                label_FileProgress.Visible = false;
                textBox_outputFolder.Enabled = true;
                menu_startProcess.Enabled = true;
                menu_stopProcess.Enabled = false;


                pictureBox_startprocess.Enabled = true;
                pictureBox_stopProcess.Enabled = false;


                Cursor.Current = Cursors.Default;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// CheckFileExists is off, so a typed name that does not exist is accepted, and
        /// textBox_imuDataFile_TextChanged then does nothing with it. The dialog starts in the
        /// current INS file's folder when that file exists.
        /// </summary>
        private void button_getFileIMU_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();

            open.Filter = weltaRix.languageManager.getStr("INSFileSelection_en");
            //[ファイルの種類]ボックスに表示される選択肢を指定する
            open.Title = weltaRix.languageManager.getStr("SelectInsFile_en");
            //タイトルを設定する
            open.RestoreDirectory = true;

            //ダイアログが閉じる前に現在のディレクトリを復元
            if (File.Exists(textBox_imuDataFile.Text) && Directory.Exists(Path.GetDirectoryName(textBox_imuDataFile.Text)))
            {
                open.InitialDirectory = Path.GetDirectoryName(textBox_imuDataFile.Text);
            }
            open.CheckFileExists = false;
            if (open.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            //OKボタンがクリックされたとき
            textBox_imuDataFile.Text = open.FileName;
        }

        private void button_getfileScanner_Click(object sender, EventArgs e)
        {
            scanFileSelect();
            return;
        }
        /// <summary>
        /// Several scan files can be picked. Their full paths are joined with Environment.NewLine,
        /// and setting the text fires textBox_scannerDataFile_TextChanged. Unlike SetSCfile, names
        /// in the INS folder are not shortened here.
        /// </summary>
        private void scanFileSelect()
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = weltaRix.languageManager.getStr("SCNFileSelection_en");
            open.Title = weltaRix.languageManager.getStr("SelectSCNFile_en");
            open.RestoreDirectory = true;

            //ダイアログが閉じる前に現在のディレクトリを復元
            if (File.Exists(textBox_imuDataFile.Text) && Directory.Exists(Path.GetDirectoryName(textBox_imuDataFile.Text)))
            {
                open.InitialDirectory = Path.GetDirectoryName(textBox_imuDataFile.Text);
            }
            open.CheckFileExists = true;
            open.Multiselect = true;
            //存在しないファイルの名前が指定されたとき警告を表示する
            //デフォルトでTrueなので指定する必要はない
            if (open.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            //OKボタンがクリックされたとき
            string tmp = "";
            for (int i = 0; i < open.FileNames.Length; i++)
            {

                tmp += open.FileNames[i];
                if (i < open.FileNames.Length - 1)
                {
                    tmp += Environment.NewLine;
                }
            }
            textBox_scannerDataFile.Text = tmp;
        }
        /// <summary>
        /// Keeps setting.insPPFileFullPath in step with the box and decides whether the mpd output
        /// option may be used. An empty box selects normal output and disables that option. A path
        /// that does not exist leaves the option as it was.
        /// </summary>
        private void textBox_imuDataPPFile_TextChanged(object sender, EventArgs e)
        {
            setting.insPPFileFullPath = this.textBox_imuDataPPFile.Text;

            if (this.textBox_imuDataPPFile.Text == "")
            {
                mio_radioButton_output_normaldata.Checked = true;
                mio_radioButton_output_mpd.Enabled = false;

                return;
            }
            if (File.Exists(this.textBox_imuDataPPFile.Text))
            {
                bool findRawDataname = false;
                // Only the first two lines are examined: the first must hold the fixed result-file
                // header, and the second must name the raw log. The file is read as Shift_JIS.
                StreamReader sr = new StreamReader(this.textBox_imuDataPPFile.Text, System.Text.Encoding.GetEncoding("shift_jis"));
                string line = sr.ReadLine();
                if (line.Contains("lanvevo Postprocessing Cloud result file"))
                {
                    line = sr.ReadLine();
                    if (line.Contains("RawData:"))
                    {
                        // The second line is split on single spaces and each token is checked on
                        // its own. For INS file D:\a\run1.ins, a token "RawData:run1.ins" matches;
                        // the INS name is trimmed before comparison.
                        string[] tmps = line.Split(' ');
                        for (int i = 0; i < tmps.Length; i++)
                        {
                            if (tmps[i].Trim().Contains("RawData:") &&
                                        tmps[i].Trim().Replace("RawData:", "") == Path.GetFileName(textBox_imuDataFile.Text.Trim()))
                            {
                                findRawDataname = true;
                            }
                        }
                    }
                }
                if (!findRawDataname)
                {
                    MessageBox.Show(weltaRix.languageManager.getStr("PPandINSmismatch_en"), weltaRix.languageManager.getStr("Error_en"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.textBox_imuDataPPFile.Text = "";
                }
                // After a mismatch the nested handler call for the cleared text has disabled the
                // option, and it stays so.
                mio_radioButton_output_mpd.Enabled = findRawDataname;
            }
        }

        /// <summary>
        /// Each change replaces setting.scanFilePathes with one entry per line, split on '\n' only.
        /// Lines joined with "\r\n" keep the '\r' on every entry but the last, and empty text gives
        /// a single empty entry; startProcess handles both.
        /// </summary>
        private void textBox_scannerDataFile_TextChanged(object sender, EventArgs e)
        {
            var txts = this.textBox_scannerDataFile.Text.Split('\n');

            setting.scanFilePathes = new List<string>();
            foreach (var txt in txts)
            {
                setting.scanFilePathes.Add(txt);
            }
        }

        private void button_getFileIMUPP_Click(object sender, EventArgs e)
        {
            imuppdataSelect();
        }
        /// <summary>
        /// CheckFileExists is on, so only an existing file can be chosen. The chosen path goes into
        /// the PP text box, whose handler checks it against the INS file.
        /// </summary>
        private void imuppdataSelect()
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = weltaRix.languageManager.getStr("PPFileSelection_en");
            open.Title = weltaRix.languageManager.getStr("SelectPPFile_en");
            open.RestoreDirectory = true;

            if (File.Exists(textBox_imuDataFile.Text) && Directory.Exists(Path.GetDirectoryName(textBox_imuDataFile.Text)))
            {
                open.InitialDirectory = Path.GetDirectoryName(textBox_imuDataFile.Text);
            }
            open.CheckFileExists = true;

            if (open.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            textBox_imuDataPPFile.Text = open.FileName;
        }

        /// <summary>
        /// Runs only when the box names an existing file. It records the path, loads any stored
        /// settings for it, picks companion files from the same folder and sets the output folder.
        /// It then reads the log to show its time range, centre position and geoid height. Without
        /// stored settings, each time filter is reset to the whole log.
        /// </summary>
        private void textBox_imuDataFile_TextChanged(object sender, EventArgs e)
        {
            if (File.Exists(this.textBox_imuDataFile.Text))
            {
                setting.insFileFullPath = this.textBox_imuDataFile.Text;

                // setted is true only when loadSetting reports stored settings. A thrown exception
                // shows a warning and leaves it false, so the defaults below are used.
                bool setted = false;
                try
                {
                    setted = setting.loadSetting(this, this.textBox_imuDataFile.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(weltaRix.languageManager.getStr("FailedtoloadsettingPleaseconfiguresettingagain_en"), weltaRix.languageManager.getStr("NoImuDataInFolder_en"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                setControlValuesFromSetting();


                // When a PP or scanner file is already filled in, the PP box is cleared first so
                // that a file from an earlier folder is not kept. The scanner list is only
                // replaced when this folder has .scn files.
                if (textBox_imuDataPPFile.Text != "" || textBox_scannerDataFile.Text != "")
                {
                    this.textBox_imuDataPPFile.Text = "";
                    SetPPfile("");

                    var PPs = Directory.GetFiles(Path.GetDirectoryName(setting.insFileFullPath), "*.pp", SearchOption.TopDirectoryOnly);
                    var PPBs = Directory.GetFiles(Path.GetDirectoryName(setting.insFileFullPath), "*.ppb", SearchOption.TopDirectoryOnly);
                    // A single .pp file wins, then a single .ppb file; with more than one
                    // candidate the operator may pick one. With two .pp files and one .ppb file,
                    // the .ppb is taken without asking. With no candidates nothing is set.
                    if (PPs.Length == 1)
                    {
                        SetPPfile(PPs[0]);
                    }
                    else if (PPBs.Length == 1)
                    {
                        SetPPfile(PPBs[0]);
                    }
                    else if (PPs.Length + PPBs.Length > 1)
                    {
                        if (MessageBox.Show(weltaRix.languageManager.getStr("MultipleAdjustmentFileDetectedSelectOne_en"), weltaRix.languageManager.getStr("Information_en"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            imuppdataSelect();
                        }
                    }

                    // When the folder has no .scn files, the previous scan list stays in the box.
                    var SCs = Directory.GetFiles(Path.GetDirectoryName(setting.insFileFullPath), "*.scn", SearchOption.TopDirectoryOnly);
                    if (SCs.Length != 0)
                    {
                        SetSCfile(SCs);
                    }
                }
                else
                {
                    // Same companion-file search as above, used when no PP or scanner file was
                    // filled in yet.
                    var PPs = Directory.GetFiles(Path.GetDirectoryName(setting.insFileFullPath), "*.pp", SearchOption.TopDirectoryOnly);
                    var PPBs = Directory.GetFiles(Path.GetDirectoryName(setting.insFileFullPath), "*.ppb", SearchOption.TopDirectoryOnly);

                    if (PPs.Length == 1)
                    {
                        SetPPfile(PPs[0]);
                    }
                    else if (PPBs.Length == 1)
                    {
                        SetPPfile(PPBs[0]);
                    }
                    else if (PPs.Length + PPBs.Length > 1)
                    {
                        if (MessageBox.Show(weltaRix.languageManager.getStr("MultipleAdjustmentFileDetectedSelectOne_en"), weltaRix.languageManager.getStr("Information_en"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            imuppdataSelect();
                        }
                    }


                    var SCs = Directory.GetFiles(Path.GetDirectoryName(setting.insFileFullPath), "*.scn", SearchOption.TopDirectoryOnly);

                    if (SCs.Length != 0)
                    {

                        SetSCfile(SCs);
                    }

                }

                Cursor.Current = Cursors.WaitCursor;

                // The folder kept in the settings comes back; otherwise the output folder defaults
                // to "Result" beside the INS file.
                textBox_outputFolder.Text = setted && Directory.Exists(setting.outputFolder) ? setting.outputFolder : Path.GetDirectoryName(setting.insFileFullPath) + "\\Result";

                Application.DoEvents();
                // getDataStatus fills the log times, centre and mark times that are read below;
                // dimu is set to null once they are copied.
                var d = new DateTime(1970, 1, 1, 0, 0, 0);
                this.dimu = new dataIMU(setting.insFileFullPath, "", d);
                dimu.imubin.getDataStatus();
                // The label shows the start date and time but only the end time.
                label_instime.Text = dimu.imubin.logStartTime.ToString("yyyy/MM/dd  HH:mm:ss") + " - " + dimu.imubin.logEndTime.ToString("HH:mm:ss");
                textBox_range.Text = dimu.imubin.centerLat.ToString("F6") + ", " + dimu.imubin.centerLon.ToString("F6");
                setting.surveyDataCenterLat = dimu.imubin.centerLat;
                setting.surveyDataCenterLon = dimu.imubin.centerLon;

                // The geoid height at the log's centre comes from a grid file beside the
                // executable. A result of 0 is treated as no value: the labels are blanked and 0
                // is stored.
                var geoidmap = new GeoidMapFast(Path.GetDirectoryName(Application.ExecutablePath) + "\\gsigeo2011_ver2.asc");
                double geoidHigh = geoidmap.getGeoid(dimu.imubin.centerLat, dimu.imubin.centerLon);


                if (geoidHigh != 0)
                {
                    // Rounds half up to four decimals: 36.12345 becomes 361234.5, then 361235
                    // after adding 0.5 and flooring, then 36.1235.
                    geoidHigh *= 10000;
                    geoidHigh += 0.5;
                    geoidHigh = Math.Floor(geoidHigh);
                    geoidHigh /= 10000;
                    label_Geoid.Text = weltaRix.languageManager.getStr("CenterGeoid_en");
                    label_Geoid_value.Text = geoidHigh.ToString("F4") + " (m) ";
                    label_Geoid2.Text = weltaRix.languageManager.getStr("GsiCopyright_en");

                    setting.geoidHeightAtSurverCenter = geoidHigh;
                }
                else
                {
                    label_Geoid.Text = " ";
                    label_Geoid2.Text = " ";
                    label_Geoid_value.Text = " ";
                    setting.geoidHeightAtSurverCenter = 0;
                }




                textBox_range2.Text = getDMS(dimu.imubin.centerLat) + ", " + getDMS(dimu.imubin.centerLon);



                label1_imulogLabel.Visible = true;
                label1_imuCenterLabel.Visible = true;

                insStartTime = dimu.imubin.logStartTime;
                insEndTime = dimu.imubin.logEndTime;

                // firstmarktime and lastmarktime, not the log start and end, set the whole-record
                // window.
                setting.dateTimeEntireRecordFrom = dimu.imubin.firstmarktime;
                setting.dateTimeEntireRecordTo = dimu.imubin.lastmarktime;

                CalibDateFrom_entire.Value = dimu.imubin.firstmarktime;
                CalibDateTo_entire.Value = dimu.imubin.lastmarktime;

                // Without stored settings, every one of the TIMEDIVNUM filter pickers, found by
                // the names CalibDateFrom_1, CalibDateTo_1 and so on, is reset to the whole
                // record.
                if (!setted)
                {
                    for (int i = 0; i < TIMEDIVNUM; i++)
                    {
                        ((DateTimePicker)GetControlByName("CalibDateFrom_" + (i + 1).ToString())).Value = dimu.imubin.firstmarktime;
                        ((DateTimePicker)GetControlByName("CalibDateTo_" + (i + 1).ToString())).Value = dimu.imubin.lastmarktime;
                    }
                    CalibDateFrom_entire.Value = dimu.imubin.firstmarktime;
                    CalibDateTo_entire.Value = dimu.imubin.lastmarktime;

                    setting.dateTimeEntireRecordFrom = dimu.imubin.firstmarktime;
                    setting.dateTimeEntireRecordTo = dimu.imubin.lastmarktime;
                }


                dimu = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Formats decimal degrees as a sign, three-digit degrees, two-digit minutes and seconds to
        /// three decimals, separated by spaces. 35.5 gives "035 30 0.000". -139.7525 gives "-139 45
        /// 9.000", since 0.7525 degree is 45 minutes plus 0.0025 degree, which is 9 seconds.
        /// </summary>
        private string getDMS(double deg)
        {
            double sig = deg < 0 ? -1 : 1;
            deg = Math.Abs(deg);
            double d = Math.Floor(deg);
            deg -= d;
            double m = Math.Floor(deg * 60);
            deg -= m / 60;
            double s = deg * 3600;

            return (sig == -1 ? "-" : "") + ((int)d).ToString("D3") + " " + ((int)m).ToString("D2") + " " + s.ToString("F3");
        }

        /// <summary>
        /// Packs an angle into one signed number, DDDMMSS.ssss: seconds plus 100 times the minutes
        /// plus 10000 times the degrees, with four decimals. The result is right-aligned in 15
        /// characters by padding spaces on the left, so 35.5 gives "353000.0000" after four spaces.
        /// </summary>
        private string getDMSSS(double deg)
        {
            double sig = deg < 0 ? -1 : 1;
            deg = Math.Abs(deg);
            double d = Math.Floor(deg);
            deg -= d;
            double m = Math.Floor(deg * 60);
            deg -= m / 60;
            double s = deg * 3600 + 100 * m + 10000 * d;

            s *= sig;

            string txt = "               " + s.ToString("F4");
            return txt.Substring(txt.Length - 15);
        }
    }
}
