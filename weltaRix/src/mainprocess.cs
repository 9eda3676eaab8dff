/*
 * Turns recorded range-scanner cycles into georeferenced points by pairing each return with a
 * trajectory pose taken from a post-processed table or an INS stream. startProcesses shows the
 * progress window, loads the post-processed trajectory into dpp once, and then, for each scan
 * file, sets the output names and scanfile and calls startProcess2019Fast2. That method streams
 * the file through LogSplitter and decodes every record with parse_msg_triplein_plus_utc. It then
 * times each point from absolute UTC carried in the frames, or from sync marks in the INS data,
 * rotates it with imuCalFast4, and queues it to ExportManager. Calibration offsets, counters and
 * firstTimeStamp are instance fields shared by the parsers and the processing method, so parsing
 * depends on which calibration was loaded last. pb and dpp are created by startProcesses and must
 * exist before startProcess2019Fast2 runs.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using tdotbin;
using DotSpatial.Projections;

using System.Diagnostics;



namespace weltaRix
{
    public class MainProcess
    {
        /// <summary>
        /// Holds the most recent status text passed to progressUpdate. It is public, so code
        /// outside this class can read it while a run is in progress.
        /// </summary>
        public string progressString = "";
        /// <summary>
        /// Only the message is kept. The percent argument is accepted and dropped, and the progress
        /// window is driven separately through pb.
        /// </summary>
        private void progressUpdate(String str, int percent)
        {
            progressString = str;
        }
        /// <summary>
        /// Path of the INS data file. Its first lines are scanned for calibration keys, and the
        /// path is handed to dataIMU together with the PP path.
        /// </summary>
        private string imufile;
        /// <summary>
        /// Path of the post-processed trajectory file. Whether it exists at construction decides
        /// ppsuffix, and startProcesses loads it into dpp.
        /// </summary>
        private string imuPPfile;
        /// <summary>
        /// The scan file currently being processed. startProcesses sets it before each call to
        /// startProcess2019Fast2 and resolves a bare file name against the INS file's folder.
        /// </summary>
        private string scanfile;
        /// <summary>
        /// The Unix epoch, used as a "no value" marker. Unfilled mark slots hold it, and it is the
        /// fallback scan start time when the file name cannot be parsed. Comparisons against it use
        /// exact equality.
        /// </summary>
        private System.DateTime invalidData = new System.DateTime(1970, 01, 01, 0, 0, 0);
        /// <summary>
        /// Receives the time of the sync mark chosen as the start of the scan file in mark-based
        /// mode. It keeps the epoch otherwise.
        /// </summary>
        private System.DateTime utcOf1stData = new System.DateTime(1970, 01, 01, 0, 0, 0);
        /// <summary>
        /// Starts at 1.0 and changes only when an INS header line contains ScannerLengthFactor.
        /// </summary>
        private double ScannerLengthFactor = 1.0;
        /// <summary>
        /// The text after the first '=' on the INS header line that contains Model. It only decides
        /// whether cycleMsec switches to 33.333 ms.
        /// </summary>
        private string modelName = "";
        /// <summary>
        /// Nominal scan cycle length in milliseconds. Time differences are divided by it and
        /// rounded to whole cycles: with 50 ms, a 74 ms step rounds to 1 cycle and a 76 ms step
        /// rounds to 2. Mark-based processing replaces it with the mean cycle measured from the
        /// file.
        /// </summary>
        private double cycleMsec = 50.0;
        /// <summary>
        /// Text output path for the current scan file, built in startProcesses. The other output
        /// names take their folder and base name from it.
        /// </summary>
        private string outfile;
        /// <summary>
        /// Output folder given to the constructor. It is created, if missing, before each scan file
        /// is processed.
        /// </summary>
        private string outfolder;
        /// <summary>
        /// EPSG code passed to the PP loader. Output coordinates use the loader's own epsg value.
        /// </summary>
        private int selectedEpsg;
        /// <summary>
        /// Geoid height handed to the PP loader. It is also subtracted from the ellipsoidal height
        /// when a non-PP trajectory is projected. Example: 130.0 m ellipsoidal height with a 36.5 m
        /// geoid gives 93.5 m, stored as 93500 after the ×1000 scaling.
        /// </summary>
        private double geoidheight;
        /// <summary>
        /// Scan files in processing order. Entries may be bare file names or full paths.
        /// </summary>
        private string[] scanfiles;
        /// <summary>
        /// Writer fields for text outputs. The per-division arrays are sized to TIMEDIVNUM in
        /// startProcess2019Fast2, while the points themselves are queued to ExportManager.
        /// </summary>
        StreamWriter outfs, outfscus;
        StreamWriter outfslla;
        StreamWriter[] outfsdiv;
        StreamWriter[] outfsdivlla;
        StreamWriter[] outfsdivcus;
        /// <summary>
        /// The form that GetControlByName searches for the per-division date pickers and colour
        /// labels.
        /// </summary>
        private System.Windows.Forms.Form parent;
        /// <summary>
        /// Output file names for the current scan file. startProcesses rebuilds them for every scan
        /// file, and all TIMEDIVNUM divisions share them.
        /// </summary>
        public string lasFilename;
        public string[] lasFilenamediv;
        public string kmlfilename;
        public string scrfilename;
        public string tdotbfilename;
        public string[] tdotbfilenameDiv;
        /// <summary>
        /// The four time-analysis table paths point into a Tmp folder beside the scan file. They
        /// are written only on the mark-based path.
        /// </summary>
        public string timeAnalysysFilename1;
        public string timeAnalysysFilename2;
        public string timeAnalysysFilename3;
        public string timeAnalysysFilename4;

        /// <summary>
        /// Binary point-cloud writer fields. The per-division array is allocated only when
        /// exportInTdotBin is on.
        /// </summary>
        private BinaryWriter outTdotPc;
        private BinaryWriter[] outTdotPcDiv;

        /// <summary>
        /// First-record timestamps for each division. They are set to tdotConst.INVALID_DATETIME
        /// when the binary export arrays are created.
        /// </summary>
        private System.DateTime firstRecordsTimestamp;
        private System.DateTime[] firstRecordsTimestampdiv;
        /// <summary>
        /// One point-cloud header object per division, created alongside the binary writer array.
        /// </summary>
        private pointCloudHeader pointcloudheader;
        private pointCloudHeader[] pointcloudheaderdiv;

        /// <summary>
        /// Counters for valid, too-low and too-noisy returns. The parsers add to them for every
        /// decoded slot, and the processing loops add again per point. They are reset to 0 right
        /// before each main pass, which discards the counts made during the pre-pass.
        /// </summary>
        long validpoints = 0;
        long toolowpoints = 0;
        long toonoizy = 0;
        /// <summary>
        /// Points visited by the processing loops in the current file, including points that a
        /// later filter drops.
        /// </summary>
        int pointcount = 0;
        /// <summary>
        /// Cycles that passed the end-of-data and CRC checks and reached point processing.
        /// </summary>
        int cyclecounter = 0;

        /// <summary>
        /// Scanner timestamp of the first cycle whose scan number is 1. A value of 0 means none has
        /// been seen yet. Nothing in this class clears it, so later scan files keep the first
        /// value.
        /// </summary>
        long firstTimeStamp = 0;
        /// <summary>
        /// Points queued to ExportManager for the current file. It is reset at the start of each
        /// file and shown in the progress text.
        /// </summary>
        long pointsProcessed = 0;

        /// <summary>
        /// Counts every record pulled through the three-record window, including skipped ones. The
        /// mark-based path compares it with the number of scan entries to report progress.
        /// </summary>
        long cycleProcessed = 0;
        /// <summary>
        /// Counts queued points since the last UI pump. It is reset every 10000 points.
        /// </summary>
        int doeventcount = 0;

        /// <summary>
        /// Mounting angles and lever arm between the IMU and the scanner. R, P and H are in degrees
        /// and are added to the trajectory roll, pitch and heading before conversion to radians.
        /// User adjustments are added on top unless adjustment output is on.
        /// </summary>
        double ImuToScannerMountOffset_X = 0;
        double ImuToScannerMountOffset_Y = 0;
        double ImuToScannerMountOffset_Z = 0;
        double ImuToScannerMountOffset_R = 0;
        double ImuToScannerMountOffset_P = 0;
        double ImuToScannerMountOffset_H = 0;
        /// <summary>
        /// Angle and radius offsets, in degrees. The parsers also read ScannerRadiusOffset to
        /// rotate each beam, so it affects parsing as well as the final rotation.
        /// </summary>
        double ScannerAngleOffset = 0;
        double ScannerRadiusOffset = 0;

        /// <summary>
        /// Antenna lever arm read from the INS header lines. It is not reset between scan files.
        /// </summary>
        double ImuToAntennaOffset_X = 0;
        double ImuToAntennaOffset_Y = 0;
        double ImuToAntennaOffset_Z = 0;

        /// <summary>
        /// Scanner-to-IMU delay read from the INS header lines. Only a positive value shifts point
        /// times.
        /// </summary>
        double ScannerToImuDelay = 0;

        /// <summary>
        /// Number of time divisions. It sizes every per-division array and sets how many
        /// CalibDateFrom_n, CalibDateTo_n and color_n controls are looked up, so the parent form
        /// must provide that many.
        /// </summary>
        public int TIMEDIVNUM = 1;

        /// <summary>
        /// Preview thinning rate, which the constructor takes from subSetting.
        /// </summary>
        int PreviewThinoutRate = 10;

        int altitudeMode = 0;//(0=ELL, 1=HEIGHT)
        /// <summary>
        /// Geoid height used when elevation output is on. This class only writes it to the log.
        /// </summary>
        double mainGeoidHeight = 0.0;
        /// <summary>
        /// Ortho-photo colour source passed to every addPoint call. It is created only when ortho
        /// colouring is selected; otherwise it keeps its previous value, which is null on a new
        /// instance.
        /// </summary>
        orthoColor orthoclor;
        ProjectionInfo destProj;
        bool debugmode;
        /// <summary>
        /// A nonzero value becomes startShift and suppresses the prompt shown when a file does not
        /// begin at scan 1.
        /// </summary>
        int forceStartShiftValue = 0;

        /// <summary>
        /// Cooperative stop request. startProcesses clears it, and it is checked between files,
        /// inside both read loops and in each cycle's point loop. Setting it from outside ends
        /// processing at the next check.
        /// </summary>
        public bool processStopFlag = false;
        /// <summary>
        /// Progress window created in startProcesses. startProcess2019Fast2 writes to it, so that
        /// method must run after startProcesses has created the window.
        /// </summary>
        ProgressBars pb;
        /// <summary>
        /// Number of sync marks by which the cycle-to-mark pairing is shifted. It comes from the
        /// caller or from the user prompt.
        /// </summary>
        int startShift = 0;

        /// <summary>
        /// Main-form settings: export formats, filters, calibration adjustments, time-division
        /// filters, and the INS file path used to resolve bare scan file names.
        /// </summary>
        IlsLiderProcessingMainFormSetting setting;
        /// <summary>
        /// Sub-screen settings: thinning rate, INS time span, output options, ortho picture, and
        /// the INS file path used for the log folder.
        /// </summary>
        subScreenSetting subSetting;
        /// <summary>
        /// Post-processed trajectory, loaded once per run. Its tables supply the poses for PP
        /// interpolation, and its epsg selects the output projection for non-PP trajectories.
        /// </summary>
        dataIMUPP dpp;
        /// <summary>
        /// Set to "_pp" when the PP file existed at construction, otherwise empty. It is appended
        /// to every output and time-analysis file name.
        /// </summary>
        string ppsuffix = "";
        /// <summary>
        /// Source coordinate system for reprojecting non-PP latitude and longitude.
        /// </summary>
        ProjectionInfo wgs84Proj = ProjectionInfo.FromEpsgCode(4326);
        /// <summary>
        /// One-element height array handed to ReprojectPoints. The height used afterwards comes
        /// from altElla instead.
        /// </summary>
        double[] alt0 = new double[1];

        public int progressVal = 0;

        /// <summary>
        /// Only stores the arguments; nothing is opened or read until startProcesses. ppsuffix is
        /// fixed here, so the PP file must exist before construction for the outputs to carry the
        /// suffix.
        /// </summary>
        public MainProcess(
            string _imufile
            , string _imuPPfile
            , string[] _scanfiles
            , string _outFoldername
            , bool _debugmode
            , System.Windows.Forms.Form _parent
            , IlsLiderProcessingMainFormSetting _setting
            , subScreenSetting _subSetting
            , int _selectedEpsg
            , double _geoidheight
            , int _TIMEDIVNUM
            , int _forceStartShiftValue)
        {
            debugmode = _debugmode;
            forceStartShiftValue = _forceStartShiftValue;
            // A new instance always starts in the not-stopped state.
            processStopFlag = false;
            imufile = _imufile;
            imuPPfile = _imuPPfile;
            scanfiles = _scanfiles;
            outfolder = _outFoldername;
            geoidheight = _geoidheight;
            selectedEpsg = _selectedEpsg;
            PreviewThinoutRate = 10;
            setting = _setting;
            subSetting = _subSetting;
            //get thinout rate setting
            PreviewThinoutRate = subSetting.realtimeCab_mabiki;

            parent = _parent;
            // Division count. It must match the number of date and colour controls on the parent
            // form.
            TIMEDIVNUM = _TIMEDIVNUM;

            ppsuffix = "";
            // File.Exists returns false for a null or empty path, so a missing PP path leaves
            // ppsuffix empty.
            if (File.Exists(_imuPPfile))
            {
                ppsuffix = "_pp";
            }
        }

        /// <summary>
        /// Parses one framed scanner cycle into a scanCycleData, or returns null when the frame is
        /// short, has the wrong lead bytes, or carries a header or point count outside the accepted
        /// ranges. All multi-byte fields are big-endian: each one is reassembled into intb in
        /// reverse order before BitConverter reads it on the little-endian host. The CRC result is
        /// recorded in isCrcOk but does not cause rejection in this variant. It also updates the
        /// shared counters validpoints, toonoizy and toolowpoints.
        /// </summary>
        public dataSCANNER.scanCycleData parse_msg_triplein_plus(byte[] data)
        {
            // A fresh result object for each call. Fields not read from the frame keep their
            // defaults, and this variant never sets isAbsoluteUTC, baseUtc or baseLastUtc.
            dataSCANNER.scanCycleData scc = new dataSCANNER.scanCycleData();
            // check CRC

            if (data.Length > 8)
            {
                // The last four bytes are taken as the CRC trailer and stored in scc.crc32 in
                // frame order.
                scc.crc32[3] = data[data.Length - 1];
                scc.crc32[2] = data[data.Length - 2];
                scc.crc32[1] = data[data.Length - 3];
                scc.crc32[0] = data[data.Length - 4];

                CRC32 crc32gen = new CRC32();
                // The checksum covers every byte before the trailer. Example: for a 52-byte frame,
                // bytes 0–47 are hashed.
                byte[] body = new byte[data.Length - 4];
                for (int j = 0; j < body.Length; j++) body[j] = data[j];
                byte[] crc = crc32gen.ComputeHash(body);
                // Each trailer byte is compared with the hash byte at the same index, so the
                // trailer must use the byte order that ComputeHash returns.
                if (scc.crc32[3] == crc[3] && scc.crc32[2] == crc[2] && scc.crc32[1] == crc[1] && scc.crc32[0] == crc[0])
                {
                    scc.isCrcOk = true;
                }
                else
                {
                    scc.isCrcOk = false;
                }
            }

            // Twelve bytes are the minimum needed for the lead bytes, data_size and header_size.
            // The length check further down guards the remaining header words.
            if (data.Length < 12)
            {
                return null;
            }
            //データチェック
            if (data[0] != 71 || data[1] != 83 || data[2] != 67 || data[3] != 78)
            {
                // Frames that do not begin with the four fixed lead bytes are discarded.
                return null;
            }
            //パラメータ取得
            byte[] intb = new byte[4];
            // count is the read cursor into data. Each header word advances it by 4, starting just
            // after the lead bytes, and the sample loop relies on it landing exactly on the first
            // sample.
            int count = 4;
            // The bytes are copied into intb back to front so that BitConverter reads a big-endian
            // word. Example: frame bytes 00 00 01 F4 are stored as F4 01 00 00 and give 500.
            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            uint i = BitConverter.ToUInt32(intb, 0);
            // Payload length in bytes. It is used only at the end, to check that the frame is
            // exactly 12 + data_size bytes long.
            uint data_size = i;

            //スキャンデバイス等の情報
            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            // Header length in 32-bit words, counted from the scan-number word up to the word
            // before numOfPoints. The nine words always read make a header_size of 9.
            uint header_size = i;

            if (header_size == 0)
            {
                //Stop process if header size is 0
                return null;
            }

            // Minimum frame length: 16 bytes (4 lead bytes, data_size, header_size, numOfPoints)
            // plus 4 bytes per header word. The header is always read as 9 words and at most 12.
            // Example: header_size 9 gives 16 + 36 = 52 bytes; any header_size of 12 or more gives
            // 64.
            if (data.Length < 16 + 4 * (long)Math.Min(Math.Max(header_size, 9u), 12u))
            {
                return null;
            }

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint scanNumber = i;

            // A scan number of 0 rejects the frame, so every accepted cycle has a positive scan
            // number.
            if (scanNumber == 0)
            {
                return null;
            }

            scc.scanNumber = scanNumber;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint timestamp = i;

            // This cycle's scanner clock value. The processing code treats differences between
            // cycles as milliseconds.
            scc.timeStamp = timestamp;
            // Only a cycle numbered 1 can set firstTimeStamp, and only once per MainProcess
            // instance, because it is never reset here.
            if (firstTimeStamp == 0 && scanNumber == 1)
            {
                firstTimeStamp = timestamp;
            }

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint scandir = i;

            // Start angle of the sweep, in thousandths of a degree. The processing loops also
            // compare it with fixed values.
            scc.scanDirection = scandir;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint scanangle = i;

            // Sweep width in thousandths of a degree, spread evenly over numOfPoints.
            scc.scanAngle = scanangle;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint echonum = i;

            // Returns per beam. numOfPoints × echonum gives the number of slots.
            scc.numOfEchoPerPoint = (int)echonum;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint count3 = i;

            scc.IncrementalCount = count3;

            // This header word is read only to keep the offset aligned. Its value is discarded.
            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);

            //3+でのみ使用可能な情報

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint systemstatus = i;

            // System status word. The absolute-UTC processing path compares its bits between
            // consecutive cycles.
            scc.systemStatus = (int)systemstatus;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint reserved = i;

            // This word selects the sample layout (8, 6, 12 or 16), so a wrong value misreads
            // every sample in the frame.
            scc.formatId = (int)reserved;

            //headerサイズが9より大きい場合
            if (header_size > 9)
            {
                intb[3] = data[count++];
                intb[2] = data[count++];
                intb[1] = data[count++];
                intb[0] = data[count++];
                i = BitConverter.ToUInt32(intb, 0);
                uint lineNumber = i;

                scc.lineNum = (int)lineNumber;
            }
            else
            {
                // A header of exactly 9 words carries no line number, so 1 is used.
                scc.lineNum = 1;
            }
            if (header_size > 10)
            {
                // Words 11 and 12 are read only to keep count aligned. This variant ignores their
                // values.
                intb[3] = data[count++];
                intb[2] = data[count++];
                intb[1] = data[count++];
                intb[0] = data[count++];
                i = BitConverter.ToUInt32(intb, 0);
            }
            if (header_size > 11)
            {
                intb[3] = data[count++];
                intb[2] = data[count++];
                intb[1] = data[count++];
                intb[0] = data[count++];
                i = BitConverter.ToUInt32(intb, 0);
            }

            // Header sizes above 12 show a message box but parsing continues. Only 12 header words
            // are consumed, so any extra words are read as numOfPoints and sample data.
            if (header_size > 12)
            {
                MessageBox.Show("エラー：データヘッダのパラメータが12以上あります。");
            }
            //header end

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            // Number of beams in this cycle. Multiplied by echonum, it sizes the slot array.
            uint numOfPoints = i;
            // More than 1000 points per cycle rejects the frame. This also bounds the scc.data
            // allocation below.
            if (numOfPoints > 1000)
            {
                return null;
            }

            // Bytes per slot and slots per loop iteration for each format. 8: 4-byte range plus
            // 4-byte reflectance. 6: 4-byte range plus echo byte plus reflectivity byte. 12: two
            // such 6-byte slots per step. 16: four 4-byte ranges per step. Any other id: a bare
            // 4-byte range.
            int slotBytes = 4;
            int slotsPerStep = 1;
            if (scc.formatId == 8) { slotBytes = 8; }
            else if (scc.formatId == 6) { slotBytes = 6; }
            else if (scc.formatId == 12) { slotBytes = 6; slotsPerStep = 2; }
            else if (scc.formatId == 16) { slotsPerStep = 4; }
            // Runs before the allocation and before any sample is read, so a truncated buffer or
            // an inconsistent point count rejects the frame instead of reading past its end.
            if (!scanPayloadFits(data, count, numOfPoints, echonum, slotBytes, slotsPerStep))
            {
                return null;
            }

            // The beam count as reported. The processing loops iterate NumOfPoints ×
            // numOfEchoPerPoint times to assign point times.
            scc.NumOfPoints = (int)numOfPoints;
            // One entry per slot. Formats 12 and 16 fill several entries in one loop iteration,
            // which is why the fit check requires the slot count to divide evenly.
            scc.data = new dataSCANNER.scan1data[numOfPoints * echonum];

            // A 9-word header requires the fixed total length. Otherwise the frame must be exactly
            // 12 bytes of preamble plus data_size. Any mismatch drops the whole cycle.
            if (data.Length != ((header_size == 9) ? 8056 : 12 + data_size))
            {
                return null;
            }


            // scanangle and scandir are in thousandths of a degree. The sweep is spread evenly
            // over numOfPoints. Example: scanangle 90000 over 1000 points gives 0.09° ≈ 0.00157
            // rad per step. Scanning starts at −scandir and decreases by one step per point.
            double stepRad = (scanangle / 1000.0 * Math.PI / 180.0) / numOfPoints;
            double beamAngle = (-1) * (scandir / 1000.0 * Math.PI / 180.0);

            int unitlen = data.Length;

            // pointnum counts slots, not beams. The format-12 and format-16 branches also advance
            // it inside the loop body.
            for (int pointnum = 0; pointnum < numOfPoints * echonum; pointnum++)
            {
                // A new object for each slot, so entries never share state.
                dataSCANNER.scan1data dat = new dataSCANNER.scan1data();
                intb[3] = data[count++];
                intb[2] = data[count++];
                intb[1] = data[count++];
                intb[0] = data[count++];
                i = BitConverter.ToUInt32(intb, 0);

                // The raw range is in tenths of a millimetre, so lengthInMm = raw / 10. Example:
                // raw 12345 gives 1234.5 mm. lengthInMm keeps the raw sentinel value scaled the
                // same way, which later code compares against.
                uint length = i;
                dat.lengthInMm = (double)length / 10.0;

                // The two reserved raw values mark a too-noisy return (2147483647) and a too-low
                // return (2147483648). Such points are counted and flagged, and their geometry is
                // computed from length 0, so scan_x and scan_z are 0.
                if (length >= 2147483647)
                {
                    if (length == 2147483647)
                    {
                        toonoizy++;
                        dat.tooNoisy = true;
                    }

                    if (length == 2147483648)
                    {
                        toolowpoints++;
                        dat.tooLow = true;
                    }
                    length = 0;
                }
                else
                {
                    validpoints++;
                }
                // Range in millimetres after the sentinels have been zeroed. For a sentinel it is
                // 0, which places the point at the scanner origin.
                double dlength = (double)length / 10.0;

                // The beam lies in the scanner's x–z plane (y stays 0), rotated by
                // ScannerRadiusOffset degrees. Note that ScannerRadiusOffset is reset to 0 and
                // reloaded in startProcess2019Fast2, so its value here depends on when parsing
                // runs.
                double x = Math.Cos(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;
                double z = Math.Sin(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;

                // y is always 0, so every return lies in the scanner's x–z plane until the
                // attitude rotation is applied.
                dat.scan_x = x;
                dat.scan_y = 0;
                dat.scan_z = z;
                // Defaults for formats without per-slot echo bytes. Formats 6 and 12 overwrite
                // echo below.
                dat.echo = 1;
                dat.layer = 1;
                // step holds the slot index, so for multi-echo formats it does not equal the beam
                // number.
                dat.step = pointnum;
                dat.angleRad = beamAngle;

                // Reset on every iteration, so the format-12 duplicate test compares only against
                // this beam's first echo.
                int echoCrossCheckTemp = 0;
                // Format 8 carries a 4-byte reflectance word after each range.
                if (scc.formatId == 8)
                {
                    intb[3] = data[count++];
                    intb[2] = data[count++];
                    intb[1] = data[count++];
                    intb[0] = data[count++];
                    i = BitConverter.ToUInt32(intb, 0);
                    uint reflectance = i;
                    double reflectance0to100 = 0;
                    // Fixed end points of the reflectance scale: rHeft maps to 100 and rTail maps
                    // to 3.
                    double rHeft = 10000;
                    double rTail = 4096;      //Threshold ↑
                    // Linear map of raw reflectance onto a 3–100 scale: 4096 maps to 3 and 10000
                    // maps to 100, a slope of 97/5904 ≈ 0.01643. Example: 7048 gives 3 + 0.01643 ×
                    // 2952 ≈ 51.5. Values below 4096 come out under 3, possibly negative, and
                    // nothing clamps them.
                    reflectance0to100 = ((100 - 3) / (rHeft - rTail)) * (reflectance - rTail) + 3;

                    dat.intensity = reflectance0to100;
                    dat.echo = 1;
                    dat.layer = 1;
                }
                else if (scc.formatId == 6 || scc.formatId == 12)
                {
                    // Formats 6 and 12 place one echo-number byte and one reflectivity byte after
                    // the range. The raw byte value, 0–255, becomes the intensity.
                    dat.echo = (int)data[count++];
                    dat.reflectivity = (int)data[count++];
                    dat.intensity = dat.reflectivity;

                    // The first echo number is kept so that the second slot of a format-12 step
                    // can be compared with it.
                    echoCrossCheckTemp = dat.echo;
                }

                // The slot is stored before the format-12 or format-16 branch adds further slots
                // after it.
                scc.data[pointnum] = dat;

                // Format 12 packs a second return of the same beam into the next slot, so pointnum
                // advances inside the loop. Both returns share the same beamAngle and step.
                if (scc.formatId == 12)
                {
                    // The second return of the same beam in format 12, read from the next 6-byte
                    // slot.
                    dat = new dataSCANNER.scan1data();
                    intb[3] = data[count++];
                    intb[2] = data[count++];
                    intb[1] = data[count++];
                    intb[0] = data[count++];
                    i = BitConverter.ToUInt32(intb, 0);

                    // The second return goes through the same sentinel handling as the first.
                    length = i;
                    dat.lengthInMm = (double)length / 10.0;

                    if (length >= 2147483647)
                    {
                        if (length == 2147483647)
                        {
                            toonoizy++;
                            dat.tooNoisy = true;
                        }

                        if (length == 2147483648)
                        {
                            toolowpoints++;
                            dat.tooLow = true;
                        }
                        length = 0;
                    }
                    else
                    {
                        validpoints++;
                    }
                    dlength = (double)length / 10.0;

                    x = Math.Cos(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;
                    z = Math.Sin(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;

                    dat.scan_x = x;
                    dat.scan_y = 0;
                    dat.scan_z = z;
                    dat.layer = 1;
                    dat.step = pointnum;
                    dat.angleRad = beamAngle;

                    // The second return's echo and reflectivity bytes follow its range word.
                    dat.echo = (int)data[count++];
                    dat.reflectivity = (int)data[count++];
                    dat.intensity = dat.reflectivity;
                    // If the second slot repeats the first slot's echo number, it is treated as a
                    // duplicate. Its geometry and length are zeroed, and the validpoints increment
                    // made above is undone unless the slot was already a sentinel.
                    if (dat.echo == echoCrossCheckTemp)
                    {
                        dat.scan_x = 0;
                        dat.scan_z = 0;
                        dat.lengthInMm = 0;
                        if (!dat.tooNoisy && !dat.tooLow)
                        {
                            validpoints--;
                        }
                    }

                    // pointnum advances before the store so the second return lands in the next
                    // slot. The loop increment then moves past it.
                    pointnum++;
                    scc.data[pointnum] = dat;
                }
                else if (scc.formatId == 16)
                {
                    // Format 16 carries four returns per beam. Slot 1 is read by the common code
                    // above, and these iterations read echoes 2–4 into the following three
                    // indexes. Their reflectivity is fixed at 255 because no intensity is
                    // transmitted.
                    for (int echonum2 = 2; echonum2 < 5; echonum2++)
                    {
                        // Echoes 2 to 4 of a format-16 beam, each a bare 4-byte range.
                        dat = new dataSCANNER.scan1data();
                        intb[3] = data[count++];
                        intb[2] = data[count++];
                        intb[1] = data[count++];
                        intb[0] = data[count++];
                        i = BitConverter.ToUInt32(intb, 0);

                        length = i;
                        dat.lengthInMm = (double)length / 10.0;

                        if (length >= 2147483647)
                        {
                            if (length == 2147483647)
                            {
                                toonoizy++;
                                dat.tooNoisy = true;
                            }

                            if (length == 2147483648)
                            {
                                toolowpoints++;
                                dat.tooLow = true;
                            }
                            length = 0;
                        }
                        else
                        {
                            validpoints++;
                        }
                        dlength = (double)length / 10.0;

                        x = Math.Cos(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;
                        z = Math.Sin(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;

                        dat.scan_x = x;
                        dat.scan_y = 0;
                        dat.scan_z = z;
                        dat.layer = 1;
                        dat.step = pointnum;
                        dat.angleRad = beamAngle;

                        // Echo numbers are assigned by position, 2 to 4, not read from the frame.
                        dat.echo = echonum2;
                        dat.reflectivity = 255;
                        // pointnum advances before each store, and after the three extra echoes
                        // the loop increment moves on to the next beam. Example: beam 0 fills
                        // indexes 0–3, and beam 1 starts at index 4.
                        pointnum++;
                        scc.data[pointnum] = dat;
                    }
                }

                // The angle steps once per beam, not once per slot, so every echo of a beam gets
                // the same angleRad.
                beamAngle = beamAngle - stepRad;
            }

            // The cycle is returned even when isCrcOk is false. Callers that care about the
            // checksum must test the flag themselves.
            return scc;
        }

        /// <summary>
        /// Same frame layout as parse_msg_triplein_plus, but CRC failure and frames shorter than 50
        /// bytes are rejected. Header words 11 and 12 may carry absolute UTC information that fills
        /// baseUtc and baseLastUtc.
        /// </summary>
        public dataSCANNER.scanCycleData parse_msg_triplein_plus_utc_20210519bak(byte[] data)
        {
            // Decoding matches parse_msg_triplein_plus step for step. The differences are the CRC
            // rejection and the use of header words 11 and 12.
            dataSCANNER.scanCycleData scc = new dataSCANNER.scanCycleData();

            // check CRC

            if (data.Length > 8)
            {
                // Trailer and checksum handling are the same as in the first parser, but here the
                // result decides whether the frame is kept.
                scc.crc32[3] = data[data.Length - 1];
                scc.crc32[2] = data[data.Length - 2];
                scc.crc32[1] = data[data.Length - 3];
                scc.crc32[0] = data[data.Length - 4];

                CRC32 crc32gen = new CRC32();
                byte[] body = new byte[data.Length - 4];
                for (int j = 0; j < body.Length; j++) body[j] = data[j];
                byte[] crc = crc32gen.ComputeHash(body);
                if (scc.crc32[3] == crc[3] && scc.crc32[2] == crc[2] && scc.crc32[1] == crc[1] && scc.crc32[0] == crc[0])
                {
                    scc.isCrcOk = true;
                }
                else
                {
                    scc.isCrcOk = false;
                }
            }

            // In this variant a CRC mismatch rejects the frame. isCrcOk is false by default when
            // the length is 8 or less.
            if (scc.isCrcOk == false || data.Length < 50)
            {
                return null;
            }
            //データチェック
            if (data[0] != 71 || data[1] != 83 || data[2] != 67 || data[3] != 78)
            {
                return null;
            }
            //パラメータ取得
            byte[] intb = new byte[4];
            int count = 4;
            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            uint i = BitConverter.ToUInt32(intb, 0);
            uint data_size = i;

            //スキャンデバイス等の情報
            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint header_size = i;

            if (header_size == 0)
            {
                //Stop process if header size is 0
                return null;
            }

            // The same length bound as in the first parser, computed in long so that a large
            // header_size cannot overflow the product.
            if (data.Length < 16 + 4 * (long)Math.Min(Math.Max(header_size, 9u), 12u))
            {
                return null;
            }

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint scanNumber = i;

            if (scanNumber == 0)
            {
                return null;
            }

            scc.scanNumber = scanNumber;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            // Scanner timestamp in milliseconds. It is also added to the header's whole-second
            // time to form baseUtc below.
            uint timestamp = i;

            scc.timeStamp = timestamp;
            if (firstTimeStamp == 0 && scanNumber == 1)
            {
                firstTimeStamp = timestamp;
            }

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint scandir = i;

            scc.scanDirection = scandir;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint scanangle = i;

            scc.scanAngle = scanangle;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            // Returns per beam. Multiplied by the point count, it gives the slot count used for
            // allocation and by the fit check.
            uint echonum = i;

            scc.numOfEchoPerPoint = (int)echonum;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint count3 = i;

            scc.IncrementalCount = count3;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);

            //3+でのみ使用可能な情報

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint systemstatus = i;

            scc.systemStatus = (int)systemstatus;
            if (intb[0] == 0 && intb[1] == 0 && intb[2] == 0)

            {
                int echoRef = (int)intb[3];
            }

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint reserved = i;

            // Selects the sample layout, exactly as in the first parser.
            scc.formatId = (int)reserved;

            //headerサイズが9より大きい場合
            if (header_size > 9)
            {
                intb[3] = data[count++];
                intb[2] = data[count++];
                intb[1] = data[count++];
                intb[0] = data[count++];
                i = BitConverter.ToUInt32(intb, 0);
                uint lineNumber = i;

                scc.lineNum = (int)lineNumber;
            }
            else
            {
                scc.lineNum = 1;
            }
            // Header word 11 is a millisecond offset for the end of the cycle, and word 12 is UTC
            // seconds since 1970. A zero in word 12 leaves isAbsoluteUTC unset, and the cycle
            // falls back to scanner-relative timing.
            double baseUtcOffsetMSec = 0.0;
            if (header_size > 10)
            {
                intb[3] = data[count++];
                intb[2] = data[count++];
                intb[1] = data[count++];
                intb[0] = data[count++];
                i = BitConverter.ToUInt32(intb, 0);
                // A zero offset word leaves baseUtcOffsetMSec at 0, so baseLastUtc then falls
                // exactly on the whole second given by word 12.
                if (i > 0) { baseUtcOffsetMSec = (double)i; }
                if (header_size > 11)
                {
                    intb[3] = data[count++];
                    intb[2] = data[count++];
                    intb[1] = data[count++];
                    intb[0] = data[count++];
                    i = BitConverter.ToUInt32(intb, 0);
                    if (i > 0)
                    {
                        // Seconds since the Unix epoch. AddSeconds takes a double, so the full
                        // uint range stays well inside DateTime's range.
                        uint baseutc = i;
                        scc.isAbsoluteUTC = true;
                        // baseUtc = epoch + baseutc seconds + this cycle's scanner timestamp in
                        // ms. baseLastUtc = epoch + baseutc seconds + the word-11 offset. Example:
                        // baseutc 1600000000, timestamp 500 and offset 533 give a 33 ms span
                        // between them.
                        scc.baseUtc = new DateTime(1970, 01, 01, 0, 0, 0).AddSeconds((double)baseutc).AddMilliseconds((double)timestamp);
                        scc.baseLastUtc = new DateTime(1970, 01, 01, 0, 0, 0).AddSeconds((double)baseutc).AddMilliseconds((double)baseUtcOffsetMSec);
                        scc.isAbsoluteUTC = (i == 0 ? false : true);
                        double a = (scc.baseLastUtc - scc.baseUtc).TotalMilliseconds;
                    }
                }
            }

            if (header_size > 12)
            {
                MessageBox.Show("エラー：データヘッダのパラメータが12以上あります。");
            }
            //header end

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint numOfPoints = i;
            if (numOfPoints > 1000)
            {
                return null;
            }

            int slotBytes = 4;
            int slotsPerStep = 1;
            if (scc.formatId == 8) { slotBytes = 8; }
            else if (scc.formatId == 6) { slotBytes = 6; }
            else if (scc.formatId == 12) { slotBytes = 6; slotsPerStep = 2; }
            else if (scc.formatId == 16) { slotsPerStep = 4; }
            // The slot layout per format is the same as in the first parser, including the 4-byte
            // default for unlisted ids.
            if (!scanPayloadFits(data, count, numOfPoints, echonum, slotBytes, slotsPerStep))
            {
                return null;
            }

            scc.NumOfPoints = (int)numOfPoints;
            scc.data = new dataSCANNER.scan1data[numOfPoints * echonum];

            // The same total-length rule as in the first parser: 8056 bytes for a 9-word header,
            // otherwise 12 + data_size.
            if (data.Length != ((header_size == 9) ? 8056 : 12 + data_size))
            {
                return null;
            }

            // Angular step per beam, in radians.
            double stepRad = (scanangle / 1000.0 * Math.PI / 180.0) / (double)numOfPoints;
            double beamAngle = (-1) * (scandir / 1000.0 * Math.PI / 180.0);

            int unitlen = data.Length;
            // The slot loop is identical to the first parser's, including the extra advances for
            // formats 12 and 16.
            for (int pointnum = 0; pointnum < numOfPoints * echonum; pointnum++)
            {
                dataSCANNER.scan1data dat = new dataSCANNER.scan1data();
                intb[3] = data[count++];
                intb[2] = data[count++];
                intb[1] = data[count++];
                intb[0] = data[count++];
                i = BitConverter.ToUInt32(intb, 0);

                uint length = i;
                dat.lengthInMm = (double)length / 10.0;

                if (length >= 2147483647)
                {
                    if (length == 2147483647)
                    {
                        toonoizy++;
                        dat.tooNoisy = true;
                    }

                    if (length == 2147483648)
                    {
                        toolowpoints++;
                        dat.tooLow = true;
                    }
                    length = 0;
                }
                else
                {
                    validpoints++;
                }
                double dlength = (double)length / 10.0;

                double x = Math.Cos(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;
                double z = Math.Sin(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;

                dat.scan_x = x;
                dat.scan_y = 0;
                dat.scan_z = z;
                dat.echo = 1;
                dat.layer = 1;
                dat.step = pointnum;
                dat.angleRad = beamAngle;

                int echoCrossCheckTemp = 0;
                if (scc.formatId == 8)
                {
                    intb[3] = data[count++];
                    intb[2] = data[count++];
                    intb[1] = data[count++];
                    intb[0] = data[count++];
                    i = BitConverter.ToUInt32(intb, 0);
                    uint reflectance = i;
                    double reflectance0to100 = 0;
                    double rHeft = 10000;
                    double rTail = 4096;      //Threshold ↑
                    reflectance0to100 = ((100 - 3) / (rHeft - rTail)) * (reflectance - rTail) + 3;

                    dat.intensity = reflectance0to100;
                    dat.echo = 1;
                    dat.layer = 1;
                }
                else if (scc.formatId == 6 || scc.formatId == 12)
                {
                    dat.echo = (int)data[count++];
                    dat.reflectivity = (int)data[count++];
                    dat.intensity = dat.reflectivity;

                    echoCrossCheckTemp = dat.echo;
                }

                scc.data[pointnum] = dat;

                if (scc.formatId == 12)
                {
                    dat = new dataSCANNER.scan1data();
                    intb[3] = data[count++];
                    intb[2] = data[count++];
                    intb[1] = data[count++];
                    intb[0] = data[count++];
                    i = BitConverter.ToUInt32(intb, 0);

                    length = i;
                    dat.lengthInMm = (double)length / 10.0;

                    if (length >= 2147483647)
                    {
                        if (length == 2147483647)
                        {
                            toonoizy++;
                            dat.tooNoisy = true;
                        }

                        if (length == 2147483648)
                        {
                            toolowpoints++;
                            dat.tooLow = true;
                        }
                        length = 0;
                    }
                    else
                    {
                        validpoints++;
                    }
                    dlength = (double)length / 10.0;

                    x = Math.Cos(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;
                    z = Math.Sin(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;

                    dat.scan_x = x;
                    dat.scan_y = 0;
                    dat.scan_z = z;
                    dat.layer = 1;
                    dat.step = pointnum;
                    dat.angleRad = beamAngle;

                    dat.echo = (int)data[count++];
                    dat.reflectivity = (int)data[count++];
                    dat.intensity = dat.reflectivity;
                    // Duplicate-echo test, the same as in the first parser.
                    if (dat.echo == echoCrossCheckTemp)
                    {
                        dat.scan_x = 0;
                        dat.scan_z = 0;
                        dat.lengthInMm = 0;
                        if (!dat.tooNoisy && !dat.tooLow)
                        {
                            validpoints--;
                        }
                    }

                    pointnum++;
                    scc.data[pointnum] = dat;
                }
                else if (scc.formatId == 16)
                {
                    for (int echonum2 = 2; echonum2 < 5; echonum2++)
                    {
                        dat = new dataSCANNER.scan1data();
                        intb[3] = data[count++];
                        intb[2] = data[count++];
                        intb[1] = data[count++];
                        intb[0] = data[count++];
                        i = BitConverter.ToUInt32(intb, 0);

                        length = i;
                        dat.lengthInMm = (double)length / 10.0;

                        if (length >= 2147483647)
                        {
                            if (length == 2147483647)
                            {
                                toonoizy++;
                                dat.tooNoisy = true;
                            }

                            if (length == 2147483648)
                            {
                                toolowpoints++;
                                dat.tooLow = true;
                            }
                            length = 0;
                        }
                        else
                        {
                            validpoints++;
                        }
                        dlength = (double)length / 10.0;

                        x = Math.Cos(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;
                        z = Math.Sin(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;

                        dat.scan_x = x;
                        dat.scan_y = 0;
                        dat.scan_z = z;
                        dat.layer = 1;
                        dat.step = pointnum;
                        dat.angleRad = beamAngle;

                        dat.echo = echonum2;
                        dat.reflectivity = 255;
                        pointnum++;
                        scc.data[pointnum] = dat;
                    }
                }
                beamAngle = beamAngle - stepRad;
            }

            // Reached only when the CRC matched and all the length checks passed.
            return scc;
        }

        /// <summary>
        /// The parser used by both processing paths. Compared with the older variants, each format
        /// has its own complete branch, and echoesOnBeam is filled in. Format 6 and any unlisted id
        /// leave scc.data entries null, and callers stop at the first null entry.
        /// </summary>
        public dataSCANNER.scanCycleData parse_msg_triplein_plus_utc(byte[] data)
        {
            // isAbsoluteUTC stays at its default unless header word 12 is nonzero.
            dataSCANNER.scanCycleData scc = new dataSCANNER.scanCycleData();
            // check CRC

            if (data.Length > 8)
            {
                scc.crc32[3] = data[data.Length - 1];
                scc.crc32[2] = data[data.Length - 2];
                scc.crc32[1] = data[data.Length - 3];
                scc.crc32[0] = data[data.Length - 4];

                CRC32 crc32gen = new CRC32();
                byte[] body = new byte[data.Length - 4];
                for (int j = 0; j < body.Length; j++) body[j] = data[j];
                byte[] crc = crc32gen.ComputeHash(body);
                if (scc.crc32[3] == crc[3] && scc.crc32[2] == crc[2] && scc.crc32[1] == crc[1] && scc.crc32[0] == crc[0])
                {
                    scc.isCrcOk = true;
                }
                else
                {
                    scc.isCrcOk = false;
                }
            }

            // A CRC mismatch returns null here, so every cycle this parser returns has isCrcOk
            // true. The isCrcOk checks in the processing loops therefore never reject one of its
            // results.
            if (scc.isCrcOk == false || data.Length < 50)
            {
                return null;
            }
            //データチェック
            if (data[0] != 71 || data[1] != 83 || data[2] != 67 || data[3] != 78)
            {
                // Frames that do not begin with the four fixed lead bytes are dropped.
                return null;
            }
            //パラメータ取得
            byte[] intb = new byte[4];
            // Read cursor. It must advance by exactly 4 per header word so that numOfPoints is
            // read from the right place.
            int count = 4;
            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            uint i = BitConverter.ToUInt32(intb, 0);

            // Used only in the final check of the total frame length.
            uint data_size = i;	    //データサイズ

            //スキャンデバイス等の情報
            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            // Number of 32-bit header words. It decides whether words 10, 11 and 12 are read.
            uint header_size = i;	    //データヘッダサイズ

            if (header_size == 0)
            {
                //Stop process if header size is 0
                return null;
            }

            // Guarantees the header words and numOfPoints are present before they are read.
            // Example: header_size 11 requires at least 60 bytes.
            if (data.Length < 16 + 4 * (long)Math.Min(Math.Max(header_size, 9u), 12u))
            {
                return null;
            }

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint scanNumber = i;		//スキャンカウントNo;

            if (scanNumber == 0)
            {
                // A null result is how every processing loop recognises "no usable cycle".
                return null;
            }

            scc.scanNumber = scanNumber;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint timestamp = i;		//タイムスタンプ(msec)

            scc.timeStamp = timestamp;
            // firstTimeStamp is one field shared with the other parsers, so whichever parser first
            // sees scan 1 sets it.
            if (firstTimeStamp == 0 && scanNumber == 1)
            {
                firstTimeStamp = timestamp;
            }
            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint scandir = i;	    //スキャン走査幅

            scc.scanDirection = scandir;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint scanangle = i;		//スキャン角度幅

            scc.scanAngle = scanangle;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            // echonum × numOfPoints sizes scc.data. The timing pass in startProcess2019Fast2 uses
            // the same product to walk the slots.
            uint echonum = i;		//エコー分割数

            scc.numOfEchoPerPoint = (int)echonum;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint count3 = i;	    //ラインスキャン数

            scc.IncrementalCount = count3;

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);

            // sc_entry is read only to advance the offset. Its value is not used.
            uint sc_entry = i;

            //3+でのみ使用可能な情報

            intb[3] = data[count++];	// PLUS用のシステムステータス
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint systemstatus = i;
    
            // The absolute-UTC path compares bits of this word between consecutive cycles to
            // decide when to skip records.
            scc.systemStatus = (int)systemstatus;
            // This block only reads intb[3] into a local that is not used afterwards. It has no
            // effect on the result.
            if (intb[0] == 0 && intb[1] == 0 && intb[2] == 0)
            {
                int echoRef = (int)intb[3];
            }

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint reserved = i;

            // Decides which of the three decoding branches below runs. Any other value leaves
            // every entry of scc.data null.
            scc.formatId = (int)reserved;

            //headerサイズが9より大きい場合
            if (header_size > 9)
            {
                intb[3] = data[count++];
                intb[2] = data[count++];
                intb[1] = data[count++];
                intb[0] = data[count++];
                i = BitConverter.ToUInt32(intb, 0);
                uint lineNumber = i;

                scc.lineNum = (int)lineNumber;
            }
            else
            {
                // A 9-word header has no line number, so 1 is used.
                scc.lineNum = 1;
            }
            double baseUtcOffsetMSec = 0.0;
            if (header_size > 10)
            {
                intb[3] = data[count++];
                intb[2] = data[count++];
                intb[1] = data[count++];
                intb[0] = data[count++];
                i = BitConverter.ToUInt32(intb, 0);
                // Word 11 is read only when the header has more than 10 words. Word 12 is nested
                // inside, because it cannot be present without word 11.
                if (i > 0) { baseUtcOffsetMSec = (double)i; }
                if (header_size > 11)
                {
                    intb[3] = data[count++];
                    intb[2] = data[count++];
                    intb[1] = data[count++];
                    intb[0] = data[count++];
                    i = BitConverter.ToUInt32(intb, 0);
                    if (i > 0)
                    {
                        uint baseutc = i;
                        scc.isAbsoluteUTC = true;
                        // The absolute-UTC path spreads the cycle's points over the span from
                        // baseUtc to baseLastUtc, which is the word-11 offset minus the timestamp,
                        // in milliseconds. Example: timestamp 1200 and offset 1233 give a 33 ms
                        // span.
                        scc.baseUtc = new DateTime(1970, 01, 01, 0, 0, 0).AddSeconds((double)baseutc).AddMilliseconds((double)timestamp);
                        scc.baseLastUtc = new DateTime(1970, 01, 01, 0, 0, 0).AddSeconds((double)baseutc).AddMilliseconds((double)baseUtcOffsetMSec);
                        scc.isAbsoluteUTC = (i == 0 ? false : true);
                        double a = (scc.baseLastUtc - scc.baseUtc).TotalMilliseconds;
                    }
                }
            }

            if (header_size > 12)
            {
                // The dialog is modal, so parsing pauses until it is dismissed. It can appear once
                // for each such frame.
                MessageBox.Show("エラー：データヘッダのパラメータが12以上あります。");
            }
            //header end

            intb[3] = data[count++];
            intb[2] = data[count++];
            intb[1] = data[count++];
            intb[0] = data[count++];
            i = BitConverter.ToUInt32(intb, 0);
            uint numOfPoints = i;		//ポイント数
            if (numOfPoints > 1000)
            {
                // This limit also bounds the slot count used by scanPayloadFits and the array size
                // below.
                return null;
            }

            // Only formats 8, 12 and 16 are decoded here. For any other id the slot size stays 0,
            // and the fit check then reserves one byte per slot.
            int slotBytes = 0;
            int slotsPerStep = 1;
            if (scc.formatId == 8) { slotBytes = 8; }
            else if (scc.formatId == 12) { slotBytes = 6; slotsPerStep = 2; }
            else if (scc.formatId == 16) { slotBytes = 4; slotsPerStep = 4; }
            // Rejects the frame before allocation when the payload would run past the end of the
            // buffer.
            if (!scanPayloadFits(data, count, numOfPoints, echonum, slotBytes, slotsPerStep))
            {
                return null;
            }

            scc.NumOfPoints = (int)numOfPoints;
            // Formats other than 8, 12 and 16 leave every entry null, and processing then stops at
            // the first entry.
            scc.data = new dataSCANNER.scan1data[numOfPoints * echonum];

            // The frame must be exactly the size its header declares. Any extra or missing bytes
            // drop the whole cycle.
            if (data.Length != ((header_size == 9) ? 8056 : 12 + data_size))
            {
                return null;
            }

            double stepRad = ((double)scanangle / 1000.0 * Math.PI / 180.0) / (double)numOfPoints;
            double beamAngle = (-1) * ((double)scandir / 1000.0 * Math.PI / 180.0);

            int unitlen = data.Length;
            // Each branch consumes exactly one beam's slots per iteration, so the outer loop
            // counts slots while beamAngle steps once per beam.
            for (int pointnum = 0; pointnum < numOfPoints * echonum; pointnum++)
            {
                // Format 8 uses one slot per beam, a range word followed by a reflectance word,
                // eight bytes in all.
                if (scc.formatId == 8)
                {
                    dataSCANNER.scan1data dat = new dataSCANNER.scan1data();
                    intb[3] = data[count++];
                    intb[2] = data[count++];
                    intb[1] = data[count++];
                    intb[0] = data[count++];
                    i = BitConverter.ToUInt32(intb, 0);

                    // Raw range in tenths of a millimetre. The two values at and above 2147483647
                    // are sentinels, not distances.
                    uint length = i;
                    dat.lengthInMm = (double)length / 10.0;

                    // Sentinels are counted and flagged, and their length is forced to 0, so the
                    // point sits at the scanner origin and echoesOnBeam becomes 0.
                    if (length >= 2147483647)
                    {
                        if (length == 2147483647)
                        {
                            toonoizy++;
                            dat.tooNoisy = true;
                        }

                        if (length == 2147483648)
                        {
                            toolowpoints++;
                            dat.tooLow = true;
                        }
                        length = 0;
                    }
                    else
                    {
                        validpoints++;
                    }
                    double dlength = (double)length / 10.0;

                    double x = Math.Cos(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;
                    double z = Math.Sin(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;

                    dat.scan_x = x;
                    dat.scan_y = 0;
                    dat.scan_z = z;
                    dat.echo = 1;
                    // A format-8 beam has at most one return: echoesOnBeam is 0 when the range was
                    // a sentinel (length forced to 0), otherwise 1.
                    dat.echoesOnBeam = (length == 0) ? 0 : 1;
                    dat.layer = 1;
                    dat.step = pointnum;
                    dat.angleRad = beamAngle;

                    // The reflectance word follows the range. It is read even for sentinel ranges
                    // so the cursor stays aligned.
                    intb[3] = data[count++];
                    intb[2] = data[count++];
                    intb[1] = data[count++];
                    intb[0] = data[count++];
                    i = BitConverter.ToUInt32(intb, 0);
                    uint reflectance = i;
                    double reflectance0to100 = 0;
                    double rHeft = 10000;
                    double rTail = 4096;      //Threshold ↑
                    // Same 3–100 mapping as in the older parsers. Values below rTail fall under 3
                    // and are not clamped.
                    reflectance0to100 = ((100 - 3) / (rHeft - rTail)) * (reflectance - rTail) + 3;

                    dat.intensity = reflectance0to100;
                    dat.echo = 1;
                    dat.layer = 1;
                    // One entry per beam for format 8, so pointnum and the beam index coincide
                    // here.
                    scc.data[pointnum] = dat;
                }
                else if (scc.formatId == 12)
                {
                    // echotemp counts the non-sentinel returns of this beam. After the duplicate
                    // check, both slots of the pair receive that count as echoesOnBeam.
                    int echotemp = 0;
                    // First of the two 6-byte slots of a format-12 beam.
                    dataSCANNER.scan1data dat = new dataSCANNER.scan1data();
                    intb[3] = data[count++];
                    intb[2] = data[count++];
                    intb[1] = data[count++];
                    intb[0] = data[count++];
                    i = BitConverter.ToUInt32(intb, 0);

                    uint length = i;
                    dat.lengthInMm = (double)length / 10.0;

                    if (length >= 2147483647)
                    {
                        if (length == 2147483647)
                        {
                            toonoizy++;
                            dat.tooNoisy = true;
                        }

                        if (length == 2147483648)
                        {
                            toolowpoints++;
                            dat.tooLow = true;
                        }
                        length = 0;
                    }
                    else
                    {
                        validpoints++;
                        // Only non-sentinel returns add to echotemp, so it counts real returns on
                        // this beam.
                        echotemp++;
                    }
                    double dlength = (double)length / 10.0;

                    double x = Math.Cos(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;
                    double z = Math.Sin(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;

                    dat.scan_x = x;
                    dat.scan_y = 0;
                    dat.scan_z = z;
                    dat.echo = 1;
                    dat.layer = 1;
                    dat.step = pointnum;
                    dat.angleRad = beamAngle;

                    int echoCrossCheckTemp = 0;
                    // The echo byte is read after the geometry has been set, replacing the default
                    // echo of 1 assigned above.
                    dat.echo = (int)data[count++];
                    dat.reflectivity = (int)data[count++];
                    dat.intensity = dat.reflectivity;
                    echoCrossCheckTemp = dat.echo;
                    // The first slot is stored now. Its echoesOnBeam is corrected once the second
                    // slot has been examined.
                    scc.data[pointnum] = dat;

                    // Second slot: the range comes first, then the echo and reflectivity bytes,
                    // mirroring the first slot.
                    dat = new dataSCANNER.scan1data();
                    intb[3] = data[count++];
                    intb[2] = data[count++];
                    intb[1] = data[count++];
                    intb[0] = data[count++];
                    i = BitConverter.ToUInt32(intb, 0);

                    length = i;
                    dat.lengthInMm = (double)length / 10.0;

                    if (length >= 2147483647)
                    {
                        if (length == 2147483647)
                        {
                            toonoizy++;
                            dat.tooNoisy = true;
                        }

                        if (length == 2147483648)
                        {
                            toolowpoints++;
                            dat.tooLow = true;
                        }
                        length = 0;
                    }
                    else
                    {
                        validpoints++;
                        // A valid second return raises echotemp to at most 2.
                        echotemp++;
                    }
                    dlength = (double)length / 10.0;

                    x = Math.Cos(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;
                    z = Math.Sin(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;

                    dat.scan_x = x;
                    dat.scan_y = 0;
                    dat.scan_z = z;
                    dat.layer = 1;
                    dat.step = pointnum;
                    dat.angleRad = beamAngle;

                    // If this echo byte equals the first one, the second return is treated as a
                    // duplicate below.
                    dat.echo = (int)data[count++];
                    dat.reflectivity = (int)data[count++];
                    dat.intensity = dat.reflectivity;
                    // A second return that repeats the first return's echo number is blanked and
                    // removed from both validpoints and echotemp, unless it was already a
                    // sentinel. A sentinel was never counted, so there is nothing to undo.
                    if (dat.echo == echoCrossCheckTemp)
                    {
                        dat.scan_x = 0;
                        dat.scan_z = 0;
                        dat.lengthInMm = 0;
                        if (dat.tooNoisy || dat.tooLow)
                        {
                        }
                        else
                        {
                            validpoints--;
                            echotemp--;
                        }
                    }
                    // Set after the duplicate test, so a blanked duplicate is no longer counted.
                    // Example: two valid returns with different echo numbers give 2, and a
                    // duplicate gives 1.
                    dat.echoesOnBeam = echotemp;

                    pointnum++;
                    // The first slot was stored before the second was read, so its echoesOnBeam is
                    // patched here to the final count.
                    scc.data[pointnum - 1].echoesOnBeam = echotemp;
                    scc.data[pointnum] = dat;
                }
                else if (scc.formatId == 16)
                {
                    // Four returns per beam. Slots receive echo numbers 1..4, and pointnum
                    // advances after the first three so the outer loop's own increment moves past
                    // the fourth.
                    int echotemp = 0;
                    for (int echonum2 = 0; echonum2 < 4; echonum2++)
                    {
                        double echotempHeft = 0;
                        // A new object for each of the four echoes of the beam.
                        dataSCANNER.scan1data dat = new dataSCANNER.scan1data();
                        intb[3] = data[count++];
                        intb[2] = data[count++];
                        intb[1] = data[count++];
                        intb[0] = data[count++];
                        i = BitConverter.ToUInt32(intb, 0);

                        // The range is held as a double here, so the sentinel comparisons below
                        // are exact: 2147483647 and 2147483648 are both representable as doubles.
                        echotempHeft = i;
                        // The raw value divided by 10 becomes lengthInMm, including for sentinels,
                        // so later comparisons can still recognise them.
                        dat.lengthInMm = (double)echotempHeft / 10.0;

                        if (echotempHeft >= 2147483647)
                        {
                            if (echotempHeft == 2147483647)
                            {
                                toonoizy++;
                                dat.tooNoisy = true;
                            }

                            if (echotempHeft == 2147483648)
                            {
                                toolowpoints++;
                                dat.tooLow = true;
                            }
                            echotempHeft = 0;
                        }
                        else
                        {
                            validpoints++;
                            // Counts the valid returns among the four. The count is assigned to
                            // all four slots after the last one is read.
                            echotemp++;
                        }
                        double dlength = (double)echotempHeft / 10.0;

                        double x = Math.Cos(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;
                        double z = Math.Sin(beamAngle + ScannerRadiusOffset * Math.PI / 180.0) * dlength;

                        dat.scan_x = x;
                        dat.scan_y = 0;
                        dat.scan_z = z;
                        dat.layer = 1;
                        dat.step = pointnum;
                        dat.angleRad = beamAngle;

                        // Echo numbers 1 to 4 are assigned by position within the beam.
                        dat.echo = echonum2 + 1;
                        dat.reflectivity = 255;

                        // Zero until the fourth slot has been read. A beam whose returns are all
                        // sentinels keeps 0 in every slot.
                        dat.echoesOnBeam = 0;
                        // Slot indexes for one beam are consecutive. Example: beam 2 fills indexes
                        // 8–11.
                        scc.data[pointnum] = dat;

                        if (echonum2 < 3)
                        {
                            // Only the first three echoes advance pointnum here. The outer loop's
                            // increment supplies the fourth step.
                            pointnum++;
                        }
                        else
                        {
                            // Once the fourth slot is read, all four slots get the count of valid
                            // returns. If none were valid they keep 0.
                            if (echotemp > 0)
                            {
                                scc.data[pointnum].echoesOnBeam = echotemp;
                                scc.data[pointnum - 1].echoesOnBeam = echotemp;
                                scc.data[pointnum - 2].echoesOnBeam = echotemp;
                                scc.data[pointnum - 3].echoesOnBeam = echotemp;
                            }
                        }
                    }
                }
                // beamAngle advances once per beam, whatever the format, so all echoes of a beam
                // share one angle.
                beamAngle = beamAngle - stepRad;
            }

            // Entries for unlisted formats are still null here, and callers stop at the first null
            // entry.
            return scc;
        }

        /// <summary>
        /// Checks that the cycle's payload fits in the buffer before any sample is read, so the
        /// parse loops never index past the end. The slot count is computed in ulong so a large
        /// header value cannot overflow. Example: 1000 points × 2 echoes × 6 bytes = 12000 bytes,
        /// which must fit after the header offset.
        /// </summary>
        private static bool scanPayloadFits(byte[] data, int offset, uint numOfPoints, uint echonum, int slotBytes, int slotsPerStep)
        {
            // numOfPoints is at most 1000 whenever this is called, so slots stays below about 4.3
            // × 10^12 and slots × 8 fits easily in a ulong.
            ulong slots = (ulong)numOfPoints * echonum;
            // The parse loops consume slotsPerStep slots in one iteration while the loop index
            // also advances. Requiring the slot count to be a multiple of slotsPerStep keeps the
            // last group inside scc.data. Example: formatId 16 with 6 slots is rejected, because
            // the second group of four would write indexes 4..7.
            if (slots % (ulong)slotsPerStep != 0)
            {
                // Example: format 12 with 3 points and 1 echo gives 3 slots, which is not a
                // multiple of 2, so the frame is rejected.
                return false;
            }
            // A slotBytes of 0, which happens for unlisted format ids in
            // parse_msg_triplein_plus_utc, is treated as 1 byte per slot. That keeps the bound
            // meaningful even though no payload is read for those formats.
            return (ulong)offset + slots * (ulong)Math.Max(slotBytes, 1) <= (ulong)data.Length;
        }

        /// <summary>
        /// Processes each scan file in turn against the shared post-processed trajectory, which is
        /// loaded once before the loop. It stops between files when processStopFlag is set. It
        /// always returns 0, whatever each file's result.
        /// </summary>
        public int startProcesses()
        {
            // Clears any stop left over from an earlier run, so a new run always starts.
            processStopFlag = false;
            // One progress window serves the whole run and is closed after the last file.
            // startProcess2019Fast2 writes its bottom line.
            pb = new ProgressBars();
            pb.UpdateStatusTop("", 0);
            pb.UpdateStatusBottom("", 0);
            pb.Show();

            int retval = 0;
            {
                // Progress is divided into scanFiles + 1 equal parts. The first part is the PP
                // load. Example: with 3 scan files, the PP load reports 25% and file 2 reports
                // 75%.
                pb.UpdateStatusTop("解析中：PPファイル:" + Path.GetFileName(imuPPfile), (int)(100.0 / (float)(scanfiles.Length + 1)));
                // The PP trajectory is loaded before any scan file and reused for all of them. The
                // progress window is passed in as well.
                dpp = new dataIMUPP(imuPPfile, selectedEpsg, geoidheight, pb);
                // A PP that fails to load stops the run before the first scan file.
                if (!dpp.initialized)
                {
                    System.Windows.Forms.MessageBox.Show(languageManager.getStr("PPFileCannotBeRead_en"), languageManager.getStr("Error_en"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    processStopFlag = true;
                }

                // Files are processed strictly in array order.
                for (int index = 0; index < scanfiles.Length; index++)
                {
                    // Here a stop takes effect only between files. Inside a file,
                    // startProcess2019Fast2 checks the flag itself.
                    if (processStopFlag == true)
                    {
                        break;
                    }

                    // Output names derive from the scan file name, with a trailing "_N" dropped.
                    // ppsuffix "_pp" marks outputs produced when a PP trajectory file exists.
                    // Time-analysis files go beside the scan file (a bare name is in the INS folder), not into the output folder.
                    string scanDir = Path.GetDirectoryName(Path.Combine(Path.GetDirectoryName(setting.insFileFullPath), scanfiles[index]));
                    // Example: "line_N.scn" becomes outfolder\line.txt, and "line.scn" also
                    // becomes outfolder\line.txt, so the two map to the same outputs.
                    outfile = outfolder + @"\" + (Path.GetFileNameWithoutExtension(scanfiles[index]) + ".txt").Replace("_N.txt", ".txt");
                    // Each output kind gets its own subfolder of the output folder, and the
                    // scrfilename path has no extension.
                    lasFilename = Path.GetDirectoryName(outfile)
                        + @"\Las\" + Path.GetFileNameWithoutExtension(outfile) + ppsuffix + @".las";
                    kmlfilename = Path.GetDirectoryName(outfile)
                        + @"\Kml\" + Path.GetFileNameWithoutExtension(outfile) + ppsuffix + @".kml";
                    scrfilename = Path.GetDirectoryName(outfile)
                        + @"\Scr\" + Path.GetFileNameWithoutExtension(outfile) + ppsuffix;
                    tdotbfilename = Path.GetDirectoryName(outfile)
                        + @"\Bin\" + Path.GetFileNameWithoutExtension(outfile) + ppsuffix + @".tdb";
                    // Path.Combine returns a rooted scan path unchanged, so a full path keeps its
                    // own folder for the Tmp tables.
                    timeAnalysysFilename1 = scanDir
                        + @"\Tmp\" + Path.GetFileNameWithoutExtension(outfile) + ppsuffix + "_1.txt";
                    timeAnalysysFilename2 = scanDir
                        + @"\Tmp\" + Path.GetFileNameWithoutExtension(outfile) + ppsuffix + "_2.txt";
                    timeAnalysysFilename3 = scanDir
                        + @"\Tmp\" + Path.GetFileNameWithoutExtension(outfile) + ppsuffix + "_3.txt";
                    timeAnalysysFilename4 = scanDir
                        + @"\Tmp\" + Path.GetFileNameWithoutExtension(outfile) + ppsuffix + "_4.txt";

                    scanfile = scanfiles[index];
                    // Example: with 3 files, the first reports 50% and the last reports 100%.
                    pb.UpdateStatusTop("処理中：SCNファイル:" + Path.GetFileName(scanfile) + " (" + (index + 1).ToString() + "/" + scanfiles.Length.ToString() + ") "
                        , (int)(100.0 * (float)(index + 2) / (float)(scanfiles.Length + 1)));

                    // A bare file name is resolved against the folder of the INS file from the
                    // settings.
                    if (scanfile == Path.GetFileName(scanfile))
                    {
                        // Uses the same resolution rule as scanDir above, so the scan file and its
                        // Tmp folder agree.
                        scanfile = Path.GetDirectoryName(setting.insFileFullPath) + @"\" + scanfile;
                    }

                    // Created before the call because the export and time-analysis paths are
                    // written inside it.
                    if (!Directory.Exists(outfolder)) { Directory.CreateDirectory(outfolder); }

                    // The return value is not inspected. A −1 from one file moves on to the next
                    // file unless processStopFlag is set.
                    this.startProcess2019Fast2();
                }
            }

            // The window is closed whether the loop finished or was stopped.
            pb.Close();
            return retval;
        }

        /// <summary>
        /// Processes one scan file. It loads calibration, decides between absolute-UTC and
        /// mark-based synchronisation, timestamps every point, interpolates the trajectory,
        /// projects points, and queues them to ExportManager. It returns −1 on stop or on a fatal
        /// sync/data problem, 0 when the file is outside the time range, and otherwise
        /// previousGpsSyncPoint. That local is never changed from −1 here.
        /// </summary>
        public int startProcess2019Fast2()
        {
            //Performance Monitor
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            //Save to log class
            string fileLogFolderName = Path.GetDirectoryName(subSetting.textBox_imuDataFile) + @"\Log\"
                            + Path.GetFileNameWithoutExtension(subSetting.textBox_imuDataFile) + "."
                            + DateTime.Now.ToString("__yyyyMMdd")
                            + ".log";
            // One log per INS file per day, kept in a Log folder beside the INS data file named in
            // subSetting. The folder is created if needed.
            if (!Directory.Exists(Path.GetDirectoryName(fileLogFolderName))) { Directory.CreateDirectory(Path.GetDirectoryName(fileLogFolderName)); }
            // This scan file's settings are written to the log before any data is read.
            processLog pl = new processLog(fileLogFolderName);

            pl.write("---------------------------------");
            pl.write("Process Start at " + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            //
            //設定内容をログ保存
            pl.write("--Settings--");
            pl.write("INS File:" + imufile);
            pl.write("INS PP File:" + imuPPfile);
            pl.write("SCAN File:" + scanfile);
            pl.write("Output Folder:" + subSetting.textBox_outputFolder);
            // Needs dpp from startProcesses. The EPSG logged here, which is also used for
            // projection later, is the PP loader's value.
            pl.write("Output EPSG:" + dpp.epsg.ToString() + proj4wrapper.EPSG[dpp.epsg].projName);
            string admfilename = Path.GetDirectoryName(scanfile) + @"\Tmp\" + Path.GetFileName(scanfile) + ".adm";

            List<System.DateTime[]> syncLogs = new List<DateTime[]>();
            DateTime previousGpsMarkCorrected = new DateTime(1970, 01, 01, 0, 0, 0);
            int previousGpsSyncPoint = -1;
            long pointsInvalid = 0;
            // Per-file counter. The point counters validpoints, toolowpoints and toonoizy are
            // reset later, inside whichever path runs.
            pointsProcessed = 0;
            doeventcount = 0;
            pb.UpdateStatusBottom("スキャナファイル準備中", 2);
            // Wait cursor during preparation. It is cleared before the main loop and before each
            // error message.
            System.Windows.Forms.Application.UseWaitCursor = true;
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(100);

            // Calibration values are reset for each file, so a value missing from this file's
            // config stays 0 instead of carrying over. ScannerLengthFactor, the antenna offsets,
            // ScannerToImuDelay and cycleMsec are not reset, so they keep values from an earlier
            // file.
            ImuToScannerMountOffset_X = 0;
            ImuToScannerMountOffset_Y = 0;
            ImuToScannerMountOffset_Z = 0;
            ImuToScannerMountOffset_R = 0;
            ImuToScannerMountOffset_P = 0;
            ImuToScannerMountOffset_H = 0;
            ScannerAngleOffset = 0;
            ScannerRadiusOffset = 0;

            //setting反映
            bool miscFilterFOV = setting.filterFovEnabled;
            bool miscFilterMinLen = setting.filterMinLenEnabled;
            bool miscFilterMaxLen = setting.filterMaxLenEnabled;
            bool miscImuAhrs = setting.outputDataForAdjust;
            bool filterIntensityEnabled = setting.filterIntensityEnabled;
            double filterIntensityValue = 0.0;
            double filterIntensityMaxValue = 80.0;
            // If either getter throws, the defaults 0 and 80 remain for any value not yet
            // assigned. With 0 and 80, an intensity of 80 is filtered out and 79.9 is kept.
            try
            {
                filterIntensityValue = setting.filterIntensityValue;
                filterIntensityMaxValue = setting.filterIntensityMaxValue;
            }
            catch (Exception)
            {
                //ignore
            }

            // The export choices are logged here and switched off below in adjustment-output mode.
            bool exportInXyz = setting.exportInXyz;
            bool exportInLas = setting.exportInLas;
            bool exportInTdotBin = setting.exportInTdotBin;
            pl.write("output XYZ:" + (exportInXyz ? "Yes" : "No"));
            pl.write("output LAS:" + (exportInLas ? "Yes" : "No"));
            bool exportInLatLonAlt = subSetting.checkBox_output_latlonalt; // output_latlonalt;
            // In adjustment-output mode all point exports are switched off, and the mounting
            // adjustments below are not applied.
            if (miscImuAhrs == true)
            {//output check value
                exportInXyz = false;
                exportInLas = false;
                exportInTdotBin = false;
                exportInLatLonAlt = false;
            }
            pl.write("output Lat/Lon/Alt:" + (exportInLatLonAlt ? "Yes" : "No"));
            // KML export flag. Each path builds a KML object from it.
            bool exportInKML = setting.exportInKML;

            // Time-division ranges come from controls named CalibDateFrom_n / CalibDateTo_n on the
            // parent form, numbered from 1. A missing control makes GetControlByName return null,
            // and the cast then fails on .Value.
            DateTime[] startDateTime = new DateTime[this.TIMEDIVNUM];
            for (int i = 0; i < this.TIMEDIVNUM; i++)
            {
                startDateTime[i] = ((System.Windows.Forms.DateTimePicker)this.GetControlByName("CalibDateFrom_" + (i + 1).ToString())).Value;
            }
            DateTime[] endDateTime = new DateTime[this.TIMEDIVNUM];
            for (int i = 0; i < this.TIMEDIVNUM; i++)
            {
                endDateTime[i] = ((System.Windows.Forms.DateTimePicker)this.GetControlByName("CalibDateTo_" + (i + 1).ToString())).Value;
            }
            bool[] timeDivEnabled = new bool[this.TIMEDIVNUM];
            for (int i = 0; i < this.TIMEDIVNUM; i++)
            {
                timeDivEnabled[i] = false;
            }
            // Per-division enable flags, taken from setting.filters index for index.
            bool[] timeDivEnableq = new bool[this.TIMEDIVNUM];
            for (int i = 0; i < this.TIMEDIVNUM; i++)
            {
                // A missing filter entry leaves that division disabled.
                try
                {
                    timeDivEnableq[i] = setting.filters[i].enabled;
                }
                catch (Exception)
                {
                    //ignore null;
                }
            }

            // The height offset is handed unchanged to every addPoint call.
            double heightOffset = setting.heightOfset;

            // Only these two exact label strings enable ortho colouring.
            bool colorFromOrtho = (setting.exportColorMode == "オルソ写真から着色" || setting.exportColorMode == "Colored with Orth-photo");
            // The log line always records ON, whatever colorFromOrtho is.
            pl.write("Color From Ortho: " + "ON");
            if (colorFromOrtho)
            {
                // The picture is read once per file, before any point is processed.
                orthoclor = new orthoColor();
                orthoclor.readPicture(subSetting.colorSourcePicture);
            }
            string cusColorMode = subSetting.comboBox_outputColorMode as string;
            System.Windows.Forms.Label[] cusColors = new System.Windows.Forms.Label[this.TIMEDIVNUM];
            for (int i = 0; i < this.TIMEDIVNUM; i++)
            {
                // A missing color_n control gives a null entry instead of an exception, because
                // casting null succeeds.
                cusColors[i] = (System.Windows.Forms.Label)this.GetControlByName("color_" + (i + 1).ToString());
            }
            // altitudeMode 0 means ellipsoidal heights, and 1 means heights using the geoid value
            // from setting.
            if (!setting.outputElevation)
            {
                altitudeMode = 0;
                pl.write("AltitudeMode:Ellapsoid");
                pl.write("Geoid:");
            }
            else
            {
                altitudeMode = 1;
                mainGeoidHeight = setting.geoidHeightUseForProcess;
                pl.write("AltitudeMode:Height");
                pl.write("Geoid:" + mainGeoidHeight.ToString());
            }
            pl.write("height offset:" + heightOffset.ToString());
            // Only element 0 is read below, as the flag for the first point queued in this call.
            bool[] outFileCreated = new bool[this.TIMEDIVNUM];
            for (int i = 0; i < this.TIMEDIVNUM; i++)
            {
                outFileCreated[i] = false;
            }
            // From starts at the INS end time and To at the INS start time, so the loop widens
            // them to the earliest start and latest end of the enabled divisions. If no division
            // is enabled, To stays at the INS start time.
            DateTime cycleTimeFrom = subSetting.insEndTime;
            DateTime cycleTimeTo = subSetting.insStartTime;
            for (int i = 0; i < this.TIMEDIVNUM; i++)
            {
                if (timeDivEnableq[i])
                {
                    if (cycleTimeFrom > startDateTime[i])
                    {
                        cycleTimeFrom = startDateTime[i];
                    }
                    if (cycleTimeTo < endDateTime[i])
                    {
                        cycleTimeTo = endDateTime[i];
                    }
                    if (i < this.TIMEDIVNUM)
                    {
                        // The logged range is the range widened so far, not this division's own
                        // range. Example: with divisions 10:00–11:00 then 09:00–09:30, and an INS
                        // span covering both, the second division logs 09:00–11:00.
                        pl.write("time range " + i.ToString() + ":" + cycleTimeFrom.ToString("yyyy/MM/dd HH:mm:ss") + " - " + cycleTimeTo.ToString("yyyy/MM/dd HH:mm:ss"));
                    }
                }
                else
                {
                    if (i < this.TIMEDIVNUM)
                    {
                        pl.write("time range " + i.ToString() + ":" + "No output");
                    }
                }
            }

            // Becomes true when any recognised calibration key other than Model is found. A config
            // without any key triggers a warning, but processing continues.
            bool matchFound = false;

            // Reads calibration keys of the form Name=value from the first 50 lines of the INS
            // file. Matching is by substring, in this order, so a line is taken by the first key
            // it contains. Reading stops right after the ImuToScannerMountOffset_H line, so keys
            // that come after it in the file are not read. Double.Parse uses the current culture
            // and throws on a malformed value.
            if (File.Exists(imufile))
            {
                // The INS file is read as Shift_JIS text, for this header scan only.
                StreamReader imuReaderPreSetting = new StreamReader(imufile, Encoding.GetEncoding("shift_jis"));
                int lineCount = 0;
                // Peek returns −1 at the end of the stream, so short files stop early and longer
                // files stop after 50 lines.
                while (imuReaderPreSetting.Peek() > -1 && lineCount < 50)
                {
                    lineCount++;
                    string line = imuReaderPreSetting.ReadLine();

                    if (line.IndexOf("ImuToScannerMountOffset_X") >= 0)
                    {
                        // Everything after the first '=' is parsed. For a line without '=', the
                        // whole line is passed, and Double.Parse cannot read it.
                        ImuToScannerMountOffset_X = Double.Parse(line.Substring(line.IndexOf("=") + 1));
                        matchFound = true;
                    }
                    else
                    if (line.IndexOf("ImuToScannerMountOffset_Y") >= 0)
                    {
                        ImuToScannerMountOffset_Y = Double.Parse(line.Substring(line.IndexOf("=") + 1));
                        matchFound = true;
                    }
                    else
                    if (line.IndexOf("ImuToScannerMountOffset_Z") >= 0)
                    {
                        ImuToScannerMountOffset_Z = Double.Parse(line.Substring(line.IndexOf("=") + 1));
                        matchFound = true;
                    }
                    else
                    if (line.IndexOf("ImuToScannerMountOffset_R") >= 0)
                    {
                        ImuToScannerMountOffset_R = Double.Parse(line.Substring(line.IndexOf("=") + 1));
                        matchFound = true;
                    }
                    else
                    if (line.IndexOf("ImuToScannerMountOffset_P") >= 0)
                    {
                        ImuToScannerMountOffset_P = Double.Parse(line.Substring(line.IndexOf("=") + 1));
                        matchFound = true;
                    }
                    else
                    if (line.IndexOf("ImuToScannerMountOffset_H") >= 0)
                    {
                        ImuToScannerMountOffset_H = Double.Parse(line.Substring(line.IndexOf("=") + 1));
                        matchFound = true;
                        break;
                    }
                    else
                    if (line.IndexOf("ScannerAngleOffset") >= 0)
                    {
                        ScannerAngleOffset = Double.Parse(line.Substring(line.IndexOf("=") + 1));
                        matchFound = true;
                    }
                    else
                    if (line.IndexOf("ScannerRadiusOffset") >= 0)
                    {
                        ScannerRadiusOffset = Double.Parse(line.Substring(line.IndexOf("=") + 1));
                        matchFound = true;
                    }
                    else
                    if (line.IndexOf("ScannerLengthFactor") >= 0)
                    {
                        ScannerLengthFactor = Double.Parse(line.Substring(line.IndexOf("=") + 1));
                        matchFound = true;
                    }
                    else
                    if (line.IndexOf("ImuToAntennaOffset_X") >= 0)
                    {
                        ImuToAntennaOffset_X = Double.Parse(line.Substring(line.IndexOf("=") + 1));
                        matchFound = true;
                    }
                    else
                    if (line.IndexOf("ImuToAntennaOffset_Y") >= 0)
                    {
                        ImuToAntennaOffset_Y = Double.Parse(line.Substring(line.IndexOf("=") + 1));
                        matchFound = true;
                    }
                    else
                    if (line.IndexOf("ImuToAntennaOffset_Z") >= 0)
                    {
                        ImuToAntennaOffset_Z = Double.Parse(line.Substring(line.IndexOf("=") + 1));
                        matchFound = true;
                    }
                    else
                    if (line.IndexOf("ScannerToImuDelay") >= 0)
                    {
                        ScannerToImuDelay = Double.Parse(line.Substring(line.IndexOf("=") + 1));
                        matchFound = true;
                    }
                    else if (line.IndexOf("Model") >= 0)
                    {
                        // The model text keeps everything after '=', including spaces. The
                        // Contains checks below are case-sensitive.
                        modelName = line.Substring(line.IndexOf("=") + 1);
                        // Models whose name contains PLUS or GREEN use a 33.333 ms cycle (30 Hz)
                        // instead of the default 50 ms. In mark-based mode this is overwritten by
                        // the measured cycle.
                        if (modelName.Contains("PLUS") || modelName.Contains("GREEN"))
                        {
                            cycleMsec = 33.333333333333333333333;
                        }
                    }
                }
                // The reader is closed before any other use of the INS file.
                imuReaderPreSetting.Close();
            }
            // Only a warning. Processing continues with the values found, and offsets that were
            // reset and not found stay 0.
            if (!matchFound)
            {
                System.Windows.Forms.MessageBox.Show(languageManager.getStr("NoCalibrationFileDetected_en"), languageManager.getStr("NoImuDataInFolder_en"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                pl.write("--WARNING-- No Device Calibration File [tdot.cfg]");
            }
            // Logged before the user adjustments are applied.
            pl.write("Heading default:" + ImuToScannerMountOffset_H.ToString());
            pl.write("Pithc default:" + ImuToScannerMountOffset_P.ToString());
            pl.write("Roll default:" + ImuToScannerMountOffset_R.ToString());
            double calibrationValH = 0.0;
            double calibrationValP = 0.0;
            double calibrationValR = 0.0;
            double calibrationValTVA = 0.0;
            double calibrationValSRO = 0.0;
            bool calibModeOFF = false;
            // All five adjustment values are read before any is applied, so an exception leaves
            // the mounting angles exactly as read from the file.
            try
            {
                calibrationValH = setting.adjustmentValueH;
                calibrationValP = setting.adjustmentValueP;
                calibrationValR = setting.adjustmentValueR;
                calibrationValTVA = setting.adjustmentValueTVA;
                calibrationValSRO = setting.adjustmentValueSRO;
                pl.write("Heading adjustment:" + calibrationValH.ToString());
                pl.write("Pitch adjustment:" + calibrationValP.ToString());
                pl.write("Roll adjustment:" + calibrationValR.ToString());
                // The user adjustments are added on top of the file's mounting angles, all in
                // degrees, and the scanner angle and radius offsets are adjusted too. Example: H
                // 90.0 in the file plus an adjustment of −0.3 gives 89.7.
                if (!miscImuAhrs)
                {
                    // Example: R of 0.5 from the file with an adjustment of −0.2 gives 0.3°.
                    ImuToScannerMountOffset_R = ImuToScannerMountOffset_R + calibrationValR;
                    ImuToScannerMountOffset_P = ImuToScannerMountOffset_P + calibrationValP;
                    ImuToScannerMountOffset_H = ImuToScannerMountOffset_H + calibrationValH;
                    ScannerAngleOffset = ScannerAngleOffset + calibrationValTVA;
                    ScannerRadiusOffset = ScannerRadiusOffset + calibrationValSRO;
                    pl.write("Calibration Mode:false");
                }
                else
                {

                    // In adjustment-output mode the adjustments are only logged.
                    pl.write("Calibration Mode:true");
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(languageManager.getStr("InvalidCalibrationValue_en"), languageManager.getStr("Error_en"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                pl.write("--ERROR-- Calibration Value Incorrect");
            }

            // A stop requested during preparation ends the file before the export manager is
            // created.
            if (processStopFlag == true)
            {
                return -1;
            }


            pb.UpdateStatusBottom("INSファイル準備中", 5);
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(100);

            string fileName = Path.GetFileNameWithoutExtension(scanfile);
            // Stays at the epoch if parsing fails below.
            System.DateTime fileStartTime = invalidData;
            try
            {
                // The start time is the second field of the file name after "__" and "-" are both
                // treated as separators, in yyyyMMdd_HHmmss form. Example: "X__20200101_120000"
                // gives 2020-01-01 12:00:00. On failure the time stays at 1970-01-01, so the range
                // check below never skips the file.
                fileStartTime = DateTime.ParseExact(fileName.Replace("__", ",").Replace("-", ",").Split(new char[] { ',' })[1], "yyyyMMdd_HHmmss", System.Globalization.CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                MessageBox.Show(languageManager.getStr("ScanFileWasRenamed_en"), languageManager.getStr("NoImuDataInFolder_en"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                pl.write("--WARNING-- Scanner File Name is invalid. Possibly Renamed.");
            }

            // With no division enabled, cycleTimeTo stays at the INS start time, so any file
            // starting after the INS start is skipped. Only the end of the range is tested; a file
            // starting before cycleTimeFrom is still processed.
            if (cycleTimeTo < fileStartTime)
            {
                System.Windows.Forms.Application.UseWaitCursor = false;
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.MessageBox.Show(languageManager.getStr("ScanfileisoutoftargettimerangeSkip_en") + fileName + ".scn"
                    , languageManager.getStr("NoImuDataInFolder_en"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                pl.write("--WARNING-- Scan File " + fileName + ".scn is out of process time");
                // 0 marks a skipped file, distinct from −1 for a stop or failure.
                return 0;
            }

            if (processStopFlag == true)
            {
                return -1;
            }
            pb.UpdateStatusBottom("出力ファイルの準備中", 7);
            // The export manager is started before reading so points can be queued as soon as they
            // are computed. Stop exits in the read loops call setStop and closeAll on it.
            ExportManager em = new ExportManager(scanfile, setting);
            em.start();

            pb.UpdateStatusBottom("処理準備中", 10);
            // The INS reader needs the scan start time, so it is created only after the file name
            // is parsed.
            dataIMU imu = new dataIMU(imufile, imuPPfile, fileStartTime);

            // Read-only stream, read twice: once in the pre-pass and again in the main pass.
            FileStream fseq = new FileStream(scanfile, FileMode.Open, FileAccess.Read);
            List<scanTimeStamps> scanTPs = new List<scanTimeStamps>();
            pb.UpdateStatusBottom("処理準備中", 12);
            // Blocks go in through AddLog, and complete records come out of GetRec until it
            // returns null.
            LogSplitter ls = new LogSplitter();
            // 32 KB read buffer. Only the bytes actually read are passed on, through Take.
            byte[] rdb = new byte[32768];
            dataSCANNER.scanCycleData rsc = null;

            // loopcount counts absolute-UTC cycles, and isSynced selects the processing path.
            int loopcount = 0;
            bool isSynced = false;
            // First pass: decides whether the file carries absolute UTC. It counts cycles that
            // have absolute UTC and scanNumber > 100. Once more than 100 are seen it stops early;
            // otherwise it reads the whole file. The count is checked only after each 32 KB block,
            // so it can exceed 100 by more than one.
            while (true)
            {
                if (processStopFlag == true)
                {
                    em.setStop();
                    em.closeAll();
                    return -1;
                }

                long lengthread = fseq.Position;
                // Read returns 0 at the end of the file, which ends the pre-pass.
                int bytereaded = fseq.Read(rdb, 0, rdb.Length);
                if (bytereaded <= 0) { break; }

                //file check
                ls.AddLog(rdb.Take(bytereaded).ToArray());
                byte[] rc = ls.GetRec();
                while (rc != null)
                {
                    if (processStopFlag == true)
                    {
                        em.setStop();
                        em.closeAll();
                        return -1;
                    }
                    // The pre-pass also raises the point counters through the parser. They are
                    // reset before the main pass.
                    rsc = parse_msg_triplein_plus_utc(rc);
                    if (rsc != null && rsc.isAbsoluteUTC)
                    {
                        // Cycles numbered 100 or less are not counted, so the file needs more than
                        // 100 absolute-UTC cycles numbered above 100 to use this path.
                        if (rsc.scanNumber > 100) { loopcount++; }
                    }
                    rc = ls.GetRec();
                }
                if (loopcount > 100) { isSynced = true; break; }
                // In the pre-pass the UI is pumped once per block.
                System.Windows.Forms.Application.DoEvents();

            }
            // Both passes read the same stream, so the position and the record splitter must be
            // reset before the main pass. The splitter may hold a partial record from the previous
            // pass.
            fseq.Seek(0, SeekOrigin.Begin); //FileReset
            ls = null; ls = new LogSplitter();//Splitter Reset

            // Absolute-UTC path: point times come straight from header words 11 and 12.
            if (isSynced)
            {
                //Absolute utc main start

                rsc = null; ls = null; ls = new LogSplitter();//Resetting
                System.Threading.Thread.Sleep(100);

                gpsCalc gc = new gpsCalc();

                pb.UpdateStatusBottom("処理準備中", 13);

                // Degrees-to-radians factor applied to every angle passed to imuCalFast4.
                double RAD = Math.PI / 180.0;   // == 2 * PI / 360

                // Rewinds the INS binary stream so guessByTime searches from the beginning for
                // this file.
                imu.imubin.rewind();


                pb.UpdateStatusBottom("解析中", 15);

                List<float[]> imusigmas = new List<float[]>();
                List<float> mindistIMu = new List<float>();

                imusigmas.Clear();
                mindistIMu.Clear();
                System.Windows.Forms.Application.DoEvents();
                //File Export could be TIMEDIVNUM
                LasColorGpsExport[] lasc = new LasColorGpsExport[this.TIMEDIVNUM];
                outfsdiv = new StreamWriter[this.TIMEDIVNUM];


                if (exportInKML)
                {
                    kmlexport kmlout = new kmlexport(kmlfilename);
                }
                else
                {
                    kmlexport kmlout = new kmlexport();
                }

                outfsdivlla = new StreamWriter[this.TIMEDIVNUM];
                outfsdivcus = new StreamWriter[this.TIMEDIVNUM];
                // The binary export arrays are created only when binary export is on, so they keep
                // earlier values otherwise.
                if (exportInTdotBin)
                {
                    outTdotPcDiv = new BinaryWriter[this.TIMEDIVNUM];
                    firstRecordsTimestampdiv = new DateTime[this.TIMEDIVNUM];
                    tdotbfilenameDiv = new string[this.TIMEDIVNUM];
                    pointcloudheaderdiv = new pointCloudHeader[this.TIMEDIVNUM];
                    for (int divInitCount = 0; divInitCount < this.TIMEDIVNUM; divInitCount++)
                    {
                        pointcloudheaderdiv[divInitCount] = new pointCloudHeader();
                        firstRecordsTimestampdiv[divInitCount] = tdotConst.INVALID_DATETIME;
                    }
                }

                // Epoch used to turn point times into seconds for the PP table lookup, which is
                // indexed by UnixT.
                System.DateTime cycleUTC = new System.DateTime(1970, 01, 01, 0, 0, 0);




                // Counters reset so they reflect only this pass, not the pre-pass.
                validpoints = 0;
                toolowpoints = 0;
                toonoizy = 0;
                pointcount = 0;
                cyclecounter = 0;

                // preSc and postSc start null, so the first two records only fill the window.
                dataSCANNER.scanCycleData preSc = null;
                dataSCANNER.scanCycleData postSc = null;
                rsc = null;
                List<xyzt> latestOutputs = new List<xyzt>();

                // Filter limits are logged but not applied to points in this method. The defaults
                // are 90° FOV, 500 mm minimum and 400000 mm maximum. Settings values in metres are
                // converted to mm.
                double filterFov = 90.0;
                double filterFovHalf = filterFov / 2.0;
                double filterFovRange = filterFov / 2.0;

                double filterMinLen = 500; //[mm]
                double filterMaxLen = 400000;  //[mm]

                try
                {
                    // Settings values are taken only when the matching filter is enabled.
                    // Otherwise the defaults stay and are logged as No.
                    if (miscFilterFOV)
                    {
                        filterFov = setting.filterFovValue;
                        filterFovHalf = filterFov / 2.0;
                        filterFovRange = filterFov / 2.0;
                        pl.write("FOV:" + filterFov.ToString() + "°");
                    }
                    else
                    {
                        pl.write("FOV:No");
                    }
                }
                catch (Exception)
                {
                    pl.write("FOV:ERROR");
                }

                try
                {
                    if (miscFilterMinLen)
                    {
                        filterMinLen = setting.filterMinLenValue * (double)1000;
                        pl.write("Min Length:" + (filterMinLen / 1000).ToString() + "(m)");
                    }
                    else
                    {
                        pl.write("Min Length:No");
                    }
                }
                catch (Exception)
                {
                    pl.write("Min Length:ERROR");
                }

                try
                {
                    if (miscFilterMaxLen)
                    {
                        filterMaxLen = setting.filterMaxLenValue * (double)1000;
                        pl.write("Max Length:" + (filterMaxLen / 1000).ToString() + "(m)");
                    }
                    else
                    {
                        pl.write("Max Length:No");
                    }
                }
                catch (Exception)
                {
                    pl.write("Max Length:ERROR");
                }

                // ii counts records pulled through the window in this pass.
                long ii = 0;

                System.Windows.Forms.Application.UseWaitCursor = false;
                System.Windows.Forms.Application.DoEvents();
                bool processAbortedFlg = false;
                // startUpCounter goes up or down by one per cycle for the direction decision.
                int startUpCounter = 0;
                bool isScanDirectionChanged = false;
                cycleProcessed = 0;
                // Records still to skip after a status-bit change.
                int scanRecordErrorCounter = 0;
                do
                {
                    // processAbortedFlg stays false in this path, so blocks are read until the end
                    // of the file or a stop.
                    int bytereaded = processAbortedFlg ? 0 : fseq.Read(rdb, 0, rdb.Length);
                    if (bytereaded <= 0) { break; }

                    ls.AddLog(rdb.Take(bytereaded).ToArray());
                    byte[] rc = ls.GetRec();

                    // Drains every complete record of this block before the next read.
                    while (rc != null && !processAbortedFlg)
                    {
                        ii++;
                        // Three-record window: preSc is the previous cycle, rsc is the one being
                        // processed, and postSc is the next one. A cycle is processed only once
                        // the record after it has been parsed.
                        preSc = rsc;
                        rsc = postSc;
                        // Only the newest record is parsed, and the older two shift along the
                        // window.
                        postSc = parse_msg_triplein_plus_utc(rc);



                        if (preSc != null && rsc != null)
                        {
                            // When bit 0x20000 is clear in the current status and bit 0x04000000
                            // differs from the previous cycle, the counter is armed to skip the
                            // next 3 records.
                            if (((rsc.systemStatus & 0x20000) == 0) && ((preSc.systemStatus & 0x04000000) != (rsc.systemStatus & 0x04000000)))
                            {
                                // The cycle that triggers the change is still processed. The
                                // following three window steps are skipped, and processing resumes
                                // on the fourth unless another change re-arms the counter.
                                scanRecordErrorCounter = 3;
                            }
                            else if (scanRecordErrorCounter > 0)
                            {
                                scanRecordErrorCounter--;
                                // continue does not call GetRec, so the next iteration parses the
                                // same rc again. While skipping, the window fills with copies of
                                // that one record.
                                continue;
                            }
                            else
                            {
                                scanRecordErrorCounter = 0;
                            }
                        }


                        // Counted even when the window has no current cycle yet.
                        cycleProcessed++;
                        // True for the first record of the file and after any record that failed
                        // to parse.
                        if (rsc == null)
                        {
                            rc = ls.GetRec();
                            continue;
                        }
                        else
                        {
                            // Reaching a cycle with no parseable successor, an empty cycle or a
                            // CRC failure ends the inner loop for this block. The remaining
                            // records of that block are not processed.
                            if (postSc == null) { break; }
                            if (rsc.data.Length <= 0) { break; }
                            if (rsc.isCrcOk == false) { break; }

                            // Cycles that reach point processing in this pass.
                            cyclecounter++;
                            // Counts cycles whose scanDirection equals 45000 against those that do
                            // not. The decision is fixed once the count passes +12 or −8. In this
                            // path the flag is only recorded.
                            if (isScanDirectionChanged == false)
                            {
                                if (rsc.scanDirection == 45000) { startUpCounter++; }
                                else { startUpCounter--; }

                                if (startUpCounter > 12) { isScanDirectionChanged = true; }
                                if (startUpCounter < -8) { isScanDirectionChanged = true; }
                            }

                            // pointid walks the slots in the order the parser filled them,
                            // NumOfPoints × numOfEchoPerPoint in total.
                            int pointid = 0;
                            for (int pointsInLoop = 0; pointsInLoop < rsc.NumOfPoints; pointsInLoop++)
                            {
                                for (int echocounts = 0; echocounts < rsc.numOfEchoPerPoint; echocounts++)
                                {
                                    // Absolute-UTC timing. The cycle start moves from UTC to the
                                    // trajectory time base by subtracting GPStimeUTCOffset
                                    // seconds. Point i of N is placed at i × (baseLastUtc −
                                    // baseUtc) / (N − 1). Example: 1000 points over 33 ms puts
                                    // point 999 at +33 ms. Every echo of a beam gets the same
                                    // time. With N = 1 the division is by zero. Entries a format
                                    // without decoding left empty get no time.
                                    DateTime recordStartUtc = rsc.baseUtc.AddSeconds(-1 * imu.imubin.GPStimeUTCOffset);
                                    DateTime recordEndUtc = recordStartUtc.AddMilliseconds(pointsInLoop * (rsc.baseLastUtc - rsc.baseUtc).TotalMilliseconds / (rsc.NumOfPoints - 1));
                                    // Empty entries get no time but still advance pointid, so
                                    // later slots keep their positions.
                                    if (rsc.data[pointid] != null) rsc.data[pointid].utc = recordEndUtc;
                                    pointid++;
                                }
                            }


                            // numOfPoints here is a slot index into rsc.data, not a beam count.
                            for (int numOfPoints = 0; numOfPoints < rsc.data.Length; numOfPoints++)
                            {
                                int refEchoSelector = 0;
                                dataSCANNER.scan1data dat = rsc.data[numOfPoints];
                                // The first null entry ends this cycle's point loop, so later
                                // slots are not processed.
                                if (dat == null) break;
                                if (processStopFlag == true) break;
                                {
                                    pointcount++;
                                    System.DateTime pintTime = dat.utc;
                                    // ScannerToImuDelay is divided by 1000 before AddMilliseconds,
                                    // so the configured value is in microseconds. Only a positive
                                    // delay is applied, and it moves the point earlier.
                                    if (ScannerToImuDelay > 0)
                                    {
                                        pintTime = pintTime.AddMilliseconds(-1 * (ScannerToImuDelay / 1000.0));
                                    }
                                    // A fresh pose for each point, filled from the PP table or
                                    // from the INS stream.
                                    dataIMU.imu1data interpolatedImu = new dataIMU.imu1data();
                                    // With a PP trajectory, pose is linearly interpolated between
                                    // table rows k and k+1 at the point's time. Points outside the
                                    // table (index < 0) are skipped. Example: a point 0.3 of the
                                    // way from UnixT[k] to UnixT[k+1] takes 30% of each row
                                    // difference. Heading goes through calc_degree2 rather than a
                                    // plain lerp.
                                    if (imu.isPP || imu.isPPB)
                                    {
                                        int interpolatedTimetableIndex = -1;

                                        //----------------------------------------------
                                        //PPと時間指定補間
                                        dpp.getTargetIndex((pintTime - cycleUTC).TotalSeconds);
                                        // The table is searched with the point time expressed as
                                        // seconds since the Unix epoch.
                                        interpolatedTimetableIndex = dpp.getTargetIndex((pintTime - cycleUTC).TotalSeconds);
                                        // A point outside the table is skipped before any counter
                                        // below changes. continue moves to the next slot of the
                                        // same cycle.
                                        if (interpolatedTimetableIndex < 0) { continue; }
                                        double timeFactor = ((pintTime - cycleUTC).TotalSeconds - dpp.UnixT[interpolatedTimetableIndex])
                                            / (dpp.UnixT[interpolatedTimetableIndex + 1] - dpp.UnixT[interpolatedTimetableIndex]);
                                        interpolatedImu.valid = true;
                                        interpolatedImu.sn = 0;
                                        interpolatedImu.utc = pintTime;
                                        interpolatedImu.lat = dpp.Latitude[interpolatedTimetableIndex]
                                            + (dpp.Latitude[interpolatedTimetableIndex + 1] - dpp.Latitude[interpolatedTimetableIndex]) * timeFactor;
                                        interpolatedImu.lon = dpp.Longitude[interpolatedTimetableIndex]
                                            + (dpp.Longitude[interpolatedTimetableIndex + 1] - dpp.Longitude[interpolatedTimetableIndex]) * timeFactor;
                                        interpolatedImu.altElla = dpp.H_Ell[interpolatedTimetableIndex]
                                            + (dpp.H_Ell[interpolatedTimetableIndex + 1] - dpp.H_Ell[interpolatedTimetableIndex]) * timeFactor;
                                        interpolatedImu.heading = dataIMU.calc_degree2(dpp.Heading[interpolatedTimetableIndex + 1], dpp.Heading[interpolatedTimetableIndex], timeFactor);
                                        interpolatedImu.roll = dpp.Roll[interpolatedTimetableIndex]
                                            + (dpp.Roll[interpolatedTimetableIndex + 1] - dpp.Roll[interpolatedTimetableIndex]) * timeFactor;
                                        interpolatedImu.pitch = dpp.Pitch[interpolatedTimetableIndex]
                                            + (dpp.Pitch[interpolatedTimetableIndex + 1] - dpp.Pitch[interpolatedTimetableIndex]) * timeFactor;
                                        // Standard deviation, quality, satellite count and PDOP
                                        // are taken from row k without interpolation. Per-axis
                                        // deviations are zeroed.
                                        interpolatedImu.sd = dpp.StdDev[interpolatedTimetableIndex];
                                        interpolatedImu.sd_x = 0d;
                                        interpolatedImu.sd_y = 0d;
                                        interpolatedImu.sd_z = 0d;
                                        interpolatedImu.sd_r = 0d;
                                        interpolatedImu.sd_p = 0d;
                                        interpolatedImu.sd_h = 0d;
                                        interpolatedImu.gpsquality = (float)dpp.Q[interpolatedTimetableIndex];
                                        interpolatedImu.insstatus = -1;
                                        interpolatedImu.numSat = (int)dpp.NS[interpolatedTimetableIndex];
                                        interpolatedImu.sd_horize = 0d;
                                        interpolatedImu.pdop = (float)dpp.PDOP[interpolatedTimetableIndex];
                                        interpolatedImu.isEOF = false;
                                        // Positions are interpolated in the PP table's own units
                                        // and added unscaled to the rotated scan vector. The
                                        // non-PP branch scales by 1000 instead.
                                        interpolatedImu.x = dpp.X[interpolatedTimetableIndex] + (dpp.X[interpolatedTimetableIndex + 1] - dpp.X[interpolatedTimetableIndex]) * timeFactor;
                                        interpolatedImu.y = dpp.Y[interpolatedTimetableIndex] + (dpp.Y[interpolatedTimetableIndex + 1] - dpp.Y[interpolatedTimetableIndex]) * timeFactor;
                                        interpolatedImu.z = dpp.Z[interpolatedTimetableIndex] + (dpp.Z[interpolatedTimetableIndex + 1] - dpp.Z[interpolatedTimetableIndex]) * timeFactor;
                                    }
                                    else
                                    {
                                        // Without PP, the pose comes from the INS stream at this
                                        // point's time.
                                        interpolatedImu = imu.guessByTime(pintTime);
                                        System.DateTime basticUtc = rsc.baseUtc.AddSeconds(-1 * imu.imubin.GPStimeUTCOffset);
                                        double intTime = (pintTime - basticUtc).TotalMilliseconds;

                                    }
                                    //------------------------
                                    if ((double)(dat.lengthInMm) * 10 == 2.147483647E+09)
                                    {
                                        // Such points are only counted, never exported.
                                        toonoizy++;
                                    }
                                    else if ((double)(dat.lengthInMm) * 10 == 2.147483648E+09)
                                    {
                                        toolowpoints++;
                                    }
                                    else if (filterIntensityEnabled == true
                                        && rsc.formatId != 16
                                        && (dat.intensity < filterIntensityValue || filterIntensityMaxValue <= dat.intensity))
                                    {
                                        //filtering Intensity
                                    }
                                    else
                                    {
                                        // Counts every point that passed the sentinel and
                                        // intensity checks and goes on to export.
                                        validpoints++;
                                        double _x = dat.scan_x;
                                        double _y = dat.scan_y;
                                        double _z = dat.scan_z;

                                        // sideFactor_X is passed straight to imuCalFast4, while
                                        // sideFactor_Y multiplies the combined roll angle.
                                        int sideFactor_X = 1;
                                        double sideFactor_Y = 1;
                                        double tempAngleBase = 0.0;

                                        // Axis sign conventions depend on the INS type: a VBR180
                                        // with a PP trajectory or an OEM7 flips X; a VBR180 with
                                        // neither flips roll. Any other unit flips roll.
                                        if (imu.isVBR180)
                                        {
                                            if (imu.isPP || imu.isPPB)
                                            {
                                                sideFactor_X = -1;
                                            }
                                            else
                                            {
                                                if (!imu.isOEM7)
                                                {
                                                    sideFactor_Y = -1;
                                                }
                                                else
                                                {
                                                    sideFactor_X = -1;
                                                }
                                            }
                                        }
                                        else
                                        {

                                            sideFactor_Y = -1;
                                        }

                                        quaternionCalc.xyz qout3 = new quaternionCalc.xyz(); //IMU2 calc__

                                        // Angles go in as radians. The heading is negated, so the
                                        // heading sense of the trajectory is reversed for the
                                        // rotation. Range is in mm.
                                        qout3 = imu.imuCalFast4(
                                            dat.angleRad,
                                            dat.lengthInMm,
                                            sideFactor_X,
                                            sideFactor_Y * (interpolatedImu.roll + ImuToScannerMountOffset_R) * RAD,
                                            (interpolatedImu.pitch + ImuToScannerMountOffset_P) * RAD,
                                            (-1) * (interpolatedImu.heading + ImuToScannerMountOffset_H + tempAngleBase) * RAD,
                                            ScannerAngleOffset * RAD,
                                            ScannerRadiusOffset * RAD
                                            );
                                        // Without PP, the trajectory is geographic, so lon/lat are
                                        // reprojected from WGS84 to the output EPSG. Easting,
                                        // northing and the height less geoidheight (as the PP
                                        // path's Z) are then scaled by 1000
                                        // before being added to the rotated scan vector. A
                                        // projection object is built for every point.
                                        if (!imu.isPP && !imu.isPPB)
                                        {
                                            // tempSingle collects the projected easting, northing
                                            // and height in mm before they overwrite the pose
                                            // position.
                                            double[] tempSingle = new double[3];
                                            double[] xy = new double[]
                                            {
                                                interpolatedImu.lon,
                                                interpolatedImu.lat
                                            };
                                            ProjectionInfo pinJGD = ProjectionInfo.FromEpsgCode((int)dpp.epsg);
                                            // ReprojectPoints works in place on xy, replacing
                                            // longitude and latitude with easting and northing in
                                            // the EPSG taken from dpp.
                                            DotSpatial.Projections.Reproject.ReprojectPoints(xy, alt0, wgs84Proj, pinJGD, 0, 1);
                                            tempSingle[0] = xy[0] * 1000;
                                            tempSingle[1] = xy[1] * 1000;
                                            tempSingle[2] = (interpolatedImu.altElla - geoidheight) * 1000;
                                            interpolatedImu.x = tempSingle[0];
                                            interpolatedImu.y = tempSingle[1];
                                            interpolatedImu.z = tempSingle[2];
                                        }
                                        // The final point is the rotated scan vector plus the pose
                                        // position.
                                        qout3.x = qout3.x + interpolatedImu.x;
                                        qout3.y = qout3.y + interpolatedImu.y;
                                        qout3.z = qout3.z + interpolatedImu.z;
                                        double diffOffset = qout3.z;
                                        //-------------------------------------------

                                        pointsProcessed++;
                                        doeventcount++;
                                        int toAddResult = 0;


                                        // A negative addPoint result means the point was not
                                        // queued. It is retried every 5 ms until accepted, so a
                                        // writer that never drains blocks this loop.
                                        do
                                        {
                                            int tmpEcho = dat.echo;
                                            // The very first point sent for this MainProcess
                                            // carries zeroed attitude, length and mounting fields,
                                            // intensity 255, and the scanner offsets in the
                                            // heading/pitch/roll slots. Every later point carries
                                            // the real values.
                                            if (outFileCreated[0] == false) //positioning, once.
                                            {
                                                // The altitude argument is altElla for PP and
                                                // altElla × 1000 otherwise, matching the ×1000
                                                // scaling of the non-PP position.
                                                toAddResult = em.addPoint(
                                                    pintTime,
                                                    qout3.x, qout3.y, qout3.z,
                                                    interpolatedImu.lat, interpolatedImu.lon, (imu.isPP || imu.isPPB) ? interpolatedImu.altElla : interpolatedImu.altElla * 1000, // ALT will be ELL only
                                                    0.0f,
                                                    ScannerAngleOffset * RAD, ScannerRadiusOffset * RAD,
                                                    interpolatedImu.gpsquality,
                                                    0.0f,
                                                    dat.angleRad,
                                                    255,
                                                    rsc.scanNumber,
                                                    dat.echo,
                                                    dat.layer,
                                                    dat.echoesOnBeam,
                                                    0.0f, 0.0f, 0.0f,
                                                    interpolatedImu.x, interpolatedImu.y, interpolatedImu.z,
                                                    heightOffset,
                                                    orthoclor);
                                                // The flag is set even when addPoint returned a
                                                // negative result. The retry then sends the same
                                                // point through the normal branch with its real
                                                // values.
                                                outFileCreated[0] = true;
                                            }
                                            else
                                            {
                                                // Normal call: the trajectory attitude, range,
                                                // intensity and mounting angles travel with every
                                                // point.
                                                toAddResult = em.addPoint(
                                                   pintTime,
                                                   qout3.x, qout3.y, qout3.z,
                                                   interpolatedImu.lat, interpolatedImu.lon, (imu.isPP || imu.isPPB) ? interpolatedImu.altElla : interpolatedImu.altElla * 1000, // ALT will be ELL only
                                                   interpolatedImu.heading, interpolatedImu.pitch, interpolatedImu.roll,
                                                   interpolatedImu.gpsquality,
                                                   dat.lengthInMm,
                                                   dat.angleRad,
                                                   dat.intensity,
                                                   rsc.scanNumber,
                                                   dat.echo,
                                                   dat.layer,
                                                   dat.echoesOnBeam,
                                                   ImuToScannerMountOffset_R,
                                                   ImuToScannerMountOffset_P,
                                                   ImuToScannerMountOffset_H,
                                                   interpolatedImu.x, interpolatedImu.y, interpolatedImu.z,
                                                   heightOffset,
                                                   orthoclor);
                                            }
                                            // The loop retries the same point after a short pause,
                                            // so the order of the points is kept.
                                            if (toAddResult < 0)
                                            {
                                                System.Threading.Thread.Sleep(5);
                                            }

                                        } while (toAddResult < 0);

                                        // The UI is pumped every 10000 exported points. Progress
                                        // maps file position onto the 15–95% band. Example:
                                        // halfway through the file reports 55%.
                                        if (doeventcount >= 10000)
                                        {
                                            // Reset so the next pump happens after another 10000
                                            // points.
                                            doeventcount = 0;

                                            double valPercent = 15.0 + 80.0 * ((double)fseq.Position / (double)fseq.Length);
                                            pb.UpdateStatusBottom("解析中:" + pointsProcessed.ToString(), (int)valPercent);
                                            System.Windows.Forms.Application.DoEvents();
                                        }
                                    }
                                }
                            }

                            // Fetches the next record. In this path processAbortedFlg is never
                            // set, so the fetch always happens here.
                            if (processAbortedFlg == false)
                            {
                                rc = ls.GetRec();
                            }
                        }
                    }
                } while (!processStopFlag);
                // Reports 95% after the loop; the export queue drains below.
                pb.UpdateStatusBottom("終了処理中", 95);
                System.Windows.Forms.Application.UseWaitCursor = true;
                System.Windows.Forms.Application.DoEvents();
            }
            else
            {

                // non-Absolute UTC Mode
                rsc = null;
                // Becomes true after the first parseable cycle has been examined.
                bool ppscrdatafirstmatch = false;
                // In mark-based mode the starting shift comes from the caller, or from the prompt
                // below when the file does not begin at scan 1. Answering No shifts the pairing by
                // scanNumber − 1 marks.
                startShift = forceStartShiftValue;
                {
                    // Pre-pass of mark mode: reads the whole file once to collect timing data for
                    // every cycle.
                    while (true)
                    {
                        if (processStopFlag == true)
                        {
                            em.setStop();
                            em.closeAll();
                            return -1;
                        }
                        long lengthread = fseq.Position;
                        int bytereaded = fseq.Read(rdb, 0, rdb.Length);
                        if (bytereaded <= 0) { break; }

                        //file check
                        ls.AddLog(rdb.Take(bytereaded).ToArray());
                        byte[] rc = ls.GetRec();
                        while (rc != null)
                        {
                            if (processStopFlag == true)
                            {
                                em.setStop();
                                em.closeAll();
                                return -1;
                            }
                            // Parsed only for the header values. The samples are decoded again in
                            // the main pass.
                            rsc = parse_msg_triplein_plus_utc(rc);
                            if (rsc != null && rsc.scanNumber > 0)
                            {
                                // First pass of mark-based mode: collects scan number, scanner
                                // timestamp and baseUtc for every parseable cycle.
                                scanTPs.Add(new scanTimeStamps(rsc.scanNumber, rsc.timeStamp, rsc.baseUtc));
                                // Only the first parseable cycle is checked, and only when the
                                // caller forced no shift.
                                if (ppscrdatafirstmatch == false && forceStartShiftValue == 0)
                                {
                                    if (rsc.scanNumber != 1)
                                    {
                                        if (System.Windows.Forms.MessageBox.Show("開始スキャン番号が「1」ではありません。このまま処理しますか？\n\n結果データが同期不良の場合は「いいえ」を押すと強制的に同期を試みます。"
                                            , "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            // Example: a file starting at scan 51 gives a
                                            // startShift of 50 when the user answers No.
                                            startShift = (int)rsc.scanNumber - 1;
                                        }
                                    }
                                }
                                // Set after the first parseable cycle whatever the answer, so the
                                // prompt appears at most once per file.
                                ppscrdatafirstmatch = true;

                            }
                            rc = ls.GetRec();
                        }
                        System.Windows.Forms.Application.DoEvents();
                    }
                    // Rewind for the main pass. The splitter is replaced so no partial record
                    // carries over.
                    fseq.Seek(0, SeekOrigin.Begin);
                    ls = null; ls = new LogSplitter();

                    System.Threading.Thread.Sleep(100);

                    if (scanTPs.Count > 1)
                    {
                        // Drops leading entries while the first scan number is greater than the
                        // second, so the list starts at a counter reset. If every remaining entry
                        // keeps dropping until only one is left, scanTPs[1] no longer exists.
                        while (scanTPs[0].scanNumber > scanTPs[1].scanNumber)
                        {
                            scanTPs.RemoveAt(0);//skip 1 data in case
                        }
                    }

                    // Every record failed to parse, or the file is empty.
                    if (scanTPs.Count == 0)
                    {
                        System.Windows.Forms.Application.UseWaitCursor = false;
                        System.Windows.Forms.Application.DoEvents();
                        System.Windows.Forms.MessageBox.Show(languageManager.getStr("ScannerDataIsEmpty_en"), languageManager.getStr("Error_en"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        pl.write("--ERROR-- Scanner Data is empty. Can't Process.");
                        return -1;
                    }


                    int tpIndex = 1;
                    // The loop only leaves tpIndex at scanTPs.Count, so the cycle length below
                    // uses the first and last entries.
                    for (tpIndex = 1; tpIndex < scanTPs.Count; tpIndex++)
                    {
                    }
                    // The mean cycle length is the scanner time per scan number over the whole
                    // file. Example: 1000 scans and 33333 ms give 33.333 ms. This replaces the
                    // model-based value, and it divides by zero if the first and last scan numbers
                    // are equal.
                    double qqq = (scanTPs[tpIndex - 1].timestamp - scanTPs[0].timestamp) / (double)(scanTPs[tpIndex - 1].scanNumber - scanTPs[0].scanNumber);
                    // The measured mean replaces the model-based value for all later rounding in
                    // this file.
                    cycleMsec = qqq;
                    gpsCalc gc = new gpsCalc();

                    // matchorNot turns true once a start mark is chosen. In the search loop, ai is
                    // the mark found by time, and imuIndex is that index plus startShift.
                    bool matchorNot = false;
                    int imuIndex = 0;
                    int ai = 0;


                    // mark2s holds the sync mark times from the INS data; without them no cycle
                    // can be paired.
                    if (imu.mark2s.Count == 0)
                    {
                        System.Windows.Forms.Application.UseWaitCursor = false;
                        System.Windows.Forms.Application.DoEvents();
                        System.Windows.Forms.MessageBox.Show(languageManager.getStr("NoSyncInInsFile_en"), languageManager.getStr("Error_en"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        pl.write("--ERROR-- INS data does not have sync data. Need to check wireing. Can't Process.");
                        return -1;
                    }

                    //ここで、smmの最初と、mark2の最初のタイミングが合っているか確認
                    if (fileStartTime < imu.mark2s[0])
                    {
                        // If the file starts before the first mark, the mark at index startShift
                        // becomes the start, and both indexes stay 0.
                        if (startShift >= 0)
                        {
                            utcOf1stData = imu.mark2s[startShift];
                            matchorNot = true;
                            imuIndex = 0;
                            ai = 0;
                        }
                    }
                    // Otherwise pairing starts at the first mark at or after the file start time,
                    // offset by startShift.
                    for (int markIndex = 1; markIndex < imu.mark2s.Count - startShift; markIndex++)
                    {
                        // Guards against a negative shift, which would otherwise index before the
                        // first mark.
                        if (markIndex + startShift >= 0)
                        {
                            if (processStopFlag == true)
                            {
                                em.setStop();
                                em.closeAll();
                                return -1;
                            }


                            // This search runs even when the branch above matched, and a hit here
                            // replaces that choice.
                            if (imu.mark2s[markIndex] >= fileStartTime)
                            {


                                // Example: with a startShift of 2 and the first mark at or after
                                // the file start at index 5, utcOf1stData becomes mark 7, imuIndex
                                // 7 and ai 5.
                                utcOf1stData = imu.mark2s[markIndex + startShift];
                                matchorNot = true;
                                imuIndex = markIndex + startShift;
                                ai = markIndex;
                                break;
                            }
                        }
                    }
                    if (matchorNot)
                    {
                        // Searches backwards over the next 1000 marks, or as many as the list
                        // holds, for a gap of 5–30 s. The mark after such a gap becomes the start.
                        for (int jj = Math.Min(1000, imu.mark2s.Count - 1 - ai); jj > 0; jj--)
                        {
                            // The search runs from the far end, so the latest qualifying gap wins.
                            // Example: 40 ms spacing with a single 12 s gap before mark ai+300
                            // moves the start to ai+300.
                            if ((imu.mark2s[ai + jj] - imu.mark2s[ai + jj - 1]).TotalSeconds > 5)
                            {
                                if ((imu.mark2s[ai + jj] - imu.mark2s[ai + jj - 1]).TotalSeconds < 30)
                                {
                                    utcOf1stData = imu.mark2s[ai + jj];
                                    matchorNot = true;
                                    imuIndex = ai + jj;
                                    ai = ai + jj;
                                    break;
                                }
                            }
                        }
                    }

                    // No start mark was found by any of the searches.
                    if (matchorNot == false)
                    {
                        System.Windows.Forms.Application.UseWaitCursor = false;
                        System.Windows.Forms.Application.DoEvents();
                        System.Windows.Forms.MessageBox.Show(languageManager.getStr("DataSyncronizationFailed_en"), languageManager.getStr("Error_en"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        pl.write("--ERROR-- Failed to sync data. Can't Process.");
                        return -1;
                    }

                    if (processStopFlag == true)
                    {
                        em.setStop();
                        em.closeAll();
                        return -1;
                    }

                    // With more than 2000 marks beyond the start, the latest gap over 800 ms at or
                    // before index imuIndex + 2000 becomes the start, again offset by startShift.
                    if (imu.mark2s.Count > imuIndex + 2000)
                    {
                        for (int sdw = 2000 + imuIndex; sdw > 0; sdw--)
                        {
                            // Example: with imuIndex 10 and a 1.2 s gap before mark 1501, and no
                            // later gap up to 2010, mark 1501 plus startShift becomes the new
                            // start.
                            if ((imu.mark2s[sdw] - imu.mark2s[sdw - 1]).TotalMilliseconds > 800)
                            {
                                // Unlike the earlier searches, ai also gets startShift added here.
                                imuIndex = sdw + startShift;
                                ai = sdw + startShift;
                                break;
                            }
                        }
                    }

                    //mark2->markNにうつす
                    List<System.DateTime> markN_corrected_utc = new List<System.DateTime>();
                    // Both slot lists are sized at twice their source counts, so placing entries
                    // by accumulated cycle number leaves room for gaps. Unfilled slots hold
                    // invalidData or null.
                    for (int mmk = 0; mmk < imu.mark2s.Count * (int)2; mmk++)
                        markN_corrected_utc.Add(invalidData);

                    // Scan slots, twice the number of scan entries. Null means no scan entry
                    // landed in that slot.
                    List<scanTimeStamps> segm_scanTPs = new List<scanTimeStamps>();

                    for (int mmk = 0; mmk < scanTPs.Count * (int)2; mmk++)
                        segm_scanTPs.Add(null);
                    // Mark placement starts from ai, not from imuIndex.
                    int imuIndex2 = ai;
                    // markn is the slot of the last placed mark, and countDetectOrphan is the slot
                    // of the last placed scan entry.
                    int markn = 0;
                    int scan_tp_0 = 0;
                    int countDetectOrphan = 0;

                    // Slot 0 pairs the start mark with the first scan entry of the segment.
                    markN_corrected_utc[0] = imu.mark2s[imuIndex2];

                    pb.UpdateStatusBottom("処理準備中", 13);
                    // In long files, the last restart of the scan number to 1 within the first
                    // 10001 entries becomes the segment origin.
                    if (scanTPs.Count > 10000)
                    {
                        for (int ni = 9999; ni >= 0; ni--)
                        {
                            // Looks for the point where the scan number drops back to 1. The
                            // search runs backwards, so the latest restart wins.
                            if (scanTPs[ni + 1].scanNumber == 1 &&
                                scanTPs[ni].scanNumber > 1)
                            {
                                scan_tp_0 = ni + 1;
                                break;
                            }
                        }
                    }

                    // The segment begins at the detected restart, or at the first entry when none
                    // was found.
                    segm_scanTPs[0] = scanTPs[scan_tp_0];

                    for (int ni = 1; scan_tp_0 + ni < scanTPs.Count; ni++)
                    {
                        if (processStopFlag == true)
                        {
                            em.setStop();
                            em.closeAll();
                            return -1;
                        }
                        // Each scan entry is placed at a slot given by the cycles elapsed since
                        // the previous entry. A positive number gap greater than 1 wins over the
                        // rounded time gap. A counter wrap counts as 0, and a gap of 0 is raised
                        // to 1. Example: a 67 ms step at 33.33 ms gives floor(2.01 + 0.5) = 2.
                        int diffScNum = (int)(Math.Floor((scanTPs[ni + scan_tp_0].timestamp - scanTPs[ni + scan_tp_0 - 1].timestamp) / cycleMsec + 0.5));
                        // Cycles elapsed between consecutive scan entries, rounded from scanner
                        // time.
                        int diffScNum_T = (int)(scanTPs[ni + scan_tp_0].scanNumber - scanTPs[ni + scan_tp_0 - 1].scanNumber);
                        // A decreasing scan number is treated as a counter wrap.
                        if (diffScNum_T < 0) { diffScNum = 0; }
                        if (diffScNum != diffScNum_T && diffScNum_T > 1)
                        {
                            diffScNum = diffScNum_T;
                        }
                        // Every entry advances at least one slot, so no two entries share a slot.
                        if (diffScNum == 0)
                        {
                            diffScNum = 1;//minimum duration 
                        }
                        // Running slot index of the current entry.
                        countDetectOrphan += diffScNum;
                        // Each entry is written at its slot, and slots that were skipped stay
                        // null.
                        segm_scanTPs[countDetectOrphan] = scanTPs[ni + scan_tp_0];

                    }
                    // ddddiff holds a short interval that is waiting to be merged with the next
                    // one.
                    double ddddiff = 0;

                    // Walks the marks from the start mark, converting each interval into a slot
                    // advance.
                    for (int nj = 1; imuIndex2 + nj < imu.mark2s.Count; nj++)
                    {
                        if (processStopFlag == true)
                        {
                            em.setStop();
                            em.closeAll();
                            return -1;
                        }
                        int diffScNum;
                        double tempdiff = (imu.mark2s[imuIndex2 + nj] - imu.mark2s[imuIndex2 + nj - 1]).TotalMilliseconds;
                        // An interval shorter than a cycle minus 5 ms is held and added to the
                        // next interval. This merges a split mark pair into one cycle before
                        // rounding.
                        if (tempdiff < cycleMsec - 5 && ddddiff == 0)
                        {
                            ddddiff += tempdiff;
                            continue;
                        }

                        // Example at 33.33 ms: a 12 ms interval is held, and together with a
                        // following 21 ms interval the pair rounds to 1 cycle.
                        diffScNum = (int)(Math.Floor((tempdiff + ddddiff) / cycleMsec + 0.5));
                        ddddiff = 0;
                        // A jump of more than 10 cycles within the first 10 marks is reported as
                        // noise, and that mark is placed without advancing the slot.
                        if (diffScNum > 10 && nj < 10)
                        {
                            System.Windows.Forms.MessageBox.Show(languageManager.getStr("NoisesDetected_en"), languageManager.getStr("Warning_en"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // The noisy mark is written into the current slot, replacing whatever
                            // mark was there.
                            diffScNum = 0;
                        }

                        markn += diffScNum;
                        // When an interval rounds to 0 cycles, the later mark overwrites the
                        // earlier one in the same slot.
                        markN_corrected_utc[markn] = imu.mark2s[imuIndex2 + nj];
                        // Mark placement stops once it passes the last scan slot, so both lists
                        // cover the same cycle range.
                        if (markn > countDetectOrphan)
                        {
                            break;
                        }
                    }
                    // Writes the four time-analysis tables: raw marks, mark slots, scan entries
                    // and scan slots. The files are overwritten on each run.
                    if (Directory.Exists(Path.GetDirectoryName(timeAnalysysFilename1)) == false) { Directory.CreateDirectory(Path.GetDirectoryName(timeAnalysysFilename1)); }


                    // Table 1: index, milliseconds since midnight, and the full time with
                    // microseconds for each raw mark.
                    StreamWriter seek_mark2 = new StreamWriter(timeAnalysysFilename1);

                    seek_mark2.WriteLine("imuObj.mark2s");
                    for (int ni = 0; ni < imu.mark2s.Count; ni++)
                    {
                        seek_mark2.WriteLine(ni.ToString()
                            + "\t" + imu.mark2s[ni].TimeOfDay.TotalMilliseconds
                            + "\t" + imu.mark2s[ni].ToString("yyyyMMdd HHmmss.ffffff "));
                    }
                    seek_mark2.Close();
                    // One line per mark slot. Unfilled slots show the epoch's time of day, 0.
                    StreamWriter markN_t = new StreamWriter(timeAnalysysFilename2);
                    markN_t.WriteLine("markN");
                    for (int nj = 0; nj < markN_corrected_utc.Count; nj++)
                    {
                        markN_t.WriteLine(nj.ToString() + "\t" + markN_corrected_utc[nj].TimeOfDay.TotalMilliseconds);
                    }

                    markN_t.Close();

                    // Table 3: index, scanner timestamp, scan number and baseUtc for each scan
                    // entry.
                    StreamWriter scanTPs_t = new StreamWriter(timeAnalysysFilename3);
                    scanTPs_t.WriteLine("scanTPs");
                    for (int nj = 0; nj < scanTPs.Count; nj++)
                    {
                        scanTPs_t.WriteLine(nj.ToString()
                                    + "\t" + scanTPs[nj].timestamp
                                    + "\t" + scanTPs[nj].scanNumber
                                    + "\t" + scanTPs[nj].utc.ToString("yyyyMMdd HHmmss.ffffff "));


                    }

                    scanTPs_t.Close();


                    // Table 4: one line per scan slot.
                    StreamWriter scanN_t = new StreamWriter(timeAnalysysFilename4);
                    scanN_t.WriteLine("scanN");
                    for (int nj = 0; nj < segm_scanTPs.Count; nj++)
                    {
                        // An empty slot is written as its index followed by a tab.
                        if (segm_scanTPs[nj] == null)
                        {
                            scanN_t.WriteLine(nj.ToString()
                                + "\t"
                                );
                        }
                        else
                        {
                            scanN_t.WriteLine(nj.ToString()
                                        + "\t" + segm_scanTPs[nj].timestamp);
                        }
                    }
                    scanN_t.Close();

                    double savedms = 1.0f;
                    // savedms is the ratio of scanner milliseconds to mark milliseconds across the
                    // span from slot 10 to the latest slot (minus 10) where both lists have data.
                    // It corrects scanner clock drift. Example: 100010 scanner ms over 100000 mark
                    // ms gives 1.0001. It stays 1 if no such slot exists.
                    for (int kk = countDetectOrphan; kk > 0; kk--)
                    {

                        if (processStopFlag == true)
                        {
                            em.setStop();
                            em.closeAll();
                            return -1;
                        }
                        // kk counts down from the last scan slot, so the longest usable span is
                        // taken.
                        if (segm_scanTPs[kk] != null
                           && kk > 10
                           && markN_corrected_utc[kk - 10] != invalidData && markN_corrected_utc[10] != invalidData
                           && segm_scanTPs[kk - 10] != null
                           && segm_scanTPs[10] != null
                           )
                        {
                            savedms = (segm_scanTPs[kk - 10].timestamp - segm_scanTPs[10].timestamp)
                                / (double)
                                (markN_corrected_utc[kk - 10] - markN_corrected_utc[10]).TotalMilliseconds;
                            break;
                        }
                    }

                    double RAD = Math.PI / 180.0;   // == 2 * PI / 360
                    // Rewinds the INS binary stream before the main pass, as in the absolute-UTC
                    // path.
                    imu.imubin.rewind();

                    pb.UpdateStatusBottom("解析中", 15);

                    List<float[]> imusigmas = new List<float[]>();
                    List<float> mindistIMu = new List<float>();

                    imusigmas.Clear();
                    mindistIMu.Clear();
                    System.Windows.Forms.Application.DoEvents();
                    //File Export could be TIMEDIVNUM
                    LasColorGpsExport[] lasc = new LasColorGpsExport[this.TIMEDIVNUM];
                    outfsdiv = new StreamWriter[this.TIMEDIVNUM];


                    if (exportInKML)
                    {
                        kmlexport kmlout = new kmlexport(kmlfilename);
                    }
                    else
                    {
                        kmlexport kmlout = new kmlexport();
                    }

                    outfsdivlla = new StreamWriter[this.TIMEDIVNUM];
                    outfsdivcus = new StreamWriter[this.TIMEDIVNUM];
                    if (exportInTdotBin)
                    {
                        outTdotPcDiv = new BinaryWriter[this.TIMEDIVNUM];
                        firstRecordsTimestampdiv = new DateTime[this.TIMEDIVNUM];
                        tdotbfilenameDiv = new string[this.TIMEDIVNUM];
                        pointcloudheaderdiv = new pointCloudHeader[this.TIMEDIVNUM];
                        for (int divInitCount = 0; divInitCount < this.TIMEDIVNUM; divInitCount++)
                        {
                            pointcloudheaderdiv[divInitCount] = new pointCloudHeader();
                            firstRecordsTimestampdiv[divInitCount] = tdotbin.tdotConst.INVALID_DATETIME;
                        }
                    }

                    System.DateTime cycleUTC = new System.DateTime(1970, 01, 01, 0, 0, 0);




                    // Counters reset so they reflect only the main pass.
                    validpoints = 0;
                    toolowpoints = 0;
                    toonoizy = 0;
                    pointcount = 0;
                    cyclecounter = 0;


                    dataSCANNER.scanCycleData preSc = null;
                    dataSCANNER.scanCycleData postSc = null;
                    rsc = null;
                    List<xyzt> latestOutputs = new List<xyzt>();

                    // The index is stepped back by one because the first processed cycle
                    // increments it before use.
                    imuIndex--;
                    // markn restarts at −1, so the first matched cycle uses slot 0.
                    markn = -1;
                    // isTakeoff becomes true at the first current cycle and stays true for the
                    // rest of the file.
                    bool isTakeoff = false;

                    double filterFov = 90.0;
                    double filterFovHalf = filterFov / 2.0;
                    double filterFovRange = filterFov / 2.0;

                    double filterMinLen = 500; //[mm]
                    double filterMaxLen = 400000;  //[mm]

                    try
                    {
                        if (miscFilterFOV)
                        {
                            filterFov = setting.filterFovValue;
                            filterFovHalf = filterFov / 2.0;
                            filterFovRange = filterFov / 2.0;
                            pl.write("FOV:" + filterFov.ToString() + "°");
                        }
                        else
                        {
                            pl.write("FOV:No");
                        }
                    }
                    catch (Exception)
                    {
                        pl.write("FOV:ERROR");
                    }

                    try
                    {
                        if (miscFilterMinLen)
                        {
                            filterMinLen = setting.filterMinLenValue * (double)1000;
                            pl.write("Min Length:" + (filterMinLen / 1000).ToString() + "(m)");
                        }
                        else
                        {
                            pl.write("Min Length:No");
                        }
                    }
                    catch (Exception)
                    {
                        pl.write("Min Length:ERROR");
                    }

                    try
                    {
                        if (miscFilterMaxLen)
                        {
                            filterMaxLen = setting.filterMaxLenValue * (double)1000;
                            pl.write("Max Length:" + (filterMaxLen / 1000).ToString() + "(m)");
                        }
                        else
                        {
                            pl.write("Max Length:No");
                        }
                    }
                    catch (Exception)
                    {
                        pl.write("Max Length:ERROR");
                    }

                    //filtering preset end


                    //////////Active/////////////

                    long ii = 0;

                    System.Windows.Forms.Application.UseWaitCursor = false;
                    System.Windows.Forms.Application.DoEvents();
                    // In this path the mark pairing can set processAbortedFlg. Once it is set, no
                    // more blocks are read.
                    bool processAbortedFlg = false;
                    int startUpCounter = 0;
                    bool isScanDirectionChanged = false;
                    // Latches the direction decision so the point-step divisor stops changing
                    // after the start-up cycles.
                    bool isScanDirectionDetermined = false;
                    cycleProcessed = 0;
                    do
                    {
                        int bytereaded = processAbortedFlg ? 0 : fseq.Read(rdb, 0, rdb.Length);
                        if (bytereaded <= 0) { break; }//protect with processAborted flag

                        ls.AddLog(rdb.Take(bytereaded).ToArray());
                        byte[] rc = ls.GetRec();

                        while (rc != null && !processAbortedFlg)
                        {
                            ii++;
                            preSc = rsc;
                            rsc = postSc;
                            // Only the newest record is parsed, and the older two shift along the
                            // window.
                            postSc = parse_msg_triplein_plus_utc(rc);

                            cycleProcessed++;
                            if (rsc != null && preSc == null && rsc.scanNumber > 0)
                            {
                                isTakeoff = true;
                            }

                            if (rsc == null)
                            {
                                rc = ls.GetRec();
                                continue;
                            }
                            else
                            {
                                bool isMarkMatched = false;
                                // Pairs each cycle with the next mark slot. Matching single steps
                                // on both sides advance by one. A single mark step with a larger
                                // scan gap advances by the scan gap. Other combinations wait for
                                // the next record, skip the mark, or stop processing. A scan gap
                                // of 0 with a mark gap of 0 aborts the rest of the file.
                                if (isTakeoff)
                                {
                                    // When imuIndex equals ai at this point, the first two cycles
                                    // both take this branch, so markn reaches 1 without any gap
                                    // test.
                                    if (preSc == null || imuIndex == ai)
                                    {
                                        imuIndex++;
                                        markn++;
                                        isMarkMatched = true;
                                    }
                                    else
                                    {
                                        // Cycle gap from timestamps. The scan-number gap replaces
                                        // it whenever the two differ. Example: timestamps 67 ms
                                        // apart at 33.33 ms give 2, but scan numbers one apart
                                        // make scanGap 1.
                                        int scanGap = (int)(Math.Floor((rsc.timeStamp - preSc.timeStamp) / cycleMsec + 0.5));
                                        int scanGapByNumber = (int)(rsc.scanNumber - preSc.scanNumber);
                                        if (scanGap != scanGapByNumber)
                                        {
                                            scanGap = scanGapByNumber;
                                        }
                                        // The mark with slot 0 has no predecessor to measure a gap
                                        // from, so it is consumed without processing the cycle.
                                        // The `continue` does not fetch the next record, so the
                                        // same record goes through the window again.
                                        if (markn == 0)
                                        {
                                            imuIndex++;
                                            markn++;
                                            continue;
                                        }
                                        // An unfilled slot holds the epoch, so a gap touching it
                                        // becomes a very large count and falls through to the last
                                        // branches.
                                        int markGap = (int)(Math.Floor((markN_corrected_utc[markn] - markN_corrected_utc[markn - 1]).TotalMilliseconds / cycleMsec + 0.5));
                                        if (scanGap == 1 && markGap == 1)
                                        {
                                            imuIndex++;
                                            markn++;
                                            isMarkMatched = true;
                                        }
                                        else if (markGap == 1)
                                        {
                                            // Example: a scanGap of 3 advances markn by 3, pairing
                                            // the cycle three slots further on.
                                            for (int skip = 0; skip < scanGap; skip++)
                                            {
                                                imuIndex++;
                                                markn++;
                                            }
                                            isMarkMatched = true;
                                        }
                                        else if (scanGap == 1 && markGap > 0)
                                        {
                                            // The mark step is larger than the scan step. The next
                                            // record is fetched and the mark stays in place.
                                            rc = ls.GetRec();
                                            continue;
                                        }
                                        else if (scanGap == 1 && markGap == 0)
                                        {
                                            // No mark time has elapsed. The mark is consumed, and
                                            // the same record is examined again.
                                            imuIndex++;
                                            markn++;
                                            continue;
                                        }
                                        else if (scanGap == 0 && markGap == 0)
                                        {
                                            // Ends the rest of the file: the flag stops both the
                                            // inner loop and all further reads.
                                            imuIndex++;
                                            markn++;
                                            processAbortedFlg = true;
                                            break;
                                        }
                                        else if (markGap >= -10)
                                        {
                                            // continue without GetRec puts the same record through
                                            // the window again.
                                            continue;
                                        }
                                        else
                                        {
                                            // Leaves this block's inner loop, and the next block
                                            // is read.
                                            break;
                                        }
                                    }
                                }
                                if (isMarkMatched == false)
                                {
                                    rc = ls.GetRec();
                                    continue;
                                }

                                // The same end conditions as in the absolute-UTC path.
                                if (postSc == null) { break; }
                                if (rsc.data.Length <= 0) { break; }
                                if (rsc.isCrcOk == false) { break; }

                                cyclecounter++;
                                // Default timing: the cycle length is the scanner time to the next
                                // cycle, corrected by savedms, split across the rounded number of
                                // cycles it covers. The per-point step uses a fixed divisor that
                                // depends on scanDirection. Example: 33.4 ms over 1 cycle ÷
                                // 2000.25 ≈ 0.0167 ms per point.
                                double cycleDurationMSec = (postSc.timeStamp - rsc.timeStamp) / savedms;
                                // Example: 100 ms between cycles at 33.33 ms rounds to 3 cycles,
                                // so one cycle's share is about 33.3 ms.
                                double cyclesInDuration = Math.Floor(cycleDurationMSec / cycleMsec + 0.5);
                                if (cyclesInDuration == 0)
                                {
                                    cyclesInDuration = 1;
                                }
                                double pointIncrementMSec = cycleDurationMSec / cyclesInDuration / 2000.25;
                                // Cycles reporting this start angle use the smaller divisor, which
                                // gives a slightly larger step per point.
                                if (rsc.scanDirection == 45069)
                                {
                                    pointIncrementMSec = cycleDurationMSec / cyclesInDuration / 1999.25;
                                }
                                // In this path the direction decision is latched once and then
                                // selects the per-point divisor below.
                                if (isScanDirectionDetermined == false)
                                {
                                    // The count rises by one per matching cycle and falls by one
                                    // otherwise, until one of the two thresholds is crossed.
                                    if (rsc.scanDirection == 45000) { startUpCounter++; }
                                    else { startUpCounter--; }

                                    if (startUpCounter > 12) { isScanDirectionChanged = true; isScanDirectionDetermined = true; }
                                    if (startUpCounter < -8) { isScanDirectionChanged = false; isScanDirectionDetermined = true; }
                                }

                                double incrments = 0.0;
                                // The default base is the slot chosen by the mark pairing above.
                                DateTime segmentBaseUtc = markN_corrected_utc[markn];
                                // Added to the base. It is nonzero only when an earlier slot is
                                // used as the fallback.
                                double segmentOffsetMSec = 0;
                                // When this scan number has its own slot with a valid mark, the
                                // mark time replaces the default base, and the interval to the
                                // next slot's mark sets the point step. When the slot has no mark,
                                // the nearest earlier slot with a mark becomes the base, plus the
                                // drift-corrected scanner time since that slot.
                                for (int sn = 0; sn < segm_scanTPs.Count; sn++)
                                {
                                    if (segm_scanTPs[sn] != null && segm_scanTPs[sn].scanNumber == rsc.scanNumber)
                                    {
                                        if (markN_corrected_utc[sn] != invalidData)
                                        {
                                            segmentBaseUtc = markN_corrected_utc[sn];
                                            if (sn < markN_corrected_utc.Count - 1 && markN_corrected_utc[sn + 1] != invalidData)
                                            {
                                                // Example: marks 33.4 ms apart round to 1 cycle, and
                                                // with the 2000 divisor each point advances about
                                                // 0.0167 ms.
                                                cycleDurationMSec = (markN_corrected_utc[sn + 1] - markN_corrected_utc[sn]).TotalMilliseconds;
                                                cyclesInDuration = Math.Floor(cycleDurationMSec / cycleMsec + 0.5);
                                                if (isScanDirectionChanged)
                                                {
                                                    pointIncrementMSec = cycleDurationMSec / cyclesInDuration / 2000.0;
                                                }
                                                else if (rsc.scanDirection == 45069)
                                                {
                                                    pointIncrementMSec = cycleDurationMSec / cyclesInDuration / 1999.25;
                                                }
                                                else
                                                {
                                                    pointIncrementMSec = cycleDurationMSec / cyclesInDuration / 2000.25;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Searches back for the nearest earlier slot that has
                                            // both a scan entry and a mark.
                                            for (int sb = sn; sb >= 0; sb--)
                                            {
                                                if (segm_scanTPs[sb] != null && markN_corrected_utc[sb] != invalidData)
                                                {
                                                    segmentBaseUtc = markN_corrected_utc[sb];
                                                    // Example: a scanner time 100 ms past that slot's
                                                    // entry, with a savedms of 1.0001, adds about 99.99
                                                    // ms.
                                                    segmentOffsetMSec = (rsc.timeStamp - segm_scanTPs[sb].timestamp) / savedms;
                                                    break;
                                                }
                                            }
                                        }
                                        // Only the first slot carrying this scan number is used.
                                        break;
                                    }
                                }

                                int pointid = 0;
                                for (int pointsInLoop = 0; pointsInLoop < rsc.NumOfPoints; pointsInLoop++)
                                {
                                    for (int echocounts = 0; echocounts < rsc.numOfEchoPerPoint; echocounts++)
                                    {
                                        // An infinite step, from zero cycles in the mark interval,
                                        // leaves the point's utc at its default value instead of
                                        // adding an infinite offset. Empty entries get no time.
                                        if (!double.IsInfinity(pointIncrementMSec) && rsc.data[pointid] != null)
                                        {
                                            // Example: with base B, offset 0, a step of 0.0167 ms
                                            // and a savedms of 1, point 1000 lands at B + 16.7 ms.
                                            // Every echo of a beam gets the same time.
                                            rsc.data[pointid].utc = segmentBaseUtc.AddMilliseconds(segmentOffsetMSec).AddMilliseconds((pointsInLoop * pointIncrementMSec + incrments) / savedms);
                                        }
                                        pointid++;
                                    }
                                }

                                for (int numOfPoints = 0; numOfPoints < rsc.data.Length; numOfPoints++)
                                {
                                    int refEchoSelector = 0;
                                    dataSCANNER.scan1data dat = rsc.data[numOfPoints];
                                    // The first null entry ends this cycle, as in the absolute-UTC
                                    // path.
                                    if (dat == null) break;
                                    if (processStopFlag == true)
                                    {
                                        break;
                                    }

                                    {
                                        pointcount++;
                                        System.DateTime pintTime = dat.utc;
                                        if (ScannerToImuDelay > 0)
                                        {
                                            pintTime = pintTime.AddMilliseconds(-1 * (ScannerToImuDelay / 1000.0));
                                        }
                                        dataIMU.imu1data interpolatedImu = new dataIMU.imu1data();
                                        if (imu.isPP || imu.isPPB)
                                        {
                                            int interpolatedTimetableIndex = -1;

                                            //----------------------------------------------
                                            //PPと時間指定補間
                                            dpp.getTargetIndex((pintTime - cycleUTC).TotalSeconds);
                                            interpolatedTimetableIndex = dpp.getTargetIndex((pintTime - cycleUTC).TotalSeconds);
                                            // Points outside the PP table are skipped without
                                            // being counted.
                                            if (interpolatedTimetableIndex < 0) { continue; }
                                            double timeFactor = ((pintTime - cycleUTC).TotalSeconds - dpp.UnixT[interpolatedTimetableIndex])
                                                / (dpp.UnixT[interpolatedTimetableIndex + 1] - dpp.UnixT[interpolatedTimetableIndex]);
                                            interpolatedImu.valid = true;
                                            interpolatedImu.sn = 0;
                                            interpolatedImu.utc = pintTime;
                                            interpolatedImu.lat = dpp.Latitude[interpolatedTimetableIndex]
                                                + (dpp.Latitude[interpolatedTimetableIndex + 1] - dpp.Latitude[interpolatedTimetableIndex]) * timeFactor;
                                            interpolatedImu.lon = dpp.Longitude[interpolatedTimetableIndex]
                                                + (dpp.Longitude[interpolatedTimetableIndex + 1] - dpp.Longitude[interpolatedTimetableIndex]) * timeFactor;
                                            interpolatedImu.altElla = dpp.H_Ell[interpolatedTimetableIndex]
                                                + (dpp.H_Ell[interpolatedTimetableIndex + 1] - dpp.H_Ell[interpolatedTimetableIndex]) * timeFactor;
                                            interpolatedImu.heading = dataIMU.calc_degree2(dpp.Heading[interpolatedTimetableIndex + 1], dpp.Heading[interpolatedTimetableIndex], timeFactor);
                                            interpolatedImu.roll = dpp.Roll[interpolatedTimetableIndex]
                                                + (dpp.Roll[interpolatedTimetableIndex + 1] - dpp.Roll[interpolatedTimetableIndex]) * timeFactor;
                                            interpolatedImu.pitch = dpp.Pitch[interpolatedTimetableIndex]
                                                + (dpp.Pitch[interpolatedTimetableIndex + 1] - dpp.Pitch[interpolatedTimetableIndex]) * timeFactor;
                                            interpolatedImu.sd = dpp.StdDev[interpolatedTimetableIndex];
                                            interpolatedImu.sd_x = 0d;
                                            interpolatedImu.sd_y = 0d;
                                            interpolatedImu.sd_z = 0d;
                                            interpolatedImu.sd_r = 0d;
                                            interpolatedImu.sd_p = 0d;
                                            interpolatedImu.sd_h = 0d;
                                            interpolatedImu.gpsquality = (float)dpp.Q[interpolatedTimetableIndex];
                                            interpolatedImu.insstatus = -1;
                                            interpolatedImu.numSat = (int)dpp.NS[interpolatedTimetableIndex];
                                            interpolatedImu.sd_horize = 0d;
                                            interpolatedImu.pdop = (float)dpp.PDOP[interpolatedTimetableIndex];
                                            interpolatedImu.isEOF = false;
                                            interpolatedImu.x = dpp.X[interpolatedTimetableIndex] + (dpp.X[interpolatedTimetableIndex + 1] - dpp.X[interpolatedTimetableIndex]) * timeFactor;
                                            interpolatedImu.y = dpp.Y[interpolatedTimetableIndex] + (dpp.Y[interpolatedTimetableIndex + 1] - dpp.Y[interpolatedTimetableIndex]) * timeFactor;
                                            interpolatedImu.z = dpp.Z[interpolatedTimetableIndex] + (dpp.Z[interpolatedTimetableIndex + 1] - dpp.Z[interpolatedTimetableIndex]) * timeFactor;
                                        }
                                        else
                                        {
                                            interpolatedImu = imu.guessByTime(pintTime);
                                            System.DateTime basticUtc = rsc.baseUtc.AddSeconds(-1 * imu.imubin.GPStimeUTCOffset);
                                            double intTime = (pintTime - basticUtc).TotalMilliseconds;

                                        }
                                        //------------------------
                                        if ((double)(dat.lengthInMm) * 10 == 2.147483647E+09)
                                        {
                                            toonoizy++;
                                        }
                                        else if ((double)(dat.lengthInMm) * 10 == 2.147483648E+09)
                                        {
                                            toolowpoints++;
                                        }
                                        else if (filterIntensityEnabled == true
                                            && rsc.formatId != 16
                                            && (dat.intensity < filterIntensityValue || filterIntensityMaxValue <= dat.intensity))
                                        {
                                            //filtering Intensity
                                        }
                                        else
                                        {
                                            if (rsc.formatId == 8)
                                            {
                                                // For format 8, any point within two slots of a
                                                // noisy or too-low slot is dropped. This trims
                                                // returns next to dropouts.
                                                if (numOfPoints > 0)
                                                {
                                                    // The neighbour checks stay inside this cycle's
                                                    // slots. At the edges, only the available side is
                                                    // checked.
                                                    if (rsc.data[numOfPoints - 1].tooLow == true
                                                        || rsc.data[numOfPoints - 1].tooNoisy == true)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                if (numOfPoints > 1)
                                                {
                                                    if (rsc.data[numOfPoints - 2].tooLow == true
                                                        || rsc.data[numOfPoints - 2].tooNoisy == true)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                if (numOfPoints < rsc.data.Length - 1)
                                                {
                                                    if (rsc.data[numOfPoints + 1].tooLow == true
                                                        || rsc.data[numOfPoints + 1].tooNoisy == true)
                                                    {
                                                        continue;
                                                    }
                                                }
                                                if (numOfPoints < rsc.data.Length - 2)
                                                {
                                                    if (rsc.data[numOfPoints + 2].tooLow == true
                                                        || rsc.data[numOfPoints + 2].tooNoisy == true)
                                                    {
                                                        continue;
                                                    }
                                                }

                                            }
                                            // Counts points that passed every filter and go on to
                                            // export.
                                            validpoints++;
                                            double _x = dat.scan_x;
                                            double _y = dat.scan_y;
                                            double _z = dat.scan_z;


                                            int sideFactor_X = 1;
                                            double sideFactor_Y = 1;
                                            double tempAngleBase = 0.0;

                                            if (imu.isVBR180)
                                            {
                                                if (imu.isPP || imu.isPPB)
                                                {
                                                    sideFactor_X = -1;
                                                }
                                                else
                                                {
                                                    if (!imu.isOEM7)
                                                    {
                                                        sideFactor_Y = -1;
                                                    }
                                                    else
                                                    {
                                                        sideFactor_X = -1;
                                                    }
                                                }
                                            }
                                            else
                                            {

                                                sideFactor_Y = -1;
                                            }

                                            quaternionCalc.xyz qout3 = new quaternionCalc.xyz(); //IMU2 calc__


                                            qout3 = imu.imuCalFast4(
                                                dat.angleRad,
                                                dat.lengthInMm,
                                                sideFactor_X,
                                                sideFactor_Y * (interpolatedImu.roll + ImuToScannerMountOffset_R) * RAD,
                                                (interpolatedImu.pitch + ImuToScannerMountOffset_P) * RAD,
                                                (-1) * (interpolatedImu.heading + ImuToScannerMountOffset_H + tempAngleBase) * RAD,
                                                ScannerAngleOffset * RAD,
                                                ScannerRadiusOffset * RAD
                                                );
                                            if (!imu.isPP && !imu.isPPB)
                                            {
                                                double[] tempSingle = new double[3];
                                                double[] xy = new double[]
                                                {
                                                    interpolatedImu.lon,
                                                    interpolatedImu.lat
                                                };
                                                ProjectionInfo pinJGD = ProjectionInfo.FromEpsgCode((int)dpp.epsg);
                                                DotSpatial.Projections.Reproject.ReprojectPoints(xy, alt0, wgs84Proj, pinJGD, 0, 1);
                                                tempSingle[0] = xy[0] * 1000;
                                                tempSingle[1] = xy[1] * 1000;
                                                tempSingle[2] = (interpolatedImu.altElla - geoidheight) * 1000;
                                                interpolatedImu.x = tempSingle[0];
                                                interpolatedImu.y = tempSingle[1];
                                                interpolatedImu.z = tempSingle[2];
                                            }
                                            qout3.x = qout3.x + interpolatedImu.x;
                                            qout3.y = qout3.y + interpolatedImu.y;
                                            qout3.z = qout3.z + interpolatedImu.z;
                                            double diffOffset = qout3.z;
                                            //-------------------------------------------
                                            pointsProcessed++;
                                            doeventcount++;
                                            int toAddResult = 0;

                                            do
                                            {
                                                int tmpEcho = dat.echo;
                                                if (outFileCreated[0] == false) //positioning, once.
                                                {
                                                    toAddResult = em.addPoint(
                                                        pintTime,
                                                        qout3.x, qout3.y, qout3.z,
                                                        interpolatedImu.lat, interpolatedImu.lon, (imu.isPP || imu.isPPB) ? interpolatedImu.altElla : interpolatedImu.altElla * 1000, // ALT will be ELL only
                                                        0.0f,
                                                        ScannerAngleOffset * RAD, ScannerRadiusOffset * RAD,
                                                        interpolatedImu.gpsquality,
                                                        0.0f,
                                                        dat.angleRad,
                                                        255,
                                                        rsc.scanNumber,
                                                        dat.echo,
                                                        dat.layer,
                                                        dat.echoesOnBeam,
                                                        0.0f, 0.0f, 0.0f,
                                                        interpolatedImu.x, interpolatedImu.y, interpolatedImu.z,
                                                        heightOffset,
                                                        orthoclor);
                                                    outFileCreated[0] = true;
                                                }
                                                else
                                                {
                                                    toAddResult = em.addPoint(
                                                       pintTime,
                                                       qout3.x, qout3.y, qout3.z,
                                                       interpolatedImu.lat, interpolatedImu.lon, (imu.isPP || imu.isPPB) ? interpolatedImu.altElla : interpolatedImu.altElla * 1000, // ALT will be ELL only
                                                       interpolatedImu.heading, interpolatedImu.pitch, interpolatedImu.roll,
                                                       interpolatedImu.gpsquality,
                                                       dat.lengthInMm,
                                                       dat.angleRad,
                                                       dat.intensity,
                                                       rsc.scanNumber,
                                                       dat.echo,
                                                       dat.layer,
                                                       dat.echoesOnBeam,
                                                       ImuToScannerMountOffset_R,
                                                       ImuToScannerMountOffset_P,
                                                       ImuToScannerMountOffset_H,
                                                       interpolatedImu.x, interpolatedImu.y, interpolatedImu.z,
                                                       heightOffset,
                                                       orthoclor);
                                                }
                                                if (toAddResult < 0)
                                                {
                                                    System.Threading.Thread.Sleep(5);
                                                }

                                            } while (toAddResult < 0);


                                            if (doeventcount >= 10000)
                                            {
                                                doeventcount = 0;

                                                // Progress here follows processed cycles against the
                                                // scan entry count, clamped at 100 because
                                                // cycleProcessed also counts skipped records.
                                                double valPercent = 15.0 + 80.0 * ((double)cycleProcessed / (double)scanTPs.Count);
                                                // The progress text keeps the running point count,
                                                // while the percentage follows cycles.
                                                if (valPercent > 100)
                                                {
                                                    valPercent = 100;
                                                }
                                                pb.UpdateStatusBottom("解析中:" + pointsProcessed.ToString(), (int)valPercent);
                                                System.Windows.Forms.Application.DoEvents();
                                            }
                                        }
                                    }
                                }

                                // After an abort no record is fetched, the inner loop exits, and
                                // the next read is skipped.
                                if (processAbortedFlg == false)
                                {
                                    rc = ls.GetRec();
                                }
                            }
                        }
                    } while (!processStopFlag);

                    // Reports 95% after the loop; the export queue drains below.
                    pb.UpdateStatusBottom("終了処理中", 95);
                    System.Windows.Forms.Application.UseWaitCursor = true;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            //---Time-Divide-End

            em.setStop();

            // Starts above 0 so the loop polls at least once.
            int closeResult = 99999;
            // closeAll returns the number of points still queued. The loop polls every 100 ms
            // until the count reaches 0, showing the count rounded up to the next thousand.
            // Example: 1234 shows 2000.
            while (closeResult > 0)
            {
                // setStop was called just before, so repeated closeAll calls report the shrinking
                // queue until it is empty.
                closeResult = em.closeAll();
                String queLength = (Math.Ceiling((double)closeResult / (double)1000) * 1000.0).ToString();
                pb.UpdateStatusBottom("ファイル書込み\u3000残り:" + queLength, 98);
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }

            // The final count covers only points queued in this file.
            pb.UpdateStatusBottom("解析完了:" + pointsProcessed.ToString(), 100);

            //Save to log class
            pl.write("--NOTICE-- Process Ended at " + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
            //
            pl.write("");
            pl.write("");
            System.Windows.Forms.Application.UseWaitCursor = false;
            System.Windows.Forms.Application.DoEvents();

            sw.Stop();

            return previousGpsSyncPoint;
        }

        /// <summary>
        /// Finds a control anywhere under the parent form, searching recursively, and returns the
        /// first match. It returns null when none is found.
        /// </summary>
        public System.Windows.Forms.Control GetControlByName(string control_name)
        {
            //変数を宣言する
            System.Windows.Forms.Control[] ctr = parent.Controls.Find(control_name, true);
            // Controls.Find with true searches every nested child control. When several controls
            // match, only the first is returned.
            if (ctr.Length == 0)
            {
                return null;
            }
            // Callers cast the result directly, so the control type must match the cast.
            return ctr[0];
        }
    }
}
