/*
 * Declares the output colour modes, a plain record of screen settings, and a writer that creates
 * its binary export file as soon as it is constructed.
 */
using System;


namespace weltaRix
{
    //  出力カラーの設定
    public enum OUTPUT_COLOR_MODE
    {
        MONO,
        INS_QUALITY,
        TIMEDIV_COLOR,
        POLYGON_COLOR,
        ORTHOPICTURE,
        INTENSITY
    }

    public class subScreenSetting
    {
        public int realtimeCab_mabiki;

        public string textBox_imuDataFile;
        public string textBox_outputFolder;
        public bool checkBox_output_latlonalt;
        public string comboBox_outputColorMode;
        public string comboBox_textFormat;
        public string comboBox_dbrFormat;
        public string colorSourcePicture;
        public DateTime insStartTime;
        public DateTime insEndTime;
    }

    public class TDOTbinExport
    {
        private System.IO.BinaryWriter binfile;
        private string filename;

        private DateTime firstRecordsTimestamp;
        /// <summary>
        /// Set to the Unix epoch and used as a marker that no first record timestamp has been taken
        /// yet.
        /// </summary>
        private DateTime INVALID_DATETIME;

        public TDOTbinExport(string _filename)
        {
            INVALID_DATETIME = new DateTime(1970, 1, 1, 0, 0, 0);
            filename = _filename;
            // FileMode.Create replaces any existing file of that name with an empty one, or
            // creates it if absent.
            binfile = new System.IO.BinaryWriter(new System.IO.FileStream(filename, System.IO.FileMode.Create, System.IO.FileAccess.Write));
            firstRecordsTimestamp = INVALID_DATETIME;
        }
    }
}
