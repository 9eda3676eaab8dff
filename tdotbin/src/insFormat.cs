/*
 * Converts comma-separated post-processed position and attitude text files into a fixed-block
 * binary layout, and reads that layout back. insData holds one header block, one statistics block
 * (insStatus) and a list of per-row records. The text parsers fill the statistics from summary
 * rows found in the first nine lines. They then skip to the column heading row that contains both
 * "(YMD)," and "(HMS)," and turn each following row into an insRecord until a blank line or end of
 * file. The three parsers differ only in where the results go: into the in-memory list, straight
 * into a new file beside the input, or into a BinaryWriter the caller supplies. insHeader and
 * insRecord each serialize their fields in one fixed order and pad to BLOCKSIZE, and their read
 * methods must consume the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace tdotbin
{
    /// <summary>
    /// INSデータファイル形式
    /// </summary>
    public class insData
    {
        /// <summary>
        /// INSフォーマットヘッダ情報
        /// </summary>
        public insHeader insheader;
        /// <summary>
        /// INS精度統計情報
        /// </summary>
        public insStatus insstatus;
        /// <summary>
        /// INS記録
        /// </summary>
        public List<insRecord> insrecords;

        // コンストラクタ
        public insData()
        {
            // Every block exists but is empty, so readFromBinaryReader and writeToBinaryWriter can
            // be called at once without null checks on the three fields.
            insheader = new insHeader();
            insstatus = new insStatus();
            insrecords = new List<insRecord>();
        }
        /// <summary>
        /// バイト配列から、INSデータファイル再構成するコンストラクタ
        /// </summary>
        /// <param name="_ba"></param>
        public insData(byte[] _ba)
        {
            // Decodes two blocks: the header from offset 0 and the statistics block starting at
            // insheader.BLOCKSIZE (256). No records are decoded here, so insrecords starts empty
            // whatever bytes follow.
            byteArray ba = new byteArray(_ba);

            this.insheader = new insHeader();
            // The slice length comes from the field initializer of a fresh insHeader, not from the
            // data. The boolean returned by readFromByteArray is not examined.
            this.insheader.readFromByteArray(ba.subbyte(0, insheader.BLOCKSIZE));
            this.insstatus = new insStatus();
            this.insstatus.readFromByteArray(ba.subbyte(insheader.BLOCKSIZE, insstatus.BLOCKSIZE));

            // The list is created empty; callers that need records fill it elsewhere.
            insrecords = new List<insRecord>();
        }

        /// <summary>
        /// PPファイルからINSデータファイルを再構成する
        /// </summary>
        /// <param name="ppFilePath">PPファイルパス</param>
        /// <param name="insDataId">挿入するデータID</param>
        /// <returns></returns>
        public bool readFromPPfile(string ppFilePath, uint insDataId)
        {
            // Replaces the header and statistics and appends one insRecord per data row to
            // insrecords. It returns true only if every step up to setting the record count
            // finishes. Any exception ends the method with false: a missing file, fewer than nine
            // lines, a short row or a time that does not match the pattern. Fields already filled
            // before the failure keep their new values.
            this.insheader = new insHeader();
            this.insheader.insDataId = insDataId;
            this.insheader.dataIsCreatedByApplication = "velnero ppCloud service V1.0";
            // The statistics object is replaced before parsing, so any summary row that is absent
            // leaves its fields at 0.
            this.insstatus = new insStatus();

            bool result = false;
            try
            {
                // Text is decoded as Shift-JIS.
                StreamReader sr = new StreamReader(ppFilePath, Encoding.GetEncoding("shift_jis"));
                string st = "";

                // Only the first nine lines are checked for summary rows. The keywords are tested
                // in the order Minimum, Maximum, Average, so a line containing more than one
                // keyword counts only for the first. If the file ends within these nine lines,
                // ReadLine returns null, IndexOf throws, and the method returns false.
                for (int i = 0; i < 9; i++)
                {
                    st = sr.ReadLine();

                    if (st.IndexOf("Minimum") >= 0)
                    {
                        // Column 0 holds the row label, and columns 1 to 20 map in fixed order
                        // onto twenty statistics fields. A row with fewer than 21 columns throws
                        // IndexOutOfRangeException. double.TryParse uses the current culture and
                        // writes 0 when a cell does not parse, so a blank cell gives 0 rather than
                        // an error.
                        string[] pp_items = st.Split(new char[] { ',' });
                        double.TryParse(pp_items[1], out insstatus.Latitude_min);
                        double.TryParse(pp_items[2], out insstatus.Longitude_min);
                        double.TryParse(pp_items[3], out insstatus.H_Ell_min);
                        double.TryParse(pp_items[4], out insstatus.VEast_min);
                        double.TryParse(pp_items[5], out insstatus.VNorth_min);
                        double.TryParse(pp_items[6], out insstatus.VUp_min);
                        double.TryParse(pp_items[7], out insstatus.PDOP_min);
                        double.TryParse(pp_items[8], out insstatus.HDOP_min);
                        double.TryParse(pp_items[9], out insstatus.VDOP_min);
                        double.TryParse(pp_items[10], out insstatus.StdDev_min);
                        double.TryParse(pp_items[11], out insstatus.SDEast_min);
                        double.TryParse(pp_items[12], out insstatus.SDNorth_min);
                        double.TryParse(pp_items[13], out insstatus.SDHeight_min);
                        double.TryParse(pp_items[14], out insstatus.RollSD_min);
                        double.TryParse(pp_items[15], out insstatus.PitchSD_min);
                        double.TryParse(pp_items[16], out insstatus.HdngSD_min);
                        double.TryParse(pp_items[17], out insstatus.E_Sep_min);
                        double.TryParse(pp_items[18], out insstatus.N_Sep_min);
                        double.TryParse(pp_items[19], out insstatus.H_Sep_min);
                        double.TryParse(pp_items[20], out insstatus.NS_min);
                    }

                    else if (st.IndexOf("Maximum") >= 0)
                    {
                        // Same twenty-column mapping as the Minimum row, into the _max fields.
                        string[] pp_items = st.Split(new char[] { ',' });
                        double.TryParse(pp_items[1], out insstatus.Latitude_max);
                        double.TryParse(pp_items[2], out insstatus.Longitude_max);
                        double.TryParse(pp_items[3], out insstatus.H_Ell_max);
                        double.TryParse(pp_items[4], out insstatus.VEast_max);
                        double.TryParse(pp_items[5], out insstatus.VNorth_max);
                        double.TryParse(pp_items[6], out insstatus.VUp_max);
                        double.TryParse(pp_items[7], out insstatus.PDOP_max);
                        double.TryParse(pp_items[8], out insstatus.HDOP_max);
                        double.TryParse(pp_items[9], out insstatus.VDOP_max);
                        double.TryParse(pp_items[10], out insstatus.StdDev_max);
                        double.TryParse(pp_items[11], out insstatus.SDEast_max);
                        double.TryParse(pp_items[12], out insstatus.SDNorth_max);
                        double.TryParse(pp_items[13], out insstatus.SDHeight_max);
                        double.TryParse(pp_items[14], out insstatus.RollSD_max);
                        double.TryParse(pp_items[15], out insstatus.PitchSD_max);
                        double.TryParse(pp_items[16], out insstatus.HdngSD_max);
                        double.TryParse(pp_items[17], out insstatus.E_Sep_max);
                        double.TryParse(pp_items[18], out insstatus.N_Sep_max);
                        double.TryParse(pp_items[19], out insstatus.H_Sep_max);
                        double.TryParse(pp_items[20], out insstatus.NS_max);
                    }

                    else if (st.IndexOf("Average") >= 0)
                    {
                        // Same twenty-column mapping, into the _ave fields.
                        string[] pp_items = st.Split(new char[] { ',' });
                        double.TryParse(pp_items[1], out insstatus.Latitude_ave);
                        double.TryParse(pp_items[2], out insstatus.Longitude_ave);
                        double.TryParse(pp_items[3], out insstatus.H_Ell_ave);
                        double.TryParse(pp_items[4], out insstatus.VEast_ave);
                        double.TryParse(pp_items[5], out insstatus.VNorth_ave);
                        double.TryParse(pp_items[6], out insstatus.VUp_ave);
                        double.TryParse(pp_items[7], out insstatus.PDOP_ave);
                        double.TryParse(pp_items[8], out insstatus.HDOP_ave);
                        double.TryParse(pp_items[9], out insstatus.VDOP_ave);
                        double.TryParse(pp_items[10], out insstatus.StdDev_ave);
                        double.TryParse(pp_items[11], out insstatus.SDEast_ave);
                        double.TryParse(pp_items[12], out insstatus.SDNorth_ave);
                        double.TryParse(pp_items[13], out insstatus.SDHeight_ave);
                        double.TryParse(pp_items[14], out insstatus.RollSD_ave);
                        double.TryParse(pp_items[15], out insstatus.PitchSD_ave);
                        double.TryParse(pp_items[16], out insstatus.HdngSD_ave);
                        double.TryParse(pp_items[17], out insstatus.E_Sep_ave);
                        double.TryParse(pp_items[18], out insstatus.N_Sep_ave);
                        double.TryParse(pp_items[19], out insstatus.H_Sep_ave);
                        double.TryParse(pp_items[20], out insstatus.NS_ave);
                    }
                }

                // Skips forward to the column heading row. That row itself is consumed, so the
                // next line read is the first record. If no heading row exists, the reader reaches
                // end of file, no records are read, and the method still returns true with a count
                // of 0.
                while (sr.Peek() > -1)
                {
                    st = sr.ReadLine();

                    if (st.IndexOf("(YMD),") >= 0 && st.IndexOf("(HMS),") >= 0)
                    {
                        break;
                    }
                }

                // Records are numbered from 0 in file order. insSN == 0 also marks the first data
                // row, which sets the base time.
                uint insSN = 0;
                while (sr.Peek() > -1)
                {
                    st = sr.ReadLine();
                    // A blank or whitespace-only line ends the record section; later lines are
                    // never read.
                    if (st.Trim() == "")
                    {
                        break;
                    }

                    insRecord insR = new insRecord();
                    insR.insRecordSN = insSN;

                    // Every data row must have at least 31 comma-separated columns, since index 30
                    // is read below.
                    string[] items = st.Split(new char[] { ',' });
                    // Pads a one-digit hour so it fits "HH" in the exact pattern. For example, "
                    // 9:05:03.120" trims to "9:05:03.120"; its part before the first ':' has
                    // length 1, so it becomes "09:05:03.120". A two-digit hour is left as is and
                    // only trimmed below.
                    if (items[1].Trim().Split(new char[] { ':' })[0].Length == 1) items[1] = "0" + items[1].Trim();
                    // The first row's date and time become the header base time, so that row's own
                    // offset is 0. ParseExact with a null provider uses the current culture, where
                    // "/" in the pattern stands for the culture's date separator. A missing
                    // millisecond part or any other mismatch throws and ends the method with
                    // false.
                    if (insSN == 0) this.insheader.insDataBaseGPSDatetime
                            = DateTime.ParseExact(items[0].Trim() + "-" + items[1].Trim(), "yyyy/MM/dd-HH:mm:ss.fff", null);

                    DateTime datetm = DateTime.ParseExact(items[0].Trim() + "-" + items[1].Trim(), "yyyy/MM/dd-HH:mm:ss.fff", null);
                    // Offset in seconds from the base time. TotalSeconds is a double, so fractions
                    // survive: a row 0.1 s after the first gives 0.1.
                    insR.secFronBaseTime = (datetm - this.insheader.insDataBaseGPSDatetime).TotalSeconds;

                    // Columns 2 to 29 map by position onto record fields. The text order differs
                    // from the binary order in insRecord: for example, StdDev comes before SDEast
                    // here, and numSat sits between SDHeight and SDHoriz.
                    double.TryParse(items[2], out insR.Latitude);
                    double.TryParse(items[3], out insR.Longitude);
                    double.TryParse(items[4], out insR.H_Ell);
                    double.TryParse(items[5], out insR.Roll);
                    double.TryParse(items[6], out insR.Pitch);
                    double.TryParse(items[7], out insR.Hdng);
                    double.TryParse(items[8], out insR.VEast);
                    double.TryParse(items[9], out insR.VNorth);
                    double.TryParse(items[10], out insR.VUp);
                    double.TryParse(items[11], out insR.PDOP);
                    double.TryParse(items[12], out insR.HDOP);
                    double.TryParse(items[13], out insR.VDOP);
                    double.TryParse(items[14], out insR.StdDev);
                    double.TryParse(items[15], out insR.SDEast);
                    double.TryParse(items[16], out insR.SDNorth);
                    double.TryParse(items[17], out insR.SDHeight);
                    // byte.TryParse fails for values above 255, negatives or decimals, and then
                    // stores 0. The same applies to each byte column below.
                    byte.TryParse(items[18], out insR.numSat);
                    double.TryParse(items[19], out insR.SDHoriz);
                    double.TryParse(items[20], out insR.RollSD);
                    double.TryParse(items[21], out insR.PitchSD);
                    double.TryParse(items[22], out insR.HdngSD);
                    byte.TryParse(items[23], out insR.ins_q);
                    byte.TryParse(items[24], out insR.numSat_gps);
                    byte.TryParse(items[25], out insR.numSat_glonass);
                    byte.TryParse(items[26], out insR.numSat_beido);
                    double.TryParse(items[27], out insR.E_Sep);
                    double.TryParse(items[28], out insR.N_Sep);
                    double.TryParse(items[29], out insR.H_Sep);
                    // Column 30 gives the quality flag: exactly "Fixed" after trimming gives 1,
                    // anything else gives 0. The comparison is case-sensitive.
                    insR.gps_q = (byte)(items[30].Trim() == "Fixed" ? 1 : 0);
                    // The text rows have no columns for these two counts, so both are set to 0 for
                    // every row.
                    insR.numSat_qzss = 0;
                    insR.numSat_Galileo = 0;

                    this.insrecords.Add(insR);
                    insSN++;
                }

                // The header count is taken from the list size after all rows have been added.
                this.insheader.numberOfInsRecords = (uint)(this.insrecords.Count);

                result = true;
            }
            catch (Exception ex)
            {

            }
            // false here means an exception was caught somewhere above; no detail about it is
            // kept.
            return result;
        }

        /// <summary>
        /// PPファイルからINSデータファイルを再構成し、Binary形式ファイルで格納する
        /// </summary>
        /// <param name="ppFilePath">PPファイルパス</param>
        /// <param name="insDataId">挿入するデータID</param>
        /// <param name="application">入力形式情報</param>
        /// <returns></returns>
        public bool convertFromPPfileToTdotbin(string ppFilePath, uint insDataId, string application)
        {
            // The output path replaces every ".pp" in the input path with ".ppb", so "run.pp"
            // becomes "run.ppb". Replace acts on every occurrence in the path, not only on the
            // extension.
            string tdotbinFilePath = ppFilePath.Replace(".pp", ".ppb");

            // Records are streamed to disk and never kept in insrecords. The header is written
            // before any record is read, so its count and base time come from the summary "Misc"
            // row.
            this.insheader = new insHeader();
            this.insheader.insDataId = insDataId;
            // Cuts the creator text to 80 characters, the width the header writes for this field.
            // Shorter text is passed through unchanged.
            if (application.Length > 80) application = application.Substring(0, 80);
            this.insheader.dataIsCreatedByApplication = application;

            // A fresh statistics object, so summary rows that are absent leave zeros.
            this.insstatus = new insStatus();

            bool result = false;
            try
            {
                StreamReader sr = new StreamReader(ppFilePath, Encoding.GetEncoding("shift_jis"));
                string st = "";

                // Same nine-line scan as readFromPPfile, with one extra keyword, "Misc", that
                // supplies the header's record count and base time.
                for (int i = 0; i < 9; i++)
                {
                    st = sr.ReadLine();

                    if (st.IndexOf("Minimum") >= 0)
                    {
                        // Same twenty-column mapping into the _min fields as in readFromPPfile.
                        string[] pp_items = st.Split(new char[] { ',' });
                        double.TryParse(pp_items[1], out insstatus.Latitude_min);
                        double.TryParse(pp_items[2], out insstatus.Longitude_min);
                        double.TryParse(pp_items[3], out insstatus.H_Ell_min);
                        double.TryParse(pp_items[4], out insstatus.VEast_min);
                        double.TryParse(pp_items[5], out insstatus.VNorth_min);
                        double.TryParse(pp_items[6], out insstatus.VUp_min);
                        double.TryParse(pp_items[7], out insstatus.PDOP_min);
                        double.TryParse(pp_items[8], out insstatus.HDOP_min);
                        double.TryParse(pp_items[9], out insstatus.VDOP_min);
                        double.TryParse(pp_items[10], out insstatus.StdDev_min);
                        double.TryParse(pp_items[11], out insstatus.SDEast_min);
                        double.TryParse(pp_items[12], out insstatus.SDNorth_min);
                        double.TryParse(pp_items[13], out insstatus.SDHeight_min);
                        double.TryParse(pp_items[14], out insstatus.RollSD_min);
                        double.TryParse(pp_items[15], out insstatus.PitchSD_min);
                        double.TryParse(pp_items[16], out insstatus.HdngSD_min);
                        double.TryParse(pp_items[17], out insstatus.E_Sep_min);
                        double.TryParse(pp_items[18], out insstatus.N_Sep_min);
                        double.TryParse(pp_items[19], out insstatus.H_Sep_min);
                        double.TryParse(pp_items[20], out insstatus.NS_min);
                    }

                    else if (st.IndexOf("Maximum") >= 0)
                    {
                        // Same mapping into the _max fields.
                        string[] pp_items = st.Split(new char[] { ',' });
                        double.TryParse(pp_items[1], out insstatus.Latitude_max);
                        double.TryParse(pp_items[2], out insstatus.Longitude_max);
                        double.TryParse(pp_items[3], out insstatus.H_Ell_max);
                        double.TryParse(pp_items[4], out insstatus.VEast_max);
                        double.TryParse(pp_items[5], out insstatus.VNorth_max);
                        double.TryParse(pp_items[6], out insstatus.VUp_max);
                        double.TryParse(pp_items[7], out insstatus.PDOP_max);
                        double.TryParse(pp_items[8], out insstatus.HDOP_max);
                        double.TryParse(pp_items[9], out insstatus.VDOP_max);
                        double.TryParse(pp_items[10], out insstatus.StdDev_max);
                        double.TryParse(pp_items[11], out insstatus.SDEast_max);
                        double.TryParse(pp_items[12], out insstatus.SDNorth_max);
                        double.TryParse(pp_items[13], out insstatus.SDHeight_max);
                        double.TryParse(pp_items[14], out insstatus.RollSD_max);
                        double.TryParse(pp_items[15], out insstatus.PitchSD_max);
                        double.TryParse(pp_items[16], out insstatus.HdngSD_max);
                        double.TryParse(pp_items[17], out insstatus.E_Sep_max);
                        double.TryParse(pp_items[18], out insstatus.N_Sep_max);
                        double.TryParse(pp_items[19], out insstatus.H_Sep_max);
                        double.TryParse(pp_items[20], out insstatus.NS_max);
                    }

                    else if (st.IndexOf("Average") >= 0)
                    {
                        // Same mapping into the _ave fields.
                        string[] pp_items = st.Split(new char[] { ',' });
                        double.TryParse(pp_items[1], out insstatus.Latitude_ave);
                        double.TryParse(pp_items[2], out insstatus.Longitude_ave);
                        double.TryParse(pp_items[3], out insstatus.H_Ell_ave);
                        double.TryParse(pp_items[4], out insstatus.VEast_ave);
                        double.TryParse(pp_items[5], out insstatus.VNorth_ave);
                        double.TryParse(pp_items[6], out insstatus.VUp_ave);
                        double.TryParse(pp_items[7], out insstatus.PDOP_ave);
                        double.TryParse(pp_items[8], out insstatus.HDOP_ave);
                        double.TryParse(pp_items[9], out insstatus.VDOP_ave);
                        double.TryParse(pp_items[10], out insstatus.StdDev_ave);
                        double.TryParse(pp_items[11], out insstatus.SDEast_ave);
                        double.TryParse(pp_items[12], out insstatus.SDNorth_ave);
                        double.TryParse(pp_items[13], out insstatus.SDHeight_ave);
                        double.TryParse(pp_items[14], out insstatus.RollSD_ave);
                        double.TryParse(pp_items[15], out insstatus.PitchSD_ave);
                        double.TryParse(pp_items[16], out insstatus.HdngSD_ave);
                        double.TryParse(pp_items[17], out insstatus.E_Sep_ave);
                        double.TryParse(pp_items[18], out insstatus.N_Sep_ave);
                        double.TryParse(pp_items[19], out insstatus.H_Sep_ave);
                        double.TryParse(pp_items[20], out insstatus.NS_ave);
                    }

                    else if (st.IndexOf("Misc") >= 0)
                    {
                        // Column 1 is split at ':' and the part after the first ':' is parsed as
                        // the record count, so a cell "label:1500" gives 1500. A cell without ':'
                        // throws, and the method returns false. If the text after ':' does not
                        // parse, TryParse leaves the count at 0.
                        string[] pp_items = st.Split(new char[] { ',' });
                        uint.TryParse(pp_items[1].Split(new char[] { ':' })[1], out this.insheader.numberOfInsRecords);
                        // Strips the "FirstDatetime:" prefix and replaces a double space with "
                        // 0", which pads a one-digit hour: "yyyy/MM/dd  9:..." becomes "yyyy/MM/dd
                        // 09:...". If no Misc row appears in the nine lines, the header keeps
                        // count 0 and the default DateTime.
                        string dt = pp_items[2].Replace("  ", " 0").Replace("FirstDatetime:", "").Trim();
                        // A value that does not match "yyyy/MM/dd HH:mm:ss.fff" throws here, and
                        // the method returns false before the output file is created.
                        this.insheader.insDataBaseGPSDatetime = DateTime.ParseExact(dt, "yyyy/MM/dd HH:mm:ss.fff", null);
                    }
                }

                // Same heading search as in readFromPPfile; a missing heading leaves a file that
                // holds only the header and statistics blocks.
                while (sr.Peek() > -1)
                {
                    st = sr.ReadLine();

                    if (st.IndexOf("(YMD),") >= 0 && st.IndexOf("(HMS),") >= 0)
                    {
                        break;
                    }
                }

                // One record object is reused for every row. This works because every field it
                // serializes is reassigned on each pass (TryParse always sets its out value), so
                // no value from one row carries into the next.
                insRecord insR = new insRecord();

                // FileMode.CreateNew throws if the output already exists. That includes a path
                // without ".pp", where the output path equals the input path; the method then
                // returns false without writing.
                using (BinaryWriter bw = new BinaryWriter(new FileStream(tdotbinFilePath, FileMode.CreateNew, FileAccess.Write)))
                {
                    // The header and statistics are written first, so the file is these two blocks
                    // followed by one block per record, the layout readFromBinaryReader expects.
                    this.insheader.writeToBinaryWriter(bw);
                    this.insstatus.writeToBinaryWriter(bw);



                    uint insSN = 0;
                    while (sr.Peek() > -1)
                    {
                        st = sr.ReadLine();
                        // A blank line ends the records, as in readFromPPfile.
                        if (st.Trim() == "")
                        {
                            break;
                        }

                        insR.insRecordSN = insSN;

                        string[] items = st.Split(new char[] { ',' });
                        // Same one-digit hour padding as in readFromPPfile.
                        if (items[1].Trim().Split(new char[] { ':' })[0].Length == 1) items[1] = "0" + items[1].Trim();
                        // The base time is overwritten by the first row's time. The header has
                        // already been written with the Misc value, so this only sets the zero
                        // point for secFronBaseTime.
                        if (insSN == 0) this.insheader.insDataBaseGPSDatetime
                                = DateTime.ParseExact(items[0].Trim() + "-" + items[1].Trim(), "yyyy/MM/dd-HH:mm:ss.fff", null);

                        DateTime datetm = DateTime.ParseExact(items[0].Trim() + "-" + items[1].Trim(), "yyyy/MM/dd-HH:mm:ss.fff", null);
                        // Seconds since the first data row, 0 for that row.
                        insR.secFronBaseTime = (datetm - this.insheader.insDataBaseGPSDatetime).TotalSeconds;

                        // Same column mapping as readFromPPfile; cells that fail to parse give 0.
                        double.TryParse(items[2], out insR.Latitude);
                        double.TryParse(items[3], out insR.Longitude);
                        double.TryParse(items[4], out insR.H_Ell);
                        double.TryParse(items[5], out insR.Roll);
                        double.TryParse(items[6], out insR.Pitch);
                        double.TryParse(items[7], out insR.Hdng);
                        double.TryParse(items[8], out insR.VEast);
                        double.TryParse(items[9], out insR.VNorth);
                        double.TryParse(items[10], out insR.VUp);
                        double.TryParse(items[11], out insR.PDOP);
                        double.TryParse(items[12], out insR.HDOP);
                        double.TryParse(items[13], out insR.VDOP);
                        double.TryParse(items[14], out insR.StdDev);
                        double.TryParse(items[15], out insR.SDEast);
                        double.TryParse(items[16], out insR.SDNorth);
                        double.TryParse(items[17], out insR.SDHeight);
                        byte.TryParse(items[18], out insR.numSat);
                        double.TryParse(items[19], out insR.SDHoriz);
                        double.TryParse(items[20], out insR.RollSD);
                        double.TryParse(items[21], out insR.PitchSD);
                        double.TryParse(items[22], out insR.HdngSD);
                        byte.TryParse(items[23], out insR.ins_q);
                        byte.TryParse(items[24], out insR.numSat_gps);
                        byte.TryParse(items[25], out insR.numSat_glonass);
                        byte.TryParse(items[26], out insR.numSat_beido);
                        double.TryParse(items[27], out insR.E_Sep);
                        double.TryParse(items[28], out insR.N_Sep);
                        double.TryParse(items[29], out insR.H_Sep);
                        // 1 only for the exact text "Fixed" after trimming.
                        insR.gps_q = (byte)(items[30].Trim() == "Fixed" ? 1 : 0);
                        insR.numSat_qzss = 0;
                        insR.numSat_Galileo = 0;

                        // Each record is serialized as soon as it is parsed, so memory use does
                        // not grow with file length.
                        insR.writeToBinaryWriter(bw);

                        insSN++;
                        // Flushes after every 2000th record (2000, 4000, ...) to push buffered
                        // bytes to the file during long runs.
                        if (insSN % 2000 == 0) bw.Flush();
                    }

                    insR = null;

                    // Final flush and close. The using block then disposes the writer again on
                    // exit, which BinaryWriter allows.
                    bw.Flush();
                    bw.Close();
                }


                // true only if the whole input was read and written. An exception partway leaves
                // the partly written output file on disk and returns false.
                result = true;

            }
            catch (Exception ex)
            {

            }
            return result;
        }

        /// <summary>
        /// PPファイルを読み込んで、バイナリ形式で直接出力する。
        /// </summary>
        /// <param name="ppFilePath"></param>
        /// <param name="insDataId"></param>
        /// <param name="bw"></param>
        /// <returns></returns>
        public uint readInsFromPPfileDirectToBinaryWriter(string ppFilePath, uint insDataId, BinaryWriter bw)
        {
            // Parses the same text layout but writes to a BinaryWriter owned by the caller, which
            // this method does not close. The return value is the number of record blocks written,
            // or 0 if any exception occurs.
            this.insheader = new insHeader();
            this.insheader.insDataId = insDataId;
            this.insheader.dataIsCreatedByApplication = "velnero ppCloud service V1.0";
            this.insstatus = new insStatus();

            // Stays 0 unless the whole parse finishes.
            uint lineIntput = 0;

            try
            {
                StreamReader sr = new StreamReader(ppFilePath, Encoding.GetEncoding("shift_jis"));
                // Places the underlying file stream at its start before the reader buffers
                // anything.
                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                string st = "";

                // Same nine-line summary scan as readFromPPfile, without the Misc row.
                for (int i = 0; i < 9; i++)
                {
                    st = sr.ReadLine();

                    if (st.IndexOf("Minimum") >= 0)
                    {
                        string[] pp_items = st.Split(new char[] { ',' });
                        double.TryParse(pp_items[1], out insstatus.Latitude_min);
                        double.TryParse(pp_items[2], out insstatus.Longitude_min);
                        double.TryParse(pp_items[3], out insstatus.H_Ell_min);
                        double.TryParse(pp_items[4], out insstatus.VEast_min);
                        double.TryParse(pp_items[5], out insstatus.VNorth_min);
                        double.TryParse(pp_items[6], out insstatus.VUp_min);
                        double.TryParse(pp_items[7], out insstatus.PDOP_min);
                        double.TryParse(pp_items[8], out insstatus.HDOP_min);
                        double.TryParse(pp_items[9], out insstatus.VDOP_min);
                        double.TryParse(pp_items[10], out insstatus.StdDev_min);
                        double.TryParse(pp_items[11], out insstatus.SDEast_min);
                        double.TryParse(pp_items[12], out insstatus.SDNorth_min);
                        double.TryParse(pp_items[13], out insstatus.SDHeight_min);
                        double.TryParse(pp_items[14], out insstatus.RollSD_min);
                        double.TryParse(pp_items[15], out insstatus.PitchSD_min);
                        double.TryParse(pp_items[16], out insstatus.HdngSD_min);
                        double.TryParse(pp_items[17], out insstatus.E_Sep_min);
                        double.TryParse(pp_items[18], out insstatus.N_Sep_min);
                        double.TryParse(pp_items[19], out insstatus.H_Sep_min);
                        double.TryParse(pp_items[20], out insstatus.NS_min);
                    }

                    else if (st.IndexOf("Maximum") >= 0)
                    {
                        string[] pp_items = st.Split(new char[] { ',' });
                        double.TryParse(pp_items[1], out insstatus.Latitude_max);
                        double.TryParse(pp_items[2], out insstatus.Longitude_max);
                        double.TryParse(pp_items[3], out insstatus.H_Ell_max);
                        double.TryParse(pp_items[4], out insstatus.VEast_max);
                        double.TryParse(pp_items[5], out insstatus.VNorth_max);
                        double.TryParse(pp_items[6], out insstatus.VUp_max);
                        double.TryParse(pp_items[7], out insstatus.PDOP_max);
                        double.TryParse(pp_items[8], out insstatus.HDOP_max);
                        double.TryParse(pp_items[9], out insstatus.VDOP_max);
                        double.TryParse(pp_items[10], out insstatus.StdDev_max);
                        double.TryParse(pp_items[11], out insstatus.SDEast_max);
                        double.TryParse(pp_items[12], out insstatus.SDNorth_max);
                        double.TryParse(pp_items[13], out insstatus.SDHeight_max);
                        double.TryParse(pp_items[14], out insstatus.RollSD_max);
                        double.TryParse(pp_items[15], out insstatus.PitchSD_max);
                        double.TryParse(pp_items[16], out insstatus.HdngSD_max);
                        double.TryParse(pp_items[17], out insstatus.E_Sep_max);
                        double.TryParse(pp_items[18], out insstatus.N_Sep_max);
                        double.TryParse(pp_items[19], out insstatus.H_Sep_max);
                        double.TryParse(pp_items[20], out insstatus.NS_max);
                    }

                    else if (st.IndexOf("Average") >= 0)
                    {
                        string[] pp_items = st.Split(new char[] { ',' });
                        double.TryParse(pp_items[1], out insstatus.Latitude_ave);
                        double.TryParse(pp_items[2], out insstatus.Longitude_ave);
                        double.TryParse(pp_items[3], out insstatus.H_Ell_ave);
                        double.TryParse(pp_items[4], out insstatus.VEast_ave);
                        double.TryParse(pp_items[5], out insstatus.VNorth_ave);
                        double.TryParse(pp_items[6], out insstatus.VUp_ave);
                        double.TryParse(pp_items[7], out insstatus.PDOP_ave);
                        double.TryParse(pp_items[8], out insstatus.HDOP_ave);
                        double.TryParse(pp_items[9], out insstatus.VDOP_ave);
                        double.TryParse(pp_items[10], out insstatus.StdDev_ave);
                        double.TryParse(pp_items[11], out insstatus.SDEast_ave);
                        double.TryParse(pp_items[12], out insstatus.SDNorth_ave);
                        double.TryParse(pp_items[13], out insstatus.SDHeight_ave);
                        double.TryParse(pp_items[14], out insstatus.RollSD_ave);
                        double.TryParse(pp_items[15], out insstatus.PitchSD_ave);
                        double.TryParse(pp_items[16], out insstatus.HdngSD_ave);
                        double.TryParse(pp_items[17], out insstatus.E_Sep_ave);
                        double.TryParse(pp_items[18], out insstatus.N_Sep_ave);
                        double.TryParse(pp_items[19], out insstatus.H_Sep_ave);
                        double.TryParse(pp_items[20], out insstatus.NS_ave);
                    }
                }

                // The statistics block goes to bw as soon as the summary lines are parsed, ahead
                // of every record, and is flushed at once.
                this.insstatus.writeToBinaryWriter(bw);
                bw.Flush();

                // Skips to the column heading row; without one, the loop reaches end of file and 0
                // records are written.
                while (sr.Peek() > -1)
                {
                    st = sr.ReadLine();

                    if (st.IndexOf("(YMD),") >= 0 && st.IndexOf("(HMS),") >= 0)
                    {
                        break;
                    }
                }

                // Serial numbers start at 0; the final value is also the count returned.
                uint insSN = 0;
                while (sr.Peek() > -1)
                {
                    st = sr.ReadLine();
                    if (st.Trim() == "")
                    {
                        break;
                    }

                    // A new record object for each row, dropped after writing; nothing is added to
                    // insrecords.
                    insRecord insR = new insRecord();
                    insR.insRecordSN = insSN;

                    string[] items = st.Split(new char[] { ',' });
                    // One-digit hour padding, as in the other parsers.
                    if (items[1].Trim().Split(new char[] { ':' })[0].Length == 1) items[1] = "0" + items[1].Trim();

                    // The first row sets the base time, so its secFronBaseTime is 0.
                    if (insSN == 0) this.insheader.insDataBaseGPSDatetime
                            = DateTime.ParseExact(items[0].Trim() + "-" + items[1].Trim(), "yyyy/MM/dd-HH:mm:ss.fff", null);

                    DateTime datetm = DateTime.ParseExact(items[0].Trim() + "-" + items[1].Trim(), "yyyy/MM/dd-HH:mm:ss.fff", null);
                    insR.secFronBaseTime = (datetm - this.insheader.insDataBaseGPSDatetime).TotalSeconds;

                    // Positional column mapping identical to readFromPPfile.
                    double.TryParse(items[2], out insR.Latitude);
                    double.TryParse(items[3], out insR.Longitude);
                    double.TryParse(items[4], out insR.H_Ell);
                    double.TryParse(items[5], out insR.Roll);
                    double.TryParse(items[6], out insR.Pitch);
                    double.TryParse(items[7], out insR.Hdng);
                    double.TryParse(items[8], out insR.VEast);
                    double.TryParse(items[9], out insR.VNorth);
                    double.TryParse(items[10], out insR.VUp);
                    double.TryParse(items[11], out insR.PDOP);
                    double.TryParse(items[12], out insR.HDOP);
                    double.TryParse(items[13], out insR.VDOP);
                    double.TryParse(items[14], out insR.StdDev);
                    double.TryParse(items[15], out insR.SDEast);
                    double.TryParse(items[16], out insR.SDNorth);
                    double.TryParse(items[17], out insR.SDHeight);
                    byte.TryParse(items[18], out insR.numSat);
                    double.TryParse(items[19], out insR.SDHoriz);
                    double.TryParse(items[20], out insR.RollSD);
                    double.TryParse(items[21], out insR.PitchSD);
                    double.TryParse(items[22], out insR.HdngSD);
                    byte.TryParse(items[23], out insR.ins_q);
                    byte.TryParse(items[24], out insR.numSat_gps);
                    byte.TryParse(items[25], out insR.numSat_glonass);
                    byte.TryParse(items[26], out insR.numSat_beido);
                    double.TryParse(items[27], out insR.E_Sep);
                    double.TryParse(items[28], out insR.N_Sep);
                    double.TryParse(items[29], out insR.H_Sep);
                    // 1 for exactly "Fixed", else 0.
                    insR.gps_q = (byte)(items[30].Trim() == "Fixed" ? 1 : 0);
                    insR.numSat_qzss = 0;
                    insR.numSat_Galileo = 0;

                    // Written straight to the caller's stream, with no per-record flush.
                    insR.writeToBinaryWriter(bw);
                    insR = null;

                    insSN++;
                }

                this.insheader.numberOfInsRecords = (uint)(this.insrecords.Count);

                // The count returned equals the rows written, so 1500 data rows before a blank
                // line gives 1500.
                lineIntput = insSN;

            }
            catch (Exception ex)
            {
                // Any failure reports 0, even one that occurs after some records have already
                // reached bw.
                lineIntput = 0;
            }
            return lineIntput;
        }

        /// <summary>
        /// Writes the header, the statistics, then the records in list order. numberOfInsRecords is
        /// written as it stands, and readFromBinaryReader reads exactly that many records, so it
        /// must equal insrecords.Count for a round trip.
        /// </summary>
        public bool writeToBinaryWriter(BinaryWriter bw)
        {
            bool result = false;
            try
            {
                this.insheader.writeToBinaryWriter(bw);
                this.insstatus.writeToBinaryWriter(bw);
                foreach (insRecord insr in this.insrecords) 
                {
                    insr.writeToBinaryWriter(bw);
                }
                // Reached only after every block has been handed to bw.
                result = true;
            }
            catch (Exception ex)
            {
                // Blocks written before the failure stay in bw; the method only reports false.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// データブロックを読み込んで、INSデータファイル再構成する
        /// </summary>
        /// <param name="br"></param>
        /// <returns></returns>
        public bool readFromBinaryReader(BinaryReader br)
        {
            // Consumes blocks in the same order writeToBinaryWriter produces them, using the
            // existing insheader and insstatus objects. Both constructors shown set these objects
            // first.
            bool result = false;
            try
            {
                // The header must be read first, because its record count decides how many record
                // blocks follow.
                this.insheader.readFromBinaryReader(br, this.insheader.BLOCKSIZE);
                this.insstatus.readFromBinaryReader(br, this.insstatus.BLOCKSIZE);

                uint insRecordNumber = this.insheader.numberOfInsRecords;
                // The list is cleared, so after success it holds only the records of this stream.
                this.insrecords.Clear();
                // A count of 0 reads no record blocks and still returns true.
                for (int i = 0; i < insRecordNumber; i++)
                {
                    insRecord insr = new insRecord();
                    // Each record is read with its own BLOCKSIZE (192).
                    insr.readFromBinaryReader(br, insr.BLOCKSIZE);
                    this.insrecords.Add(insr);
                }
                result = true;

            }
            catch (Exception ex)
            {
                // On failure the records read so far stay in the list and false is returned.
                result = false;
            }
            return result;


        }
    }


    /// <summary>
    /// Fixed 256-byte header block. Its fields are serialized in declaration order: separator,
    /// block id, data id, base time, record count and 80-byte creator text. spare is neither read
    /// nor written by these two methods.
    /// </summary>
    public class insHeader : formatbase
    {
        /// <summary>
        /// BLOCKSIZE：データブロックサイズ
        /// </summary>
        public int BLOCKSIZE = 256;  // 256バイト fixed
        /// <summary>
        /// separator：データブロック同期語
        /// </summary>
        public string separator = tdotConst.SEPARATOR;     // 4バイト cont. 
        /// <summary>
        /// 1：INSファイルデータブロック
        /// </summary>
        public byte dataBlockId = 1;   // 8bit uint
        /// <summary>
        /// データID
        /// </summary>
        public uint insDataId;           // 32bit uint
        /// <summary>
        /// INSデータ初期値日時（GPS絶対時）
        /// </summary>
        public DateTime insDataBaseGPSDatetime;
        /// <summary>
        /// Number of record blocks that follow the statistics block; readFromBinaryReader reads
        /// exactly this many.
        /// </summary>
        public uint numberOfInsRecords;     // 32bit uint
        /// <summary>
        /// 入力INSデータの情報（8文字x10）
        /// </summary>
        public string dataIsCreatedByApplication;   // 80バイト cont
        /// <summary>
        /// 予約
        /// </summary>
        public byte[] spare;

        /// <summary>
        /// Reads the fields in write order from the start of the array. The &amp;&amp; chain stops
        /// at the first get that fails and returns false, leaving later fields with their previous
        /// values. Bytes after the creator text are not read.
        /// </summary>
        public override bool readFromByteArray(byte[] byte256)
        {
            byteArray ba = new byteArray(byte256);

            ba.seek();
            return (ba.get(ref this.separator, 4) && ba.get(ref this.dataBlockId) &&
                ba.get(ref this.insDataId) && ba.get(ref this.insDataBaseGPSDatetime) &&
                ba.get(ref this.numberOfInsRecords) && ba.get(ref this.dataIsCreatedByApplication, 80));
        }

        /// <summary>
        /// Appends the fields in the order readFromByteArray reads them; changing either order
        /// alone breaks the round trip.
        /// </summary>
        public override byte[] writeToByteArray()
        {
            byteArray ba = new byteArray();

            ba.append(this.separator, 4);
            ba.append(this.dataBlockId);
            ba.append(this.insDataId);
            ba.append(this.insDataBaseGPSDatetime);
            ba.append(this.numberOfInsRecords);
            ba.append(this.dataIsCreatedByApplication, 80);
            // Pads the block up to BLOCKSIZE so every header occupies 256 bytes.
            ba.fill(BLOCKSIZE);

            return (ba.toArray());
        }
    }

    /// <summary>
    /// INS記録
    /// </summary>
    public class insRecord : formatbase
    {
        /// <summary>
        /// BLOCKSIZE：データブロックサイズ
        /// </summary>
        public int BLOCKSIZE = 192;  // 192バイト fixied
        /// <summary>
        /// separator：データブロック同期語
        /// </summary>
        public string separator = tdotConst.SEPARATOR;     // 4バイト cont. 
        /// <summary>
        /// 3：INSレコード
        /// </summary>
        public byte dataBlockId = 3;   // 8bit uint
        /// <summary>
        /// Record number from 0 in file order, assigned by the parsers.
        /// </summary>
        public uint insRecordSN;  // 32bit uint
        /// <summary>
        /// Seconds since insheader.insDataBaseGPSDatetime; 0 for the first record.
        /// </summary>
        public double secFronBaseTime;  // 64bit double
        public double Latitude;       // 64bit double
        public double Longitude;      // 64bit double
        public double H_Ell;          // 64bit double
        public double Roll;            // 64bit double
        public double Pitch;           // 64bit double
        public double Hdng;            // 64bit double
        public double VEast;          // 64bit double
        public double VNorth;         // 64bit double
        public double VUp;             // 64bit double
        /// <summary>
        /// PDOP, HDOP and VDOP are kept as doubles in memory but serialized as 16-bit counts of
        /// hundredths, so only two decimals survive a round trip.
        /// </summary>
        public double PDOP;            // 16bit uint (x100)
        public double HDOP;            // 16bit uint (x100)
        public double VDOP;            // 16bit uint (x100)
        public double SDEast;          // 64bit float
        public double SDNorth;         // 64bit float
        public double SDHeight;       // 64bit float
        public double SDHoriz;        // 64bit float
        public double StdDev;        // 64bit float
        public double RollSD;          // 64bit float
        public double PitchSD;         // 64bit float
        public double HdngSD;          // 64bit float
        public double E_Sep;            // 64bit float
        public double N_Sep;            // 64bit float
        public double H_Sep;            // 64bit float
        /// <summary>
        /// Set by the parsers to 1 for "Fixed" and 0 otherwise.
        /// </summary>
        public byte gps_q;           // 8bit char 
        public byte ins_q;           // 8bit char
        public byte numSat;          // 8bit char
        public byte numSat_gps;      // 8bit char
        public byte numSat_glonass;  // 8bit char
        public byte numSat_beido;     // 8bit char
        /// <summary>
        /// The parsers set this and numSat_Galileo to 0.
        /// </summary>
        public byte numSat_qzss;       // 8bit char
        public byte numSat_Galileo;     // 8bit char
        /// <summary>
        /// Not read or written by readFromByteArray or writeToByteArray.
        /// </summary>
        public byte[] spare;  // 予約

        /// <summary>
        /// The three DOP slots are read into ushort temporaries in the order PDOP, HDOP, VDOP, then
        /// scaled. On any failed get, false is returned with the DOP fields unchanged, though
        /// fields before the failure may already be updated.
        /// </summary>
        public override bool readFromByteArray(byte[] byte192)
        {
            bool result = false;
            byteArray ba = new byteArray(byte192);
            ushort PDOP_UINT = 0;
            ushort VDOP_UINT = 0;
            ushort HDOP_UINT = 0;


            ba.seek();
            if (ba.get(ref this.separator, 4) && ba.get(ref this.dataBlockId) && ba.get(ref this.insRecordSN) &&
                ba.get(ref this.secFronBaseTime) && ba.get(ref this.Latitude) && ba.get(ref this.Longitude) &&
                ba.get(ref this.H_Ell) && ba.get(ref this.Roll) && ba.get(ref this.Pitch) && ba.get(ref this.Hdng) &&
                ba.get(ref this.VEast) && ba.get(ref this.VNorth) && ba.get(ref this.VUp) && ba.get(ref PDOP_UINT) &&
                ba.get(ref HDOP_UINT) && ba.get(ref VDOP_UINT) && ba.get(ref this.SDEast) && ba.get(ref this.SDNorth) &&
                ba.get(ref this.SDHeight) && ba.get(ref this.SDHoriz) && ba.get(ref this.StdDev) && ba.get(ref this.RollSD) &&
                ba.get(ref this.PitchSD) && ba.get(ref this.HdngSD) &&
                ba.get(ref this.E_Sep) && ba.get(ref this.N_Sep) && ba.get(ref this.H_Sep) &&
                ba.get(ref this.gps_q) && ba.get(ref this.ins_q) && ba.get(ref this.numSat) &&
                ba.get(ref this.numSat_gps) && ba.get(ref this.numSat_glonass) && ba.get(ref this.numSat_beido) &&
                ba.get(ref this.numSat_qzss) && ba.get(ref this.numSat_Galileo))
            {
                // Hundredths back to a double, so 123 becomes 1.23. This is done only after every
                // get has succeeded.
                this.PDOP = ((double)PDOP_UINT) / 100;
                this.VDOP = ((double)VDOP_UINT) / 100;
                this.HDOP = ((double)HDOP_UINT) / 100;
                result = true;
            }
            return result;
        }

        public override byte[] writeToByteArray()
        {
            // Rounds half up to hundredths: 1.236 gives floor(123.6 + 0.5) = 124. The local named
            // HDOP_UINT holds the scaled PDOP and PDOP_UINT holds the scaled HDOP. HDOP_UINT is
            // appended first, so the slots come out as PDOP, HDOP, VDOP, matching
            // readFromByteArray.
            ushort HDOP_UINT = ((ushort)(Math.Floor(this.PDOP * 100 + 0.5)));
            ushort VDOP_UINT = ((ushort)(Math.Floor(this.VDOP * 100 + 0.5)));
            ushort PDOP_UINT = ((ushort)(Math.Floor(this.HDOP * 100 + 0.5)));

            byteArray ba = new byteArray();

            ba.append(this.separator, 4);
            ba.append(this.dataBlockId);
            ba.append(this.insRecordSN);
            ba.append(this.secFronBaseTime);
            ba.append(this.Latitude);
            ba.append(this.Longitude);
            ba.append(this.H_Ell);
            ba.append(this.Roll);
            ba.append(this.Pitch);
            ba.append(this.Hdng);
            ba.append(this.VEast);
            ba.append(this.VNorth);
            ba.append(this.VUp);
            // The three ushort slots sit between VUp and SDEast.
            ba.append(HDOP_UINT);
            ba.append(PDOP_UINT);
            ba.append(VDOP_UINT);
            ba.append(this.SDEast);
            ba.append(this.SDNorth);
            ba.append(this.SDHeight);
            ba.append(this.SDHoriz);
            ba.append(this.StdDev);
            ba.append(this.RollSD);
            ba.append(this.PitchSD);
            ba.append(this.HdngSD);
            ba.append(this.E_Sep);
            ba.append(this.N_Sep);
            ba.append(this.H_Sep);
            ba.append(this.gps_q);
            ba.append(this.ins_q);
            ba.append(this.numSat);
            ba.append(this.numSat_gps);
            ba.append(this.numSat_glonass);
            ba.append(this.numSat_beido);
            ba.append(this.numSat_qzss);
            ba.append(this.numSat_Galileo);

            // By the sizes in the field comments, the fields take 191 bytes: a 4-byte separator, a
            // 1-byte id, a 4-byte serial, 21 doubles of 8 bytes, 3 ushorts of 2 bytes and 8 single
            // bytes. fill pads this to 192.
            ba.fill(this.BLOCKSIZE);

            return (ba.toArray());
        }
    }

}
