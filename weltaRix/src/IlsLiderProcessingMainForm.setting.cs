/*
 * Holds every processing and display option of the main form in one serializable object and stores
 * it beside the INS data file. The constructor builds the time-division filter list and calls
 * setDefault, so a new object is always fully populated. loadSetting reads a .prs file with
 * BinaryFormatter, limited to the types SettingBinder lists, and copies its fields into this
 * instance; saveSetting writes the whole object back. The static settingFileLock is shared by
 * both. color, point and outputFilter are the value holders stored inside the settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace weltaRix
{
    // 設定クラスはシリアライズするので、setter, getterは不要
    // フィールド宣言すべてでシリアライズされるはず
    [Serializable]
    public class IlsLiderProcessingMainFormSetting
    {
        /// <summary>
        /// Static, so it spans all instances; loadSetting and saveSetting both take it around their
        /// file access.
        /// </summary>
        public static Object settingFileLock = new Object();

        /// <summary>
        /// Besides being saved, this path decides where the settings file lives; load and save both
        /// return false when it does not name an existing file.
        /// </summary>
        public string insFileFullPath;
        public string insPPFileFullPath;
        public List<string> scanFilePathes;
        public string outputFolder;

        public DateTime logStartTime;
        public DateTime logEndTime;

        public double surveyDataCenterLat;
        public double surveyDataCenterLon;
        public double surveyDataCenterAlt;

        public string outputDatum;
        public bool outputElevation;
        public double geoidHeightAtSurverCenter;
        public double geoidHeightUseForProcess;

        public DateTime dateTimeEntireRecordFrom;
        public DateTime dateTimeEntireRecordTo;

        /// <summary>
        /// Must hold at least TIMEDIVNUM filters, because setDefault indexes up to TIMEDIVNUM - 1;
        /// loadSetting pads the list to that length.
        /// </summary>
        public List<outputFilter> filters;

        public bool filterPolygonEnabled;
        public bool filterFovEnabled;
        public bool filterMinLenEnabled;
        public bool filterMaxLenEnabled;
        public bool filterIntensityEnabled;

        public double filterFovValue;
        public double filterMinLenValue;
        public double filterMaxLenValue;
        public double filterIntensityValue;
        public double filterIntensityMaxValue;

        public bool outputDataForAdjust;
        public bool exportInXyz;
        public bool exportInLas;
        public bool exportInLatLon;
        public bool exportInKML;
        public bool exportInTdotBin;
        public bool exportDetailBinaryRow;
        public string exportColorMode;

        public double cfgValueH;
        public double cfgValueP;
        public double cfgValueR;

        public string adjustmentFileFullPath;
        public double adjustmentValueH;
        public double adjustmentValueP;
        public double adjustmentValueR;
        public double adjustmentValueTVA;
        public double adjustmentValueSRO;

        public string referenceDataFullPath;
        public bool displayAdjustData;
        public bool displayReferenceData;
        public bool topViewMode;

        public bool limitWidthFilterEnabled;
        public double limitWidthFilterWidth;
        public double limitWidthFilterPosition;

        public bool scaleDisplayEnabled;
        public color scaleColor;

        public int viewThinourRate;

        public int pointSize;

        public double heightOfset;

        public double manualIntensityFrom;
        public double manualIntensityTo;
        public double manualHeightGradationFrom;
        public double manualHeightGradationTo;

        public double epsg;

        /// <summary>
        /// The spare fields are saved with the object, but loadSetting does not copy them back.
        /// </summary>
        public double spare_0;
        public double spare_1;
        public double spare_2;
        public double spare_3;

        public bool filterGnssQualityEnabled;
        public int filterGnssQuality;

        /// <summary>
        /// Set from the constructor's filterQty and never taken from the file, so the running
        /// instance's count always wins over the saved one.
        /// </summary>
        public int TIMEDIVNUM;

        public string textOutputFormat;
        public string dbrOutputFormat;


        /// <summary>
        /// filterQty sets both TIMEDIVNUM and the number of filters. They must exist before
        /// setDefault, which writes a colour and times into each; a filterQty of 0 gives an empty
        /// list and setDefault's loop does nothing.
        /// </summary>
        public IlsLiderProcessingMainFormSetting( int filterQty )
        {
            TIMEDIVNUM = filterQty;

            filters = new List<outputFilter>();
            for (int i = 0; i < filterQty; i++)
            {
                filters.Add(new outputFilter());
            }
            scaleColor = new color();

            setDefault();
        }

        /// <summary>
        /// textBox_imuDataFile is the INS path the form currently shows; saved paths are restored
        /// only when it equals the saved one. The method returns false without changing any field
        /// if the INS file or settings file is missing or deserialization throws, because fields
        /// are assigned only after a successful read.
        /// </summary>
        public bool loadSetting(Form parent, string textBox_imuDataFile)
        {
            string sfname = "";
            if (! File.Exists(insFileFullPath) ) return false;

            // For example, C:\data\run1.ins gives C:\data\Setting\run1.prs, the same name
            // saveSetting writes.
            sfname = Path.GetDirectoryName(insFileFullPath) + "\\Setting\\" +
                Path.GetFileNameWithoutExtension(insFileFullPath) + ".prs";

            if (! File.Exists(sfname) ) return false;

            IlsLiderProcessingMainFormSetting loadSetting;
            var binary = new BinaryFormatter();
            // SettingBinder makes Deserialize throw on any type outside its list; that exception
            // is caught below and becomes false.
            binary.Binder = new SettingBinder();
            bool lockFlg = false;
            try
            {
                Monitor.TryEnter(settingFileLock, ref lockFlg);
                using (var fs = new FileStream(sfname, FileMode.Open))
                {
                    loadSetting = binary.Deserialize(fs) as IlsLiderProcessingMainFormSetting;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                if (lockFlg)
                {
                    Monitor.Exit(settingFileLock);
                }
            }

            // File and folder paths are taken over only when the saved INS path matches, and each
            // only if it still exists on disk; otherwise the current values stay. Missing scan
            // files are dropped one by one, so a saved list of three with one deleted comes back
            // as two.
            if (textBox_imuDataFile == loadSetting.insFileFullPath)
            {
                insFileFullPath = loadSetting.insFileFullPath;

                if (File.Exists(loadSetting.insPPFileFullPath))
                    insPPFileFullPath = loadSetting.insPPFileFullPath;

                scanFilePathes = new List<string>();
                for ( int i=0; i<loadSetting.scanFilePathes.Count; i++)
                {
                    if ( File.Exists(loadSetting.scanFilePathes[i]) )
                    {
                        scanFilePathes.Add( loadSetting.scanFilePathes[i] );
                    }
                }

                if (Directory.Exists(loadSetting.outputFolder))
                    outputFolder = loadSetting.outputFolder;

            }

            // Everything from here on is copied whether or not the INS paths matched.
            logStartTime = loadSetting.logStartTime;
            logEndTime = loadSetting.logEndTime;

            surveyDataCenterLat = loadSetting.surveyDataCenterLat;
            surveyDataCenterLon = loadSetting.surveyDataCenterLon;
            surveyDataCenterAlt = loadSetting.surveyDataCenterAlt;
            outputElevation = loadSetting.outputElevation;
            geoidHeightAtSurverCenter = loadSetting.geoidHeightAtSurverCenter;
            geoidHeightUseForProcess = loadSetting.geoidHeightUseForProcess;

            dateTimeEntireRecordFrom = loadSetting.dateTimeEntireRecordFrom;
            dateTimeEntireRecordTo = loadSetting.dateTimeEntireRecordTo;

            outputDatum = loadSetting.outputDatum;
            epsg = loadSetting.epsg;

            filters[0].enabled = loadSetting.filters[0].enabled;
            filters.Clear();
            // Each filter is rebuilt as a new outputFilter, with its colour components copied one
            // by one; the polygon receives the deserialized point objects themselves.
            foreach (outputFilter aFilter in loadSetting.filters)
            {
                outputFilter newFilter = new outputFilter();
                newFilter.enabled = aFilter.enabled;
                newFilter.outputColor.r = aFilter.outputColor.r;
                newFilter.outputColor.g = aFilter.outputColor.g;
                newFilter.outputColor.b = aFilter.outputColor.b;
                newFilter.outputFromTime = aFilter.outputFromTime;
                newFilter.outputToTime = aFilter.outputToTime;
                newFilter.polygon.Clear();
                foreach (point aPoint in aFilter.polygon)
                {
                    newFilter.polygon.Add(aPoint);
                }
                filters.Add(newFilter);
            }
            // Files with fewer filters are padded with new ones: 4 saved with TIMEDIVNUM 6 adds 2,
            // each disabled, colour 0,0,0 and default DateTime times. A file with more filters
            // than TIMEDIVNUM keeps them all.
            if (filters.Count < TIMEDIVNUM)
            {
                int missingFilters = TIMEDIVNUM - filters.Count;
                for (int i = 0; i < missingFilters; i++)
                {
                    filters.Add(new outputFilter());
                }
            }
            filterPolygonEnabled = loadSetting.filterPolygonEnabled;
            filterFovEnabled = loadSetting.filterFovEnabled;
            filterMinLenEnabled = loadSetting.filterMinLenEnabled;
            filterMaxLenEnabled = loadSetting.filterMaxLenEnabled;
            filterIntensityEnabled = loadSetting.filterIntensityEnabled;
            filterFovValue = loadSetting.filterFovValue;
            filterMinLenValue = loadSetting.filterMinLenValue;
            filterMaxLenValue = loadSetting.filterMaxLenValue;
            filterIntensityValue = loadSetting.filterIntensityValue;
            filterIntensityMaxValue = loadSetting.filterIntensityMaxValue;

            outputDataForAdjust = loadSetting.outputDataForAdjust;
            exportInXyz = loadSetting.exportInXyz;
            exportDetailBinaryRow = loadSetting.exportDetailBinaryRow;
            exportInLas = loadSetting.exportInLas;
            exportInLatLon = loadSetting.exportInLatLon;
            exportInKML = loadSetting.exportInKML;
            exportInTdotBin = loadSetting.exportInTdotBin;
            exportColorMode = loadSetting.exportColorMode;
            textOutputFormat = loadSetting.textOutputFormat;
            dbrOutputFormat = loadSetting.dbrOutputFormat;

            cfgValueH = loadSetting.cfgValueH;
            cfgValueP = loadSetting.cfgValueP;
            cfgValueR = loadSetting.cfgValueR;
            adjustmentFileFullPath = loadSetting.adjustmentFileFullPath;
            adjustmentValueH = loadSetting.adjustmentValueH;
            adjustmentValueP = loadSetting.adjustmentValueP;
            adjustmentValueR = loadSetting.adjustmentValueR;
            adjustmentValueSRO = loadSetting.adjustmentValueSRO;
            adjustmentValueTVA = loadSetting.adjustmentValueTVA;
            referenceDataFullPath = loadSetting.referenceDataFullPath;
            displayAdjustData = loadSetting.displayAdjustData;
            displayReferenceData = loadSetting.displayReferenceData;
            topViewMode = loadSetting.topViewMode;
            limitWidthFilterEnabled = loadSetting.limitWidthFilterEnabled;
            limitWidthFilterWidth = loadSetting.limitWidthFilterWidth;
            limitWidthFilterPosition = loadSetting.limitWidthFilterPosition;

            scaleDisplayEnabled = loadSetting.scaleDisplayEnabled;
            // scaleColor keeps its own object; only the components are copied into it.
            scaleColor.r = loadSetting.scaleColor.r;
            scaleColor.g = loadSetting.scaleColor.g;
            scaleColor.b = loadSetting.scaleColor.b;

            viewThinourRate = loadSetting.viewThinourRate;
            pointSize = loadSetting.pointSize;
            heightOfset = loadSetting.heightOfset;
            manualHeightGradationFrom = loadSetting.manualHeightGradationFrom;
            manualHeightGradationTo = loadSetting.manualHeightGradationTo;
            manualIntensityFrom = loadSetting.manualIntensityFrom;
            manualIntensityTo = loadSetting.manualIntensityTo;
            filterGnssQualityEnabled = loadSetting.filterGnssQualityEnabled;
            filterGnssQuality = loadSetting.filterGnssQuality;

            loadSetting = null;
            return true;
        }

        /// <summary>
        /// Creates the Setting folder beside the INS file when needed and overwrites the .prs file
        /// with the whole object, lists included. It returns false only when insFileFullPath is not
        /// an existing file; I/O and serialization exceptions are not caught and reach the caller.
        /// </summary>
        public bool saveSetting()
        {
            string sfname = "";
            if (! File.Exists(insFileFullPath)) return false;

            if ( ! Directory.Exists( Path.GetDirectoryName(insFileFullPath) + "\\Setting" ) )
            {
                Directory.CreateDirectory( Path.GetDirectoryName(insFileFullPath) + "\\Setting" );
            }

            sfname = Path.GetDirectoryName(insFileFullPath) + "\\Setting\\" +
                Path.GetFileNameWithoutExtension(insFileFullPath) + ".prs";
            var binary = new BinaryFormatter();
            bool lockFlg = false;
            try
            {
                Monitor.TryEnter(settingFileLock, ref lockFlg);
                using (var fs = new FileStream(sfname, FileMode.Create))
                {
                    binary.Serialize(fs, this);
                }
            }
            finally
            {
                if (lockFlg)
                {
                    Monitor.Exit(settingFileLock);
                }
            }
            return true;
        }

        /// <summary>
        /// 設定保持変数のデフォルト値を記入する
        /// 項目追加時はここに書くと良い
        /// </summary>
        private void setDefault()
        {
            // dt70 is the default for every time field, both here and in each filter.
            System.DateTime dt70 = new System.DateTime(1970, 1, 1, 0, 0, 0);

            insFileFullPath = "";
            insPPFileFullPath = "";
            scanFilePathes = new List<string>();
            outputFolder = "";

            logStartTime = dt70;
            logEndTime = dt70;

            surveyDataCenterLat = (double)0;
            surveyDataCenterLon = (double)0;
            surveyDataCenterAlt = (double)0;

            outputDatum = "";
            epsg = (double)0;
            outputElevation = false;
            geoidHeightAtSurverCenter = (double)0;
            geoidHeightUseForProcess = (double)0;

            dateTimeEntireRecordFrom = dt70;
            dateTimeEntireRecordTo = dt70;

            if (filters.Count > 0) filters[0].enabled = false;
            filterPolygonEnabled = false;
            color[] defaultColor = new color[6];
            defaultColor[0] = new color(255,   0,   0);
            defaultColor[1] = new color(255, 192, 128);
            defaultColor[2] = new color(255, 255,   0);
            defaultColor[3] = new color(  0, 192,   0);
            defaultColor[4] = new color(  0, 191, 255);
            defaultColor[5] = new color(255, 128, 255);
            // Colours cycle through the six defaults by index: with TIMEDIVNUM 8, filters 6 and 7
            // get colours 0 and 1. Filters whose indices are equal modulo 6 share one color
            // object.
            for (int i = 0; i < TIMEDIVNUM; i++)
            {
                filters[i].outputColor = defaultColor[i % 6];
                filters[i].outputFromTime = filters[i].outputToTime = dt70;
                filters[i].enabled = false;
            }
            filterFovEnabled = false;
            filterMinLenEnabled = false;
            filterMaxLenEnabled = false;
            filterIntensityEnabled = false;
            filterFovValue = 85;
            filterMinLenValue = 0.5;
            filterMaxLenValue = 320;
            filterIntensityValue = 0;
            filterIntensityMaxValue = 80;

            outputDataForAdjust = false;
            exportInXyz = false;
            exportDetailBinaryRow = false;
            exportInLas = false;
            exportInLatLon = false;
            exportInKML = false;
            exportInTdotBin = false;
            // The test looks for "jp" anywhere in the lower-cased culture name: "ja-JP" contains
            // it and selects the Japanese strings, while "ja" alone does not.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.Name.ToLower().Contains("jp") ||
                System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower().Contains("jp"))
            {
                exportColorMode = "単色";
                dbrOutputFormat = "詳細情報(.dbr)";
                textOutputFormat = "X,Y,Z,I,R,G,B(.txt)";
            }
            else
            {
                exportColorMode = "Mono Color";
                dbrOutputFormat = "DetailBinary(.dbr)";
                textOutputFormat = "X,Y,Z,I,R,G,B(.txt)";
            }

            cfgValueH = (double)0;
            cfgValueP = (double)0;
            cfgValueR = (double)0;
            adjustmentFileFullPath = "";
            adjustmentValueH = (double)0;
            adjustmentValueP = (double)0;
            adjustmentValueR = (double)0;
            adjustmentValueSRO = (double)0;
            adjustmentValueTVA = (double)0;
            referenceDataFullPath = "";

            displayAdjustData = false;
            displayReferenceData = false;
            topViewMode = false;
            limitWidthFilterEnabled = false;
            limitWidthFilterWidth = 2000;
            limitWidthFilterPosition = 0;

            scaleDisplayEnabled = false;
            scaleColor.r = 255;
            scaleColor.g = 0;
            scaleColor.b = 0;

            viewThinourRate = 5;

            pointSize = 1;

            heightOfset = 0;

            filterGnssQuality = 0;
            filterGnssQualityEnabled = false;
        }

        /// <summary>
        /// 設定ファイルに含まれてよい型だけを許可する
        /// </summary>
        private sealed class SettingBinder : SerializationBinder
        {
            /// <summary>
            /// A new field of a class or collection type must have its type added here, or
            /// loadSetting will return false for every file that contains it.
            /// </summary>
            private static readonly Type[] allowedTypes =
            {
                typeof(IlsLiderProcessingMainFormSetting),
                typeof(outputFilter),
                typeof(point),
                typeof(color),
                typeof(List<string>),
                typeof(List<outputFilter>),
                typeof(List<point>),
                typeof(string[]),
                typeof(outputFilter[]),
                typeof(point[]),
                typeof(DateTime)
            };

            /// <summary>
            /// The type is resolved from the assembly and type names in the stream and must equal
            /// one listed type exactly; an unknown or unlisted type throws SerializationException.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type != null && Array.IndexOf(allowedTypes, type) >= 0)
                {
                    return type;
                }
                throw new SerializationException("Unexpected type in setting file: " + typeName);
            }
        }
    }

    [System.Serializable]
    public class color
    {
        /// <summary>
        /// No range is enforced here; setDefault uses values from 0 to 255 for each component.
        /// </summary>
        public int r;
        public int g;
        public int b;

        public color() { }

        public color(int _r, int _g, int _b)
        {
            r = _r;
            g = _g;
            b = _b;
        }
    }

    [System.Serializable]
    public class point
    {
        public double x;
        public double y;
        public double z;

        /// <summary>
        /// Only x and y are set, so z stays 0 unless assigned later; there is no parameterless
        /// constructor.
        /// </summary>
        public point(double _x, double _y)
        {
            x = _x;
            y = _y;
        }
    }

    [System.Serializable]
    public class outputFilter
    {
        public bool enabled;
        public DateTime outputFromTime;
        public DateTime outputToTime;
        public color outputColor;


        /// <summary>
        /// Starts empty; loadSetting clears it and refills it point by point.
        /// </summary>
        public List<point> polygon;

        /// <summary>
        /// Every filter starts with an empty polygon and a colour of 0,0,0, so neither needs a null
        /// check.
        /// </summary>
        public outputFilter()
        {
            polygon = new List<point>();
            outputColor = new color();
        }
    }
}
