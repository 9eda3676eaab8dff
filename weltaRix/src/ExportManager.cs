/*
 * Filters scanned laser points and writes the ones it keeps to output files split by time window,
 * in several formats, plus a preview file and, in calibration mode, a calibration file. The
 * constructor reads the settings, turns each enabled time filter into a window, and opens one
 * writer per enabled format and window. Producers call addPoint, which checks length, field of
 * view and GNSS quality and queues accepted points; one background task started by start drains
 * that queue through writePoint. writePoint colours each point and writes it to every window whose
 * time range contains it. setStop lets the task finish once the queue is empty, and closeAll
 * closes the writers only when nothing is queued or being written, then deletes files that stayed
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace weltaRix
{
    /// <summary>
    /// 書き出し全般
    /// </summary>
    public class ExportManager
    {
        /// <summary>
        /// The format flags are copied from the settings in the constructor, and calibration mode
        /// clears them. writePoint and closeAll both branch on them, so each flag must agree with
        /// whether its writer list was filled.
        /// </summary>
        private bool doExportTxt;                      //書き出しON ( Targetの書き出し)
        private bool doExportLas;                      //書き出しON ( Targetの書き出し)
        private bool doExportTDOTbin;                 //書き出しON ( Targetの書き出し)
        private bool doExportLLA;
        private bool doExportMidproc;
        private bool doExportKml;
        /// <summary>
        /// Starts true for every run and is cleared only when the calibration file fails to open.
        /// It guards every use of prev3.
        /// </summary>
        private bool doExpoetPreview;
        private bool doExportDetailText;
        /// <summary>
        /// Each writer list holds one entry per enabled time filter, in didx order, but only when
        /// its format is on. Otherwise it stays empty and writePoint never indexes it.
        /// </summary>
        private List<StreamWriter> exportTxts;
        private List<BinaryWriter> exportDbrs;
        private List<LasColorGpsExport> exportLases;
        private List<LasExport1_3_DBR> exportDBR2Lases;
        private List<TDOTbinExport> exportTdotBins;

        private List<StreamWriter> exportLLAs;

        private kmlexport exportKmls;
        /// <summary>
        /// Created only in calibration mode. It receives the marker records and one record per
        /// matching window for each point.
        /// </summary>
        private halfProcessedPoints2 mpd2;
        private BinaryWriter prev3;
        /// <summary>
        /// fromToSet, timeColors and didx are filled together in the constructor. The same index i
        /// therefore refers to the same enabled filter in all three and in every writer list.
        /// </summary>
        private List<DateTime[]> fromToSet;
        private List<color> timeColors;
        private List<int> didx;
        //フィルター設定 FOV filter
        private bool doFilterFOV;               //FOVのフィルタリングON
        private double FilterFOVmin;
        private double FilterFOVmax;

        //フィルター設定 強度 filter
        private bool doFilterIntensity;
        private double FilterIntensity;
        private double FilterIntensityMax;

        //フィルター設定 点近 filter
        private bool doFilterLenMin;
        /// <summary>
        /// Held in millimetres after the constructor's scaling, the same unit as the length that
        /// filter receives.
        /// </summary>
        private double FilterLenMin;

        //フィルター設定 点遠 filter
        private bool doFilterLenMax;
        private double FilterLenMax;

        //フィルター設定 GNSS品質 filter
        bool doFilterGNSSquality;
        double FilterGNSSquality;
        //text出力
        private bool txtExportEcho;      // <-- プロトコル変更に追加       
        private bool txtExportGpsQ;      // <-- プロトコル変更に追加       
        private bool txtExportGpsT;      // <-- プロトコル変更に追加       
        /// <summary>
        /// Chooses between raw BinaryWriter .dbr files and LasExport1_3_DBR writers for detail
        /// output. The constructor, writePoint and closeAll must all take the same branch.
        /// </summary>
        private bool exportDbr2;
 
        private IlsLiderProcessingMainFormSetting setting;
        /// <summary>
        /// False until the first preview record is written. At that point writePoint fixes initX,
        /// initY, initZ and initDT and writes the preview header once.
        /// </summary>
        private bool isPrevInitValue;
        private double initX;
        private double initY;
        private double initZ;
        List<string> outputFiles;

        /// <summary>
        /// Converts degrees to radians. It is used only to build the FOV bounds in the constructor.
        /// </summary>
        static double degree2radFactor = (Math.PI / 180);

        /// <summary>
        /// Placeholder epoch that the first previewed point's time replaces before it is ever
        /// written.
        /// </summary>
        private DateTime initDT = new DateTime(1970, 1, 1, 0, 0, 0);
        //出力色モード切替
        OUTPUT_COLOR_MODE outputColorMode;
        /// <summary>
        /// Set to 1 under queueLock while the consumer writes a dequeued point. This lets closeAll
        /// count that point as pending even though it has already left the queue.
        /// </summary>
        private int busyTheads;
        //出力キュー
        public Queue<exportDataPack> outputQueue;
        private object myLock = new object();
        private object myLockMidp = new object();
        private List<object> MyLockTxts = new List<object>();
        private List<object> MyLockDbrs = new List<object>();
        private List<object> MyLockLases = new List<object>();
        private List<object> MyLockLLAs = new List<object>();
        /// <summary>
        /// Guards Enqueue, Dequeue and busyTheads, which the producer, the consumer task and
        /// closeAll all touch from different threads.
        /// </summary>
        public object queueLock;
        /// <summary>
        /// Set by setStop. The consumer loop reads it together with the queue count to decide when
        /// to exit.
        /// </summary>
        public bool endflag;

        /// <summary>
        /// Output folders are created next to the scan file when needed: Result\Dbr, Result\Txt,
        /// Result\Las, Result\Lla, Calibration and Preview. Apart from the .dbr2 branch, each
        /// branch deletes any existing file with the same name before opening it, so a rerun
        /// replaces earlier output.
        /// </summary>
        public ExportManager(string scanFileName, IlsLiderProcessingMainFormSetting _setting)
        {
            this.setting = _setting;
            string dirParent = Path.GetDirectoryName(scanFileName);
            string baseName = Path.GetFileNameWithoutExtension(scanFileName);

            doExportTxt = setting.exportInXyz;
            doExportLas = setting.exportInLas;
            doExportTDOTbin = setting.exportInTdotBin;
            doExportLLA = setting.exportInLatLon;
            doExportKml = setting.exportInKML;
            doExpoetPreview = true;
            doExportDetailText = setting.exportDetailBinaryRow;
            doExportMidproc = setting.outputDataForAdjust;
            // Calibration output excludes the other formats. Every point format is switched off,
            // leaving only the .mpd2 file and the preview.
            if (doExportMidproc)
            {
                doExportTxt = false;
                doExportTxt = false;
                doExportLas = false;
                doExportTDOTbin = false;
                doExportLLA = false;
                doExportKml = false;
                doExportDetailText = false;
            }
            didx = new List<int>();
            exportTxts = new List<StreamWriter>();
            exportDbrs = new List<BinaryWriter>();
            exportLases = new List<LasColorGpsExport>();
            exportDBR2Lases = new List<LasExport1_3_DBR>();
            exportTdotBins = new List<TDOTbinExport>();
            exportLLAs = new List<StreamWriter>();
          
            fromToSet = new List<DateTime[]>();
            timeColors = new List<color>();
            outputFiles = new List<string>();

            //データ是正のために追加
            isPrevInitValue = false;


            //出力モードの取得
            String colorMode = setting.exportColorMode;
            // Both the Japanese and the English label of each mode are accepted. Any other string,
            // including null, falls back to MONO.
            if(colorMode=="単色"||colorMode == "Mono Color")
            {
                this.outputColorMode = OUTPUT_COLOR_MODE.MONO;
            }else if(colorMode == "INSクオリティ" || colorMode == "INS Quality")
            {
                this.outputColorMode = OUTPUT_COLOR_MODE.INS_QUALITY;
            }else if(colorMode == "時刻分割" || colorMode == "Time Divide Color")
            {
                this.outputColorMode = OUTPUT_COLOR_MODE.TIMEDIV_COLOR;
            }else if(colorMode == "オルソ写真から着色" || colorMode == "Colored with Orth-photo")
            {
                this.outputColorMode = OUTPUT_COLOR_MODE.ORTHOPICTURE;
            }else if(colorMode == "受光強度(モノクロ)" || colorMode == "Intensity")
            {
                this.outputColorMode = OUTPUT_COLOR_MODE.INTENSITY;
            }
            else
            {
                this.outputColorMode = OUTPUT_COLOR_MODE.MONO;
            }
            //フィルター設定

            doFilterFOV = setting.filterFovEnabled;
            double fDeg = setting.filterFovValue;
           
            // The FOV window is centred on -90 degrees and stored in radians so it can be compared
            // directly with each point's radian. Example: a 90 degree setting gives -135 to -45
            // degrees, about -2.356 to -0.785 rad.
            FilterFOVmin = ((-90 - fDeg / 2) * degree2radFactor);
            FilterFOVmax = ((-90 + fDeg / 2) * degree2radFactor);
            doFilterIntensity = setting.filterIntensityEnabled;
            FilterIntensity = setting.filterIntensityValue;
            FilterIntensityMax = setting.filterIntensityMaxValue;
            doFilterLenMin = setting.filterMinLenEnabled;
            // Lengths are compared in millimetres, so the metre settings are scaled by 1000.
            // Example: 1.5 m becomes 1500.
            FilterLenMin = setting.filterMinLenValue*1000;

            doFilterLenMax = setting.filterMaxLenEnabled;
            FilterLenMax = setting.filterMaxLenValue * 1000;
            doFilterGNSSquality = setting.filterGnssQualityEnabled;
            FilterGNSSquality = setting.filterGnssQuality;
            //出力の設定
            txtExportEcho = false;
            txtExportGpsQ = false;
            txtExportGpsT = false;
            // Contains is case-sensitive, so only the upper-case letters E, Q and T switch columns
            // on. A null format string leaves all three extra columns off.
            if(setting.textOutputFormat!=null)
            {
                txtExportEcho = setting.textOutputFormat.Contains("E");
                txtExportGpsQ = setting.textOutputFormat.Contains("Q");
                txtExportGpsT = setting.textOutputFormat.Contains("T");
            }
            //dbrFormatが新プロトコルならExportDbr2モードにする。
            exportDbr2 = false;
            // Any format string containing dbr2 selects the LasExport1_3_DBR writer. Null, or any
            // other string, keeps the raw BinaryWriter .dbr output.
            if(setting.dbrOutputFormat!=null)
            {
                exportDbr2 = setting.dbrOutputFormat.Contains("dbr2");
            }


            //エクスポートの時間レンジのフィルター数だけ出力ファイル
            string subfix = setting.insPPFileFullPath == "" ? "" : "_pp";
            string outputDbrFilename = "";
            // Only enabled filters open files, so per-format writer lists are indexed by position
            // among enabled filters, not by filter index; didx maps that position back to the
            // filter index.
            for (int i=0;i<setting.filters.Count;i++)
            {
                // A disabled filter gets no window, no colour and no files, and adds no entry to
                // any writer list.
                if(setting.filters[i].enabled)
                {
                    didx.Add(i);
                    // Each enabled window is kept as {from, to}; writePoint treats both ends as
                    // inclusive.
                    fromToSet.Add(new DateTime[] { setting.filters[i].outputFromTime, setting.filters[i].outputToTime });
                    timeColors.Add(setting.filters[i].outputColor);
                    //DBR出力の場合
                    if (!Directory.Exists(dirParent + @"\Result\Dbr"))
                    {
                        Directory.CreateDirectory(dirParent + @"\Result\Dbr");
                    }
                    // File names carry the window's start and end as HHmmss, so two windows with
                    // the same times map to the same file.
                    outputDbrFilename = Path.GetDirectoryName(scanFileName) + @"\Result\Dbr\" + Path.GetFileNameWithoutExtension(scanFileName) + subfix + "_" + setting.filters[i].outputFromTime.ToString("HHmmss") + "-" + setting.filters[i].outputToTime.ToString("HHmmss") + ".dbr";
                    if (doExportDetailText)
                    {
                        if (exportDbr2==false)
                        {
                            if (File.Exists(outputDbrFilename)) File.Delete(outputDbrFilename);
                            // CreateNew throws if the file still exists, so the delete just above
                            // must stay in front of it.
                            BinaryWriter bw = new BinaryWriter(new FileStream(outputDbrFilename, FileMode.CreateNew, FileAccess.Write));
                            exportDbrs.Add(bw);
                            // outputFiles collects every path opened here, so closeAll can delete
                            // the ones that received no data.
                            outputFiles.Add(outputDbrFilename);
                            MyLockTxts.Add(new object());
                        }
                        else
                        {
                            // The survey centre latitude and longitude are read as WGS84 (EPSG
                            // 4326) and projected into the EPSG system set in the settings.
                            double lat = this.setting.surveyDataCenterLat;
                            double lon = this.setting.surveyDataCenterLon;
                            // DotSpatial takes coordinates in x,y order, so longitude goes first.
                            double[] llaArray = new double[] { lon, lat };
                            // ReprojectPoints takes a separate z array. This one-element array
                            // stands for the single point being projected.
                            double[] xyzArray = new double[1];
                            DotSpatial.Projections.ProjectionInfo prjjp = DotSpatial.Projections.ProjectionInfo.FromEpsgCode((int)this.setting.epsg);
                            DotSpatial.Projections.ProjectionInfo prjWgs = DotSpatial.Projections.ProjectionInfo.FromEpsgCode(4326);
                            // ReprojectPoints overwrites llaArray in place; afterwards it holds
                            // projected x,y in the target EPSG system.
                            DotSpatial.Projections.Reproject.ReprojectPoints(llaArray, xyzArray, prjWgs, prjjp, 0, 1);
                            
                            double x = llaArray[0];
                            double y = llaArray[1];
                            // The LAS offset is the survey centre in projected metres rounded down
                            // to a whole unit.
                            double offsetX = Math.Floor(x);
                            double offsetY = Math.Floor(y);
                            //LasExport1_3_DBRのオブジェクトを生成する。その際、ファイル名の末尾に2を付ける
                            outputDbrFilename = outputDbrFilename + "2";
                            LasExport1_3_DBR export1_3_DBR = new LasExport1_3_DBR(outputDbrFilename, offsetX, offsetY);
                            exportDBR2Lases.Add(export1_3_DBR);
                            outputFiles.Add(outputDbrFilename);
                            MyLockLases.Add(new object());

                        }
                    }
                    //txt出力の場合
                    if (doExportTxt)
                    {
                        if (!Directory.Exists(dirParent + @"\Result\Txt"))
                        {
                            Directory.CreateDirectory(dirParent + @"\Result\Txt");
                        }
                        
                        // The shared path variable is rebuilt from scratch here, so the .dbr name
                        // set earlier does not carry into the text file name.
                        outputDbrFilename = Path.GetDirectoryName(scanFileName) + @"\Result\Txt\" + Path.GetFileNameWithoutExtension(scanFileName) + subfix + "_" + setting.filters[i].outputFromTime.ToString("HHmmss") + "-" + setting.filters[i].outputToTime.ToString("HHmmss") + ".txt";
                        

                        if (File.Exists(outputDbrFilename)) File.Delete(outputDbrFilename);
                        // This StreamWriter constructor writes UTF-8 without a byte-order mark and
                        // buffers lines until closeAll closes it.
                        StreamWriter sw = new StreamWriter(outputDbrFilename);
                        exportTxts.Add(sw);
                        outputFiles.Add(outputDbrFilename);
                        MyLockDbrs.Add(new object());
                    }
                    //LAS出力の場合
                    if (doExportLas)
                    {
                        //結果ディレクトリの下にLASファイル用のディレクトリがなかったら作成
                        if (!Directory.Exists(dirParent + @"\Result\Las"))
                        {
                            Directory.CreateDirectory(dirParent + @"\Result\Las");
                        }
                        outputDbrFilename = outputDbrFilename = Path.GetDirectoryName(scanFileName) + @"\Result\Las\" + Path.GetFileNameWithoutExtension(scanFileName) + subfix + "_" + setting.filters[i].outputFromTime.ToString("HHmmss") + "-" + setting.filters[i].outputToTime.ToString("HHmmss") + ".las";
                        if (File.Exists(outputDbrFilename)) File.Delete(outputDbrFilename);
                        // This uses the same projection as the dbr2 branch. The offset depends
                        // only on the survey centre and the EPSG code, so every window's LAS file
                        // gets the same offset.
                        double lat = this.setting.surveyDataCenterLat;
                        double lon = this.setting.surveyDataCenterLon;
                        double[] llaArray = new double[] { lon, lat };
                        double[] xyzArray = new double[1];
                        DotSpatial.Projections.ProjectionInfo prjjp = DotSpatial.Projections.ProjectionInfo.FromEpsgCode((int)this.setting.epsg);
                        DotSpatial.Projections.ProjectionInfo prjWgs = DotSpatial.Projections.ProjectionInfo.FromEpsgCode(4326);
                        DotSpatial.Projections.Reproject.ReprojectPoints(llaArray, xyzArray, prjWgs, prjjp, 0, 1);
                        double x = llaArray[0];
                        double y = llaArray[1];
                        double offsetX = Math.Floor(x);
                        double offsetY = Math.Floor(y);

                        LasColorGpsExport exportLas = new LasColorGpsExport(outputDbrFilename, offsetX, offsetY);
                        exportLases.Add(exportLas);
                        outputFiles.Add(outputDbrFilename);
                        MyLockLases.Add(new object());
                    }
                    if (doExportLLA)
                    {
                        //結果ディレクトリの下にLLAファイル用のディレクトリがなかったら作成
                        if (!Directory.Exists(dirParent + @"\Result\Lla"))
                        {
                            Directory.CreateDirectory(dirParent + @"\Result\Lla");
                        }
                        outputDbrFilename = outputDbrFilename = Path.GetDirectoryName(scanFileName) + @"\Result\Lla\" + Path.GetFileNameWithoutExtension(scanFileName) + subfix + "_" + setting.filters[i].outputFromTime.ToString("HHmmss") + "-" + setting.filters[i].outputToTime.ToString("HHmmss") + ".lla";
                        if (File.Exists(outputDbrFilename)) File.Delete(outputDbrFilename);

                        StreamWriter sw = new StreamWriter(outputDbrFilename);
                        this.exportLLAs.Add(sw);
                        outputFiles.Add(outputDbrFilename);
                        MyLockLLAs.Add(new object());
                    }
                }
                // Stops after the last filter; the loop condition ends at the same point.
                if (i == setting.filters.Count - 1)
                {
                    break;
                }
            }
            // Midproc output replaces the other formats, which were all switched off above.
            if (doExportMidproc)
            {
                // Calibration output goes to its own Calibration folder beside the scan file, not
                // under Result.
                if (!Directory.Exists(dirParent + @"\Calibration"))
                {
                    Directory.CreateDirectory(dirParent + @"\Calibration");
                }
                
                // There is one .mpd2 file per scan, not one per window. Window membership is kept
                // instead in each record's outputId.
                outputDbrFilename = Path.GetDirectoryName(scanFileName) + @"\Calibration\" + Path.GetFileNameWithoutExtension(scanFileName) + ".mpd2";
                
                if (File.Exists(outputDbrFilename)) File.Delete(outputDbrFilename);
                mpd2 = new halfProcessedPoints2(outputDbrFilename);
                this.outputFiles.Add(outputDbrFilename);
                if (!mpd2.openForWrite())
                {
                    // If the user declines overwriting the calibration file, construction ends
                    // here, so the preview writer is never created; only the queue and its lock are.
                    doExpoetPreview = false;
                    outputQueue = new Queue<exportDataPack>();
                    queueLock = new object();
                    return;
                }
            }
            if (doExpoetPreview)
            {
                if (!Directory.Exists(dirParent + @"\Preview"))
                {
                    Directory.CreateDirectory(dirParent + @"\Preview");
                }
                // There is one .prev3 file per scan. Records from all windows are mixed in it and
                // are told apart by the filter index packed into their intensity.
                outputDbrFilename = Path.GetDirectoryName(scanFileName) + @"\Preview\" + Path.GetFileNameWithoutExtension(scanFileName) + ".prev3";
                if (File.Exists(outputDbrFilename)) File.Delete(outputDbrFilename);
                // The preview is always written, whatever export options are chosen.
                prev3 = new BinaryWriter(new FileStream(outputDbrFilename, FileMode.Create, FileAccess.Write));
                outputFiles.Add(outputDbrFilename);
            }
            // The early return above creates the same queue and lock, because addPoint, start and
            // closeAll all use them whichever path construction took.
            outputQueue = new Queue<exportDataPack>();
            queueLock = new object();
            
            this.endflag = false;
        }
        /// <summary>
        /// The finalizer is empty, so the writers are flushed and closed only through closeAll.
        /// </summary>
        ~ExportManager()
        {
            
        }

        //出力スレッド開始
        public void start()
        {
            // One background consumer drains the queue; it keeps running after setStop until the
            // queue is empty.
            Task.Run(() =>
            {
                while (!endflag || (outputQueue.Count > 0))
                {
                    exportDataPack p;
                    // Count is read outside the lock; only this task dequeues, so a positive count
                    // still has an item by the time of Dequeue.
                    if (outputQueue.Count > 0)
                    {
                        lock (this.queueLock)
                        {
                            p = outputQueue.Dequeue();
                            // busyTheads is set in the same lock as the Dequeue. closeAll
                            // therefore never sees an empty queue with busyTheads still 0 while
                            // this point waits to be written.
                            busyTheads = 1;
                        }
                        // writePoint runs outside the lock, so producers can keep queueing while a
                        // point is being written.
                        this.writePoint(p.dateTimeAdjusted, p.x, p.y, p.z, p.lat, p.lon, p.alt, p.heading, p.pitch, p.roll, p.gpsquality, p.length, p.radian, p.intensity, p.scannumber, p.echo, p.layer, p.validEchos, p.ImuToScannerMountOffset_R, p.ImuToScannerMountOffset_P, p.ImuToScannerMountOffset_H,p.imuX,p.imuY,p.imuZ,p.heightOffset,p.orthoclor);
                        lock (this.queueLock)
                        {
                            busyTheads = 0;
                        }
                    }
                    else
                    {
                        // Polls every 50 ms while the queue is empty.
                        System.Threading.Thread.Sleep(50);
                    }
                }
            });
        }

        /// <summary>
        /// This only signals the consumer. It does not wait for the queue to empty and closes no
        /// file; closeAll does that.
        /// </summary>
        public void setStop()
        {
            this.endflag = true;
        }

        /// <summary>
        /// Returns -1 without queueing once more than ten million points are waiting, so that point
        /// is lost unless the caller offers it again. Otherwise the point is queued only if filter
        /// accepts it or it matches the marker pattern: intensity 255, length 0 and heading 0.
        /// </summary>
        public int addPoint(DateTime dateTimeAdjusted, double x, double y, double z, double lat, double lon, double alt, double heading, double pitch, double roll, double gpsquality, double length, double radian, double intensity, long scanno, int echo, int layer, int echoesOnBeam,
            double ImuToScannerMountOffset_R, double ImuToScannerMountOffset_P, double ImuToScannerMountOffset_H,double imuX,double imuY,double imuZ, double heightOffset,orthoColor orthoclor)
        {
            
            int processActiveCount = 0;

            //出力キューが多すぎる場合は一旦処理を返す。
            if (this.outputQueue.Count>10000000)
            {
                return -1;
            }
            //フィルター処理を通過した点とダミー格納点のみキューイングする。
            if (this.filter(dateTimeAdjusted,x, y, z, lat, lon, alt, heading, pitch, roll, gpsquality, length, radian, intensity,echo,layer,ImuToScannerMountOffset_R, ImuToScannerMountOffset_P, ImuToScannerMountOffset_H,
            imuX, imuY, imuZ,heightOffset,orthoclor)||(intensity==255&&length==0&&heading==0))
            {
                // Enqueue must stay under queueLock because the consumer task dequeues at the same
                // time, and Queue<T> is not thread-safe.
                lock (this.queueLock)
                {
                    this.outputQueue.Enqueue(new exportDataPack(dateTimeAdjusted, x, y, z, lat, lon, alt, heading, pitch, roll, gpsquality, length, radian, intensity, 
                        scanno, echo, layer, echoesOnBeam,
                        ImuToScannerMountOffset_R, ImuToScannerMountOffset_P, ImuToScannerMountOffset_H,imuX,imuY,imuZ,heightOffset,orthoclor));
                }
            }
            // Always 0 when the point was accepted or filtered out.
            return processActiveCount;
        }
        //フィルター
        private bool filter(DateTime dateTimeAdjusted, double x, double y, double z, double lat, double lon, double alt, double heading, double pitch, double roll, double gpsquality, double length, double radian, double intensity,int echo, int layer,
            double ImuToScannerMountOffset_R, double ImuToScannerMountOffset_P, double ImuToScannerMountOffset_H, double imuX, double imuY, double imuZ, double heightOffset, orthoColor orthoclor)
        {

            //距離0はフィルタ
            if (length == 0) return false; 
            // Example with a 1.5 m minimum: a 1200 mm point is rejected, while a 1500 mm point
            // passes because equality is kept.
            if (doFilterLenMin)
            {
                if(length<FilterLenMin)
                {
                    return false;
                }
            }
            // The maximum is inclusive too: only lengths strictly above FilterLenMax are rejected.
            if (doFilterLenMax)
            {
                if (FilterLenMax<length)
                {
                    return false;
                }
            }
            // Example with a 90 degree FOV: -1.0 rad lies between about -2.356 and -0.785 and
            // passes, while -2.5 rad is rejected.
            if(doFilterFOV)
            {
                if(radian<FilterFOVmin||FilterFOVmax<radian)
                {
                    return false;
                }
            }
            if (this.doFilterGNSSquality)
            {
                // Only quality values above the threshold are rejected; a larger value is treated
                // as a worse fix.
                if(gpsquality>FilterGNSSquality)
                {
                    return false;
                }
            }
            // A zero length is always rejected at the top, so marker points can reach the queue
            // only through the extra check in addPoint.
            return true;
        }
        /// <summary>
        /// This method takes no lock of its own. Writes to each file stay in order because one
        /// consumer task calls it.
        /// </summary>
        public bool writePoint( DateTime dateTimeAdjusted, double x, double y, double z, double lat, double lon, double alt, double heading, double pitch, double roll, double gpsquality, double length, double radian, double intensity, long scanno, int echo, int layer, int echoesOnBeam,
            double ImuToScannerMountOffset_R, double ImuToScannerMountOffset_P, double ImuToScannerMountOffset_H,double imuX,double imuY ,double imuZ ,double heightOffset,orthoColor orthoclor)
        {
            bool isSuccess = true; 
            //measureMentPointの処理
            if(doExportMidproc && length == 0 && intensity == 255 && ImuToScannerMountOffset_H == 0)
            {
                halfProcessedPoints2.halfProcessedPoint2 hp2;
                hp2 = new halfProcessedPoints2.halfProcessedPoint2();
                hp2.radian = radian;
                hp2.lengthInMm = length;
                // Each angle is stored with its mount offset already added.
                hp2.roll_deg = roll + ImuToScannerMountOffset_R;
                hp2.pitch_deg = pitch + ImuToScannerMountOffset_P;
                hp2.heading_deg = heading + ImuToScannerMountOffset_H;
                hp2.ins_x = imuX;
                hp2.ins_y = imuY;
                hp2.ins_z = imuZ;
                hp2.outputId = 0;
                hp2.intensity = 255;
                
                mpd2.write(hp2);
            }
            // i indexes the enabled windows. A point outside every window is dropped here without
            // error.
            for (int i = 0; i < didx.Count; i++)
            {
                // A point falling in several overlapping windows is written once to each.
                if (fromToSet[i][0] <= dateTimeAdjusted && dateTimeAdjusted <= fromToSet[i][1])
                {
                    //出力の色を指定
                    int exportedR = 255;
                    int exportedG = 255;
                    int exportedB = 255;
                    // The truncated intensity is written to every per-window format and to the
                    // calibration records, whatever the colour mode. The preview computes its own
                    // value.
                    int exportedIntensity = (int)(intensity);
                    // In MONO mode, or any mode not handled below, points stay white.
                    if (this.outputColorMode == OUTPUT_COLOR_MODE.INS_QUALITY)
                    {
                        // Quality codes 1 to 6 get fixed colours; any other value is dark grey.
                        if (gpsquality == 1)
                        {
                            exportedR = 0;
                            exportedG = 255;
                            exportedB = 0;
                        }
                        else if (gpsquality == 2)
                        {
                            exportedR = 0;
                            exportedG = 255;
                            exportedB = 255;
                        }
                        else if (gpsquality == 3)
                        {
                            exportedR = 0;
                            exportedG = 0;
                            exportedB = 255;
                        }
                        else if (gpsquality == 4)
                        {
                            exportedR = 128;
                            exportedG = 0;
                            exportedB = 128;
                        }
                        else if (gpsquality == 5)
                        {
                            exportedR = 255;
                            exportedG = 0;
                            exportedB = 255;
                        }
                        else if (gpsquality == 6)
                        {
                            exportedR = 255;
                            exportedG = 0;
                            exportedB = 0;
                        }
                        else
                        {
                            exportedR = 64;
                            exportedG = 64;
                            exportedB = 64;
                        }
                    }
                    else if (this.outputColorMode == OUTPUT_COLOR_MODE.TIMEDIV_COLOR)
                    {
                        // Each time window uses its own configured colour.
                        exportedR = timeColors[i].r;
                        exportedG = timeColors[i].g;
                        exportedB = timeColors[i].b;
                    }
                    else if (this.outputColorMode == OUTPUT_COLOR_MODE.ORTHOPICTURE)
                    {
                        // With no ortho image the point stays white, as in MONO.
                        if(orthoclor!=null)
                        {
                            // Coordinates are in millimetres and the ortho lookup takes x,y
                            // divided by 1000.
                            System.Drawing.Color oc=  orthoclor.getPixcelColorByXYZ(x / 1000, y / 1000);
                            exportedR = oc.R;
                            exportedG = oc.G;
                            exportedB = oc.B;
                        }
                        else
                        {
                            exportedR = 255;
                            exportedG = 255;
                            exportedB = 255;
                        }
                    }
                    else if (this.outputColorMode == OUTPUT_COLOR_MODE.INTENSITY)
                    {
                        float intBufer = (float)intensity;
                        if (intBufer < 0) intBufer = 0;
                        if (intBufer > 300) intBufer = 300;
                        // Intensity is clamped to 0..300, then mapped linearly from the manual
                        // From..To range onto 0..255. Example: From 0, To 200, intensity 100 gives
                        // floor(0.5*256) = 128. From equal to To divides by zero.
                        int colorIdx = (int)Math.Floor((intBufer - this.setting.manualIntensityFrom) / (this.setting.manualIntensityTo - this.setting.manualIntensityFrom) * 256);
                        if (colorIdx > 255) colorIdx = 255;
                        if (colorIdx < 0) colorIdx = 0;
                        exportedR = colorIdx;
                        exportedG = colorIdx;
                        exportedB = colorIdx;
                    }
                    if (doExportMidproc)
                    {
                        //出力がOutput[i]だけのプロセス
                        halfProcessedPoints2.halfProcessedPoint2 hp2;
                        hp2 = new halfProcessedPoints2.halfProcessedPoint2();
                        hp2.radian = radian;
                        hp2.lengthInMm = length;
                        hp2.roll_deg = roll + ImuToScannerMountOffset_R;
                        hp2.pitch_deg = pitch + ImuToScannerMountOffset_P;
                        hp2.heading_deg = heading + ImuToScannerMountOffset_H;
                        hp2.ins_x = imuX;
                        hp2.ins_y = imuY;
                        hp2.ins_z = imuZ;
                        // outputId stores the original filter index, so reading the file back can
                        // recover which time window a record belongs to.
                        hp2.outputId = didx[i];
                        hp2.intensity = exportedIntensity;
                        mpd2.write(hp2);
                       
                    }
                    //レベルコントロールを点群に適用。
                    if (!doExportMidproc)
                    {
                        // The height offset is in metres and z is in millimetres; calibration
                        // records never get this offset.
                        z = z + heightOffset * 1000;
                    }
                    //text出力の場合
                    
                    if (this.doExportTxt)
                    {
                        //pointOutputFormatの対応
                        this.exportTxts[i].WriteLine((x / 1000).ToString("F4", CultureInfo.InvariantCulture) + "," + (y / 1000).ToString("F4", CultureInfo.InvariantCulture) + "," + (z / 1000).ToString("F4", CultureInfo.InvariantCulture) +
                              "," + exportedIntensity.ToString() + "," + exportedR.ToString() + "," + exportedG.ToString() + "," +
                              exportedB.ToString()
                              + ((this.txtExportEcho == true) ? ("," +  echo.ToString()) : "")
                              + ((this.txtExportGpsQ == true) ? ("," + gpsquality.ToString(CultureInfo.InvariantCulture)) : "")
                              + ((this.txtExportGpsT == true) ? ("," + dateTimeAdjusted.ToString("yyyy/MM/dd-HH:mm:ss.fff")) : "")
                            );
                    }
                    //DBR出力の場合
                    if (this.doExportDetailText)
                    {
                        if(this.exportDbr2==false)
                        {
                            if (exportDbr2 == false)
                            {
                                // The nested check repeats the outer condition, so x is always
                                // written in this branch.
                                this.exportDbrs[i].Write(BitConverter.GetBytes(x / 1000));
                            }
                            this.exportDbrs[i].Write(BitConverter.GetBytes(y / 1000));
                            this.exportDbrs[i].Write(BitConverter.GetBytes(z / 1000));

                            this.exportDbrs[i].Write(BitConverter.GetBytes(imuX / 1000));
                            this.exportDbrs[i].Write(BitConverter.GetBytes(imuY / 1000));
                            this.exportDbrs[i].Write(BitConverter.GetBytes(imuZ / 1000));
                            // Each .dbr record is six doubles then two ints: 56 bytes.
                            this.exportDbrs[i].Write(BitConverter.GetBytes(exportedIntensity));
                            this.exportDbrs[i].Write(BitConverter.GetBytes(echo));
                        }
                        else
                        {
                            // The LasExport1_3_DBR writer also receives the IMU position, which
                            // the plain LAS writer does not get.
                            this.exportDBR2Lases[i].outputOnePoint(x / 1000, y / 1000, z / 1000, exportedIntensity, exportedR, exportedG, exportedB, radian, layer, echo, echoesOnBeam, dateTimeAdjusted,
                                imuX / 1000,imuY / 1000,imuZ/1000);
                        }
                        
                    }
                    //las binaryの場合
                    if (this.doExportLas)
                    {
                        // Index i is valid here because exportLases gained one writer per enabled
                        // window in the constructor.
                        this.exportLases[i].outputOnePoint(x / 1000, y / 1000, z / 1000, exportedIntensity, exportedR, exportedG, exportedB, radian, layer, echo, echoesOnBeam, dateTimeAdjusted);
                    }

                    //LLAの場合
                    if (this.doExportLLA)
                    {
                        // Latitude and longitude get six decimals. Altitude is divided by 1000 and
                        // gets three.
                        this.exportLLAs[i].WriteLine(lat.ToString("F6", CultureInfo.InvariantCulture) + "," + lon.ToString("F6", CultureInfo.InvariantCulture) + "," + (alt / 1000).ToString("F3", CultureInfo.InvariantCulture) + "," +
                            exportedIntensity.ToString() + "," + exportedR.ToString() + "," + exportedG.ToString() + "," + exportedB.ToString());
                    }

                    if (doExpoetPreview)
                    {
                        int origIdx = didx[i];
                        // The first written point sets the preview origin and a start time
                        // truncated to whole seconds; the header is written once, in front of all
                        // point records.
                        if(!this.isPrevInitValue)
                        {
                            this.initX = x / 1000;
                            this.initY = y / 1000;
                            this.initZ = z / 1000;
                            this.initDT = dateTimeAdjusted.AddMilliseconds(-1*dateTimeAdjusted.Millisecond);
                            this.isPrevInitValue = true;
                            this.prev3.Write((double)this.initX);
                            this.prev3.Write((double)this.initY);
                            this.prev3.Write((double)this.initZ);
                            this.prev3.Write((ulong)this.initDT.Ticks);
                        }
                        // Preview positions are float offsets from the origin, which keeps
                        // precision that absolute coordinates would lose in a float.
                        this.prev3.Write((float)(x / 1000-this.initX));
                        this.prev3.Write((float)(y / 1000-this.initY));
                        this.prev3.Write((float)(z / 1000-this.initZ));
                        // The preview takes the raw intensity, clamped to 0..300, not the value
                        // chosen by the colour mode.
                        float previewColorValueBufer = (float)intensity;
                        if (previewColorValueBufer < 0) previewColorValueBufer = 0;
                        if (previewColorValueBufer > 300) previewColorValueBufer = 300;
                        // The window's filter index is packed into the fraction of the intensity.
                        // Example: intensity 123.7 in filter 2 becomes 123.02. This only decodes
                        // cleanly for fewer than 100 filters.
                        previewColorValueBufer = (float)Math.Floor(previewColorValueBufer) + origIdx/ 100f;
                        this.prev3.Write((float)previewColorValueBufer);
                        // Each point record is three floats, the packed intensity float and four
                        // bytes, which is 20 bytes. They follow a 32-byte header made of three
                        // doubles and one ulong.
                        this.prev3.Write((byte)exportedR);
                        this.prev3.Write((byte)exportedG);
                        this.prev3.Write((byte)exportedB);
                        // Quality, echo and layer are packed into one byte as q + (echo-1)*10 +
                        // (layer-1)*40. Example: q 4, echo 2, layer 3 gives 94. Values go past 255
                        // and wrap once the layer is above 6.
                        int layerbuf = ((int)gpsquality) + (echo-1) * 10 + (layer - 1) * 40;
                        this.prev3.Write((byte)layerbuf);
                    }
                }
            }
            // Always true; no branch sets isSuccess to false.
            return isSuccess;
        }

        //書き出し終了処理
        public int closeAll()
        {
            int processActiveCount = 0;
            int TaskLeft = 0;
            // When points are still queued or being written, nothing is closed and their count is
            // returned; the caller must call again later.
            lock (this.queueLock)
            {
                // Reading Count and busyTheads in one lock gives a snapshot consistent with the
                // consumer's Dequeue.
                TaskLeft = this.outputQueue.Count + this.busyTheads;
            }
            if (TaskLeft > 0) return TaskLeft;
            //text出力の場合
            if (this.doExportTxt)
            {
                // Close flushes the buffered lines; the Dispose after it has no further effect.
                foreach (StreamWriter sw in exportTxts)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }
            //dbr出力の場合
            if(this.doExportDetailText)
            {
                // This must take the same branch as the constructor: raw BinaryWriters or
                // LasExport1_3_DBR writers, never both.
                if(exportDbr2==false)
                {
                    foreach (BinaryWriter dbr in exportDbrs)
                    {
                        dbr.Close();
                        dbr.Dispose();
                    }
                }
                else
                {
                    foreach (LasExport1_3_DBR las in exportDBR2Lases)
                    {
                        las.close();
                    }

                }
            }

            if (this.doExportLas)
            {
                foreach (LasColorGpsExport las in exportLases)
                {
                    las.close();
                }
            }

            if (this.doExportLLA)
            {
                foreach (StreamWriter sw in exportLLAs)
                {
                    sw.Close();
                    sw.Dispose();
                }
            }

            // mpd2 is closed only in calibration mode, the only mode that creates it.
            if (this.doExportMidproc)
            {
                this.mpd2.closeForWrite();
            }
            // The preview flag guards prev3, which is null when construction stopped after
            // openForWrite failed.
            if(this.doExpoetPreview)
            {
                this.prev3.Close();
            }

            foreach(string fn in this.outputFiles)
            {
                // Files that got no data are deleted, so time windows with no points leave no
                // empty files behind.
                if (File.Exists(fn) && (new FileInfo(fn).Length == 0))
                {
                    File.Delete(fn);
                }
            }
            // Returns 0 once every writer is closed, so a caller can repeat the call until it gets
            // 0.
            return processActiveCount;
        }

    }
}
