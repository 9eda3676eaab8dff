/*
 * Holds the processing form's settings in one serialisable object and stores it as a binary file
 * per recording. The constructors build the filter list and scale colour, then setDefault sets
 * starting values. saveSetting writes the whole object, filters, polygons and colours included, to
 * a Setting folder beside the file in insFileFullPath. loadSetting reads it back through
 * SettingFileBinder, which accepts only the types declared here, primitives, strings, DateTime,
 * and lists or arrays of those. Both file methods try, without waiting, to take the form's shared
 * settingFileLock around the stream, and after a successful load the filter list holds at least
 * TIMEDIVNUM entries.
 */
using BrariRex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace OpenTKLib
{
    /// <summary>
    /// One filter entry holds an on flag, a time window, a display colour and a polygon of points.
    /// Entries are serialised inside the settings object, so every field type here must stay
    /// accepted by SettingFileBinder.
    /// </summary>
    [Serializable]
    public class outputFilter
    {
        public Boolean enabled;
        public DateTime outputFromTime;
        public DateTime outputToTime;
        public color outputColor;
        public List<point> polygon;
        /// <summary>
        /// Creates an empty polygon and a colour with all components 0, so loadSetting and
        /// setDefault can write into them without null checks.
        /// </summary>
        public outputFilter()
        {
            polygon = new List<point>();
            outputColor = new color();
        }
    }

    /// <summary>
    /// A polygon vertex; the constructor sets only x and y.
    /// </summary>
    [Serializable]
    public class point{
        public double x;
        public double y;
        public double z;

        /// <summary>
        /// z is not assigned here and stays 0 unless it is set elsewhere.
        /// </summary>
        public point(double _x, double _y)
        {
            this.x = _x;
            this.y = _y;
        }
    }

    /// <summary>
    /// RGB colour stored as plain ints with no range check; the values used in setDefault lie
    /// between 0 and 255.
    /// </summary>
    [Serializable()]
    public class color{
        public int r;
        public int g;
        public int b;
        public color() { }

        public color(int _r, int _g, int _b)
        {
            this.r = _r;
            this.g = _g;
            this.b = _b;
        }
    }

    ///<summary>
    ///設定ファイルの読込で許可する型だけを解決する
    ///</summary>
    internal sealed class SettingFileBinder : SerializationBinder
    {
        /// <summary>
        /// Only the types listed in IsAllowed can be built while a settings file is read; any other
        /// type name stops deserialisation with an exception.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Passing false makes GetType return null for an unresolvable name instead of
            // throwing, and IsAllowed rejects null, so unknown names also end in the
            // SerializationException below.
            Type t = Type.GetType(typeName + ", " + assemblyName, false);
            if (IsAllowed(t))
            {
                return t;
            }
            throw new SerializationException("Type not allowed: " + typeName);
        }

        /// <summary>
        /// Checks an already resolved type; anything it does not match returns false, which makes
        /// BindToType throw.
        /// </summary>
        private static bool IsAllowed(Type t)
        {
            if (t == null)
            {
                return false;
            }
            if (t.IsArray)
            {
                // Arrays and List<T> are allowed only when their element type is itself allowed,
                // checked recursively.
                return IsAllowed(t.GetElementType());
            }
            // Only List<T> is unwrapped here; any other generic type falls through to the list
            // below and is refused.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                return IsAllowed(t.GetGenericArguments()[0]);
            }
            // Any field type added to the settings classes must also be listed here, or older and
            // newer files alike will fail to load.
            return t.IsPrimitive
                || t == typeof(string)
                || t == typeof(DateTime)
                || t == typeof(IlsLiderProcessingMainFormSetting)
                || t == typeof(outputFilter)
                || t == typeof(point)
                || t == typeof(color);
        }
    }

    ///<summary>
    ///データ文書の設定情報
    ///</summary>
    [Serializable]
    public class IlsLiderProcessingMainFormSetting
    {
        //システム全体
        public string insFileFullPath;
        public string insPPFileFullPath;
        /// <summary>
        /// loadSetting restores only those saved paths whose files still exist.
        /// </summary>
        public List<string> scanFilePathes;
        public string outputFolder;

        //出力データ基本情報
        public DateTime logStartTime;
        public DateTime logEndTime;
        public double surveyDataCenterLat;
        public double surveyDataCenterLon;
        public double surveyDataCenterAlt;
        public string outputDatum;
        public Boolean outputElevation;
        public double geoidHeightAtSurverCenter;
        public double geoidHeightUseForProcess;
        public DateTime dateTimeEntireRecordFrom;
        public DateTime dateTimeEntireRecordTo;
        /// <summary>
        /// Normally holds TIMEDIVNUM entries. loadSetting pads a shorter saved list up to that
        /// count but keeps the extra entries of a longer one.
        /// </summary>
        public List<outputFilter> filters;
        public Boolean filterPolygonEnabled;
        public Boolean filterFovEnabled;
        public Boolean filterMinLenEnabled;
        public Boolean filterMaxLenEnabled;
        public Boolean filterIntensityEnabled;
        public double filterFovValue;
        public double filterMinLenValue;
        public double filterMaxLenValue;
        public double filterIntensityValue;
        public Boolean outputDataForAdjust;
        public Boolean exportInXyz;
        public Boolean exportInLas;
        public Boolean exportInLatLon;
        public Boolean exportInKML;
        public Boolean exportInTdotBin;
        public Boolean exportDetailBinaryRow;
        public string exportColorMode;

        //処理データ情報
        public double cfgValueH;
        public double cfgValueP;
        public double cfgValueR;
        public string adjustmentFileFullPath;
        public double adjustmentValueH;
        public double adjustmentValueP;
        public double adjustmentValueR;

        //点群データビュー表示情報
        public string referenceDataFullPath;         //指標表示対象ファイルフルパス
        public Boolean displayAdjustData;          //調整データの描画フラグ
        public Boolean displayReferenceData;          //指標描画フラグ
        public Boolean topViewMode;          //トップビューフラグ
        public Boolean limitWidthFilterEnabled;          //距離フィルタ
        public double limitWidthFilterWidth;          //距離フィルタ
        public double limitWidthFilterPosition;          //距離フィルタ
        public Boolean scaleDisplayEnabled;          //スケールキー表示
        public color scaleColor;          //スケールキー表示
        public int viewThinourRate;          //描画間引き率 n：点群描画数 * n
        public int pointSize;          //表示点の太さ
        public double heightOfset;          //表示点高さのオフセット
        public double manualIntensityFrom;          //強度表示最小値
        public double manualIntensityTo;          //強度表示最大値
        public double manualHeightGradationFrom;          //高さ階調表示最小値
        public double manualHeightGradationTo;          //高さ階調表示最大値
        public double spare_0;
        public double spare_1;
        public double spare_2;
        public double spare_3;
        public double spare_4;
        public bool filterGnssQualityEnabled;
        public int filterGnssQuality;

        /// <summary>
        /// フィルター件数を指定して初期化
        /// </summary>
        /// <param name="filterQty">Upper limit of filter @num</param>
        public IlsLiderProcessingMainFormSetting(int filterQty)
        {
            // With a filterQty of 0 or less the list stays empty; setDefault then skips filters[0]
            // through its Count check.
            this.filters = new List<outputFilter>();
            for (int i = 0; i < filterQty; i++)
            {
                this.filters.Add(new outputFilter());
            }
            this.scaleColor = new color();
            // setDefault must run after filters and scaleColor are created, because it writes into
            // both.
            setDefault();
        }

        public IlsLiderProcessingMainFormSetting()
        {
            // Works like the other constructor, with the filter count taken from the form's
            // TIMEDIVNUM.
            int filterQty = IlsLiderProcessingMainForm.TIMEDIVNUM;
            this.filters = new List<outputFilter>();
            for (int i = 0; i < filterQty; i++)
            {
                this.filters.Add(new outputFilter());
            }
            this.scaleColor = new color();
            setDefault();
        }
        /// <summary>
        /// Returns false when the recording or its Setting\&lt;name&gt;.prs file is missing, or
        /// when the file cannot be read as a settings object; fields are left unchanged in those
        /// cases.
        /// </summary>
        public Boolean loadSetting(IlsLiderProcessingMainForm parent)
        {
            string settingFileName = "";
            //処理対象ファイル判定(ファイルがなければ終了)
            if (!File.Exists(this.insFileFullPath))
            {
                return false;
            }
            // The settings file sits in a Setting folder beside the recording and uses the
            // recording's name with a .prs extension, matching the path in saveSetting.
            settingFileName = Path.GetDirectoryName(this.insFileFullPath) + @"\Setting\" + Path.GetFileNameWithoutExtension(this.insFileFullPath) + ".prs";
            // A missing settings file makes the caller get false, and all current values stay as
            // they are.
            if (!File.Exists(settingFileName))
            {
                return false;
            }

            //注釈）同一ファイルが同時アクセスされないよう排他的に処理を実施する
            //注釈）同一ファイルを同時アクセスすると不正なデータ書き込みが行われるのを防ぐため
            IlsLiderProcessingMainFormSetting s;
            // BinaryFormatter rebuilds the stored object graph without running the constructors
            // above, so the loaded object's contents come from the file.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // The binder limits deserialisation to the settings types.
            f.Binder = new SettingFileBinder();
            // Must start false, because TryEnter sets it to true only when it actually takes the
            // lock, and the finally block depends on that.
            bool lockFlag = false;

            try
            {
                // TryEnter does not wait, so if the lock is held, the file is read without the
                // lock; lockFlag records whether it must be released.
                System.Threading.Monitor.TryEnter(IlsLiderProcessingMainForm.settingFileLock, ref lockFlag);
                // This FileStream overload asks for read and write access, so a file that cannot
                // be opened that way throws and the method returns false.
                using (System.IO.FileStream sr = new System.IO.FileStream(settingFileName, System.IO.FileMode.Open))
                {
                    s = f.Deserialize(sr) as IlsLiderProcessingMainFormSetting;
                }
            }
            catch
            {
                return false;
            }
            finally
            { 
                if(lockFlag) System.Threading.Monitor.Exit(IlsLiderProcessingMainForm.settingFileLock);
            }

            //リードして問題なければメンバ変数に反映

            //注釈）IMU記録ファイル名＋出力ディレクトリは
            //注釈）ファイルが存在するかつボタンで設定された値と一致していれば反映する
            if (parent.textBox_imuDataFile.Text == s.insFileFullPath)
            {
                this.insFileFullPath = s.insFileFullPath;
                if (File.Exists(s.insPPFileFullPath))
                {
                    this.insPPFileFullPath = s.insPPFileFullPath;
                }
                this.scanFilePathes = new List<string>();
                this.scanFilePathes.Clear();
                // For example, three saved scan paths where the second file was deleted leave a
                // two-entry list that keeps the original order.
                for (int i = 0; i < s.scanFilePathes.Count; i++)
                {
                    if (File.Exists(s.scanFilePathes[i]))
                    {
                        this.scanFilePathes.Add(s.scanFilePathes[i]);

                    }
                }
                if (Directory.Exists(s.outputFolder))
                {
                    this.outputFolder = s.outputFolder;
                }
            }

            // From here on, every value is copied whether or not the path check above matched.
            this.logStartTime = s.logStartTime;
            this.logEndTime = s.logEndTime;
            this.surveyDataCenterLat = s.surveyDataCenterLat;
            this.surveyDataCenterLon = s.surveyDataCenterLon;
            this.surveyDataCenterAlt = s.surveyDataCenterAlt;
            this.outputElevation = s.outputElevation;
            this.geoidHeightAtSurverCenter = s.geoidHeightAtSurverCenter;
            this.geoidHeightUseForProcess = s.geoidHeightUseForProcess;
            this.dateTimeEntireRecordFrom = s.dateTimeEntireRecordFrom;
            this.dateTimeEntireRecordTo = s.dateTimeEntireRecordTo;
            this.outputDatum = s.outputDatum;

            this.filters[0].enabled = s.filters[0].enabled;
            // The loaded filters replace the current list, so the saved count wins, and each
            // filter and its colour are copied into new objects.
            this.filters.Clear();
            foreach(outputFilter f_temp in s.filters)
            {
                // Each saved filter gets a new outputFilter, whose constructor supplies the colour
                // object, so only the colour components are copied into it.
                outputFilter f_quicksetting = new outputFilter();
                f_quicksetting.enabled = f_temp.enabled;
                f_quicksetting.outputColor.r = f_temp.outputColor.r;
                f_quicksetting.outputColor.g = f_temp.outputColor.g;
                f_quicksetting.outputColor.b = f_temp.outputColor.b;
                f_quicksetting.outputFromTime = f_temp.outputFromTime;
                f_quicksetting.outputToTime = f_temp.outputToTime;
                f_quicksetting.polygon.Clear();
                foreach (point p in f_temp.polygon)
                {
                    // Polygon points are added by reference, so the loaded and restored filters
                    // share the same point objects.
                    f_quicksetting.polygon.Add(p);
                }
                this.filters.Add(f_quicksetting);
            }
            //filterの数を増やしても読み込める様に増加分のfilterを再作成しておく
            if(this.filters.Count < IlsLiderProcessingMainForm.TIMEDIVNUM)
            {
                // For example, if the file held 4 filters and TIMEDIVNUM is 10, six new filters
                // are appended. They get the all-zero colour from the outputFilter constructor
                // instead of the setDefault palette, and they start disabled.
                int missingCount = IlsLiderProcessingMainForm.TIMEDIVNUM - this.filters.Count;
                for(int i=0; i < missingCount; i++)
                {
                    this.filters.Add(new outputFilter());
                }
            }

            this.filterPolygonEnabled = s.filterPolygonEnabled;
            this.filterFovEnabled = s.filterFovEnabled;
            this.filterMinLenEnabled = s.filterMinLenEnabled;
            this.filterMaxLenEnabled = s.filterMaxLenEnabled;
            this.filterIntensityEnabled = s.filterIntensityEnabled;
            this.filterFovValue = s.filterFovValue;
            this.filterMinLenValue = s.filterMinLenValue;
            this.filterMaxLenValue = s.filterMaxLenValue;
            this.filterIntensityValue = s.filterIntensityValue;
            this.outputDataForAdjust = s.outputDataForAdjust;
            this.exportInXyz = s.exportInXyz;
            this.exportDetailBinaryRow = s.exportDetailBinaryRow;
            this.exportInLas = s.exportInLas;
            this.exportInLatLon = s.exportInLatLon;
            this.exportInKML = s.exportInKML;
            this.exportInTdotBin = s.exportInTdotBin;
            this.exportColorMode = s.exportColorMode;
            this.cfgValueH = s.cfgValueH;
            this.cfgValueP = s.cfgValueP;
            this.cfgValueR = s.cfgValueR;
            this.adjustmentFileFullPath = s.adjustmentFileFullPath;
            this.adjustmentValueH = s.adjustmentValueH;
            this.adjustmentValueP = s.adjustmentValueP;
            this.adjustmentValueR = s.adjustmentValueR;
            this.referenceDataFullPath = s.referenceDataFullPath;
            this.displayAdjustData = s.displayAdjustData;
            this.displayReferenceData = s.displayReferenceData;
            this.topViewMode = s.topViewMode;
            this.limitWidthFilterEnabled = s.limitWidthFilterEnabled;
            this.limitWidthFilterWidth = s.limitWidthFilterWidth;
            this.limitWidthFilterPosition = s.limitWidthFilterPosition;
            this.scaleDisplayEnabled = s.scaleDisplayEnabled;
            // The components are copied into the existing scaleColor object, so this object keeps
            // its own instance instead of taking the loaded one.
            this.scaleColor.r = s.scaleColor.r;
            this.scaleColor.g = s.scaleColor.g;
            this.scaleColor.b = s.scaleColor.b;
            this.viewThinourRate = s.viewThinourRate;
            this.pointSize = s.pointSize;
            this.heightOfset = s.heightOfset;
            this.manualHeightGradationFrom = s.manualHeightGradationFrom;
            this.manualHeightGradationTo = s.manualHeightGradationTo;
            this.manualIntensityFrom = s.manualIntensityFrom;
            this.manualIntensityTo = s.manualIntensityTo;
            this.filterGnssQualityEnabled = s.filterGnssQualityEnabled;
            this.filterGnssQuality = s.filterGnssQuality;
            s = null;

            // True means the file was read and applied, even when the path check above left the
            // paths unchanged.
            return true;
        }

        /// <summary>
        /// Writes the whole object. It returns false only when the recording file is missing;
        /// errors from creating the directory, opening the file or serialising propagate to the
        /// caller.
        /// </summary>
        public Boolean saveSetting()
        {
            string settingFileName = "";
            //処理対象ファイル判定(ファイルがなければ終了)
            if (!File.Exists(this.insFileFullPath))
            {
                return false;
            }
            //注釈）設定値ファイル格納ディレクトリが存在しなければ生成する
            if (!Directory.Exists(Path.GetDirectoryName(this.insFileFullPath) + @"\Setting"))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(this.insFileFullPath) + @"\Setting");
            }
            settingFileName = Path.GetDirectoryName(this.insFileFullPath) + @"\Setting\" + Path.GetFileNameWithoutExtension(this.insFileFullPath) + ".prs";

            //注釈）同一ファイルが同時アクセスされないよう排他的に処理を実施する
            //注釈）同一ファイルを同時アクセスすると不正なデータ書き込みが行われるのを防ぐため
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bool lockFlag = false;
            try
            {
                // As in loadSetting, this does not wait. If another thread holds the lock, the
                // file is written anyway, and lockFlag stays false so the finally block skips
                // Exit.
                System.Threading.Monitor.TryEnter(IlsLiderProcessingMainForm.settingFileLock, ref lockFlag);
                // FileMode.Create truncates any earlier file; if serialisation throws, the
                // exception propagates and the file may be left partly written.
                using (System.IO.FileStream wr = new System.IO.FileStream(settingFileName, System.IO.FileMode.Create))
                {
                    f.Serialize(wr, this);
                }
            }
            finally
            { 
                if(lockFlag) System.Threading.Monitor.Exit(IlsLiderProcessingMainForm.settingFileLock);
            }
            
            return true;
        }
        /// <summary>
        /// Resets fields to their starting values. Each filter's time window and polygon, the
        /// manual intensity and height-gradation ranges, and the spare values are not touched here,
        /// so they keep whatever they held before.
        /// </summary>
        private void setDefault()
        {
            // One fixed starting value shared by the log and whole-record time fields.
            DateTime dtReadInit = new DateTime(1970, 1, 1, 0, 0, 0);            

            this.insFileFullPath = "";
            this.insPPFileFullPath = "";
            this.scanFilePathes = new List<string>();
            this.outputFolder = "";
            this.logStartTime = dtReadInit;            
            this.logEndTime = dtReadInit;            
            this.surveyDataCenterLat = 0;
            this.surveyDataCenterLon = 0;
            this.surveyDataCenterAlt = 0;
            this.outputDatum = "";
            this.outputElevation = false;
            this.geoidHeightAtSurverCenter = 0;
            this.geoidHeightUseForProcess = 0;
            this.dateTimeEntireRecordFrom = dtReadInit;
            this.dateTimeEntireRecordTo = dtReadInit;
            if (this.filters.Count > 0) this.filters[0].enabled = false;
            this.filterPolygonEnabled = false;

            // Filter colours cycle through these six, so filter 6 shares colour 0.
            color[] colorList = new color[6];
            colorList[0] = new color(255, 0, 0);
            colorList[1] = new color(255, 192, 128);
            colorList[2] = new color(255, 255, 0);
            colorList[3] = new color(0, 192, 0);
            colorList[4] = new color(0, 191, 255);
            colorList[5] = new color(0, 0, 128);

            // Only the first TIMEDIVNUM filters get palette colours. With filters.Count of 12 and
            // TIMEDIVNUM of 10, filters 10 and 11 keep the colour set by their own constructor.
            // Within that range, filter 7 takes colorList[7 % 6], the second entry.
            for (int i = 0; i < Math.Min(filters.Count, IlsLiderProcessingMainForm.TIMEDIVNUM); i++)
            {
                // Each filter receives the palette object itself rather than a copy, so filters i
                // and i+6 refer to the same color instance.
                filters[i].outputColor = colorList[i % 6];
                filters[i].enabled = false;
            }
            this.filterFovEnabled = false;
            this.filterMinLenEnabled = false;
            this.filterMaxLenEnabled = false;
            this.filterIntensityEnabled = false;
            // These thresholds take effect only once the matching enable flag is set, and all four
            // of those flags start false here.
            this.filterFovValue = 85;
            this.filterMinLenValue = 0.5;
            this.filterMaxLenValue = 320;
            this.filterIntensityValue = 0;
            this.outputDataForAdjust = false;
            this.exportInXyz = false;
            this.exportDetailBinaryRow = false;
            this.exportInLas = false;
            this.exportInLatLon = false;
            this.exportInKML = false;
            this.exportInTdotBin = false;
            // The colour mode is stored as a text value, and this string is its starting value.
            this.exportColorMode = "単色";

            this.cfgValueH = 0;
            this.cfgValueP = 0;
            this.cfgValueR = 0;
            this.adjustmentFileFullPath = "";
            this.adjustmentValueH = 0;
            this.adjustmentValueP = 0;
            this.adjustmentValueR = 0;

            this.referenceDataFullPath = "";
            this.displayAdjustData = false;
            this.displayReferenceData = false;
            this.topViewMode = false;
            this.limitWidthFilterEnabled = false;
            this.limitWidthFilterWidth = 2000;
            this.limitWidthFilterPosition = 0;
            this.scaleDisplayEnabled = false;
            // The scale key colour starts with the same components as colorList[0], but it is a
            // separate object that keeps its own instance.
            this.scaleColor.r = 255;
            this.scaleColor.g = 0;
            this.scaleColor.b = 0;
            this.viewThinourRate = 5;
            this.pointSize = 1;
            this.heightOfset = 0;
            this.filterGnssQuality = 0;
            this.filterGnssQualityEnabled = false;
        }
    }
}
