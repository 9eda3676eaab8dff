/*
 * Reads a binary navigation log and produces timed position and attitude epochs in one of two
 * record formats. The constructor checks the first 30 text lines of the file to pick the format
 * and may take a week number from a sibling .gnss file. It then makes several passes over the
 * whole file for configuration, mark times and bounds. Every pass uses the single binData reader
 * and its position, so passes are separated by seeks or rewind. Callers then read epochs one at a
 * time with getNextEpoch until an instance with isEOF set comes back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace weltaRix
{
    /// <summary>
    /// The week rollover state (gpsweek, baseweek, isBaseWeekSet) and lastTSP carry over between
    /// calls, and rewind does not reset them, so what a scan produces depends on the scans that ran
    /// before it.
    /// </summary>
    public class novatelBinSplitter
    {
        /// <summary>
        /// NOVATEL is the enum's default value, so the field reads as NOVATEL unless the header
        /// text switches it.
        /// </summary>
        public enum RawGnssType
        {
            NOVATEL,
            INERTIALLAB,
        }

        /// <summary>
        /// Header byte sequences that the scanners match byte by byte to find where a record
        /// starts; the record's fixed-size body is read from the bytes that follow the header.
        /// </summary>
        protected byte[] synchead = new byte[] { 0xAA, 0x44, 0x13, 0x58, 0xFC, 0x01 };   // INSPVAS
        protected byte[] markhead = new byte[] { 0xAA, 0x44, 0x12, 0x1C, 0x68, 0x02 };
        protected byte[] rangebhead = new byte[] { 0xAA, 0x44, 0x12, 0x1C, 0x82, 0x02 };
        protected byte[] inscfghead = new byte[] { 0xAA, 0x44, 0x12, 0x1C, 0x99, 0x07 };
        protected byte[] timehead = new byte[] { 0xAA, 0x44, 0x12, 0x1C, 0x65, 0x00 };
        protected byte[] rangecmpheader = new byte[] { 0xAA, 0x44, 0x12, 0x1C, 0x8C, 0x00 };
        protected byte[] opvt2ahrhead = new byte[] { 0xAA, 0x55, 0x01, 0x58, 0x87, 0x00 };   // OPVT2AHR

        /// <summary>
        /// Number of INERTIALLAB records that rewind discards after seeking to the start.
        /// </summary>
        private int OPVT2AHR_SKIP_COUNT = 1200;

        /// <summary>
        /// The only reader and the only cursor into the log. Each scan moves it, so a scan that
        /// does not seek first continues from where the last one stopped.
        /// </summary>
        private BinaryReader binData;
        private gpsCalc gpscal;

        /// <summary>
        /// Filled only by getMarkTimes, in file order; the constructor takes the first entry as
        /// firstmarktime and the last as lastmarktime.
        /// </summary>
        public List<DateTime> Mark2times;
        /// <summary>
        /// Written by the getDataStatus scans. The start values 90, -90, 180 and -180 are inverted,
        /// so the first accepted position sets both the minimum and the maximum.
        /// </summary>
        public double minLat;
        public double maxLat;
        public double minLon;
        public double maxLon;
        /// <summary>
        /// Midpoints of the bounds. If no position passed the filter they come out as 0, for
        /// example (90 + -90) / 2.
        /// </summary>
        public double centerLat;
        public double centerLon;

        /// <summary>
        /// Set during a bounds scan: logStartTime only while it still equals invalidDateTime,
        /// logEndTime on every record that is counted.
        /// </summary>
        public DateTime logStartTime;
        public DateTime logEndTime;
        /// <summary>
        /// Marker value set in the constructor; the code compares against it to mean that a time
        /// has not been set yet.
        /// </summary>
        public DateTime invalidDateTime;
        public DateTime firstmarktime;
        public DateTime lastmarktime;

        /// <summary>
        /// For NOVATEL files these come from the configuration lookup; for INERTIALLAB files they
        /// are forced to true.
        /// </summary>
        public bool isVBR180;
        public bool isOEM7;

        /// <summary>
        /// Read from the file when a NOVATEL file has ABSTIME set; otherwise it is -18.
        /// </summary>
        public double GPStimeUTCOffset;
        /// <summary>
        /// True when the header text has a SyncType line containing ABSTIME, or an ImuVersion line
        /// containing 2.
        /// </summary>
        public bool ABSTIME;

        /// <summary>
        /// The week applied to every INERTIALLAB record. It is read from the .gnss file and later
        /// moved to baseweek + 1 by the rollover logic. While it is 0, those records are skipped.
        /// </summary>
        public ushort gpsweek;
        public ushort baseweek;
        public bool isBaseWeekSet;
        public bool isPossibleWeekRollover;
        /// <summary>
        /// Updated only by getDataStatusOPVT2AHR; getNextOPVT2AHR leaves it alone.
        /// </summary>
        public double lastmsec;

        public RawGnssType rawgnsstype;

        /// <summary>
        /// Timestamp of the previous record that getNextOPVT2AHR examined, used to drop records
        /// that jump forward by more than one second.
        /// </summary>
        private DateTime lastTSP;

        /// <summary>
        /// Seeks to the file start. For INERTIALLAB files it then reads and discards
        /// OPVT2AHR_SKIP_COUNT records through getNextOPVT2AHR, which also advances lastTSP and the
        /// week state. Near the end of the file, the extra calls just return EOF instances.
        /// </summary>
        public void rewind()
        {
            binData.BaseStream.Seek(0, SeekOrigin.Begin);
            if (RawGnssType.INERTIALLAB == rawgnsstype)
            {
                for(int i = 0; i< OPVT2AHR_SKIP_COUNT; ++i)
                {
                    getNextOPVT2AHR();
                }
            }
        }

        public novatelBinSplitter(string filename, DateTime scanstarttime)
        {
            gpscal = new gpsCalc();

            // These two flags choose which of the set-up branches below runs. A file whose header
            // matches neither keyword keeps looksLikeRaw true and is read as NOVATEL.
            bool looksLikeRaw = true;
            bool isRange = false;

            invalidDateTime = new DateTime(1970, 1, 1, 0, 0, 0);
            firstmarktime = invalidDateTime;
            lastmarktime = invalidDateTime;
            gpsweek = 0;
            baseweek = 0;
            isBaseWeekSet = false;
            isPossibleWeekRollover = false;
            lastmsec = 0.0;

            // The file is first read as shift_jis text, and at most 30 lines are checked. Lines
            // starting with # or // are ignored, and every matching line sets its flags.
            StreamReader sr = new StreamReader(filename, Encoding.GetEncoding("shift_jis"));
            int lcnt = 0;
            ABSTIME = false;
            while (sr.Peek() > -1)
            {
                lcnt++;
                if (lcnt > 30) break;
                string inLine = sr.ReadLine().Trim();

                if (inLine.IndexOf("SyncType") >= 0 && inLine.IndexOf("ABSTIME") >= 0 && !inLine.StartsWith("#") && !inLine.StartsWith("//"))
                {
                    ABSTIME = true;
                }
                else if (inLine.IndexOf("ImuVersion") >= 0 && inLine.IndexOf("2") >= 0 && !inLine.StartsWith("#") && !inLine.StartsWith("//"))
                {
                    // Any ImuVersion line that contains the character 2 matches, so both
                    // ImuVersion 2 and ImuVersion 12 switch the reader to INERTIALLAB and turn
                    // ABSTIME on.
                    ABSTIME = true;
                    rawgnsstype = RawGnssType.INERTIALLAB;
                    looksLikeRaw = false;
                    isRange = true;
                }
            }
            sr.Close();

            if (isRange)
            {
                // The companion file name comes from replacing every ".imu" in the path with
                // ".gnss". A path with no ".imu" in it reopens the same file.
                BinaryReader brd = new BinaryReader(System.IO.File.OpenRead(filename.Replace(".imu", ".gnss")));
                byte buf = 0x00;
                while(true)
                {
                    try
                    {
                        bool found = false;
                        // Reads ahead until the first header byte, then compares the rest. On a
                        // mismatch, buf keeps the failing byte, so if that byte is itself a first
                        // header byte, the next pass starts from it instead of reading past it.
                        while(rangecmpheader[0] != buf)
                        {
                            buf = brd.ReadByte();
                        }
                        found = true;
                        for (int i = 1; i < rangecmpheader.Length; i++)
                        {
                            buf = brd.ReadByte();
                            if ( rangecmpheader[i] != buf )
                            {
                                found = false;
                                break;
                            }
                        }
                        if ( found )
                        {
                            // The week is the UInt16 at offset 8 of the 30 bytes after the first
                            // matching header. If the body is short or the stream ends first,
                            // gpsweek stays 0.
                            byte[] range = brd.ReadBytes(30);
                            if (range.Length < 30) break;

                            gpsweek = BitConverter.ToUInt16(range, 8);
                            break;
                        }
                    }
                    catch (EndOfStreamException)
                    {
                        break;
                    }
                }
                brd.Close();
            }

            // This reader stays open for the object's lifetime; only the finalizer closes it.
            binData = new BinaryReader(File.OpenRead(filename));
            binData.BaseStream.Seek(0, SeekOrigin.Begin);

            Mark2times = new List<DateTime>();

            int oemVersion = 615;
            double vbr = 0.0;

            if (looksLikeRaw)
            {
                // getVBR_and_OEM and getUtcOffset each seek to the start before they scan and
                // again when they finish. getMarkTimes does not seek first, so it depends on them
                // leaving the reader at the start.
                getVBR_and_OEM(out vbr, out oemVersion);
                if (!ABSTIME)
                {
                    GPStimeUTCOffset = -18;
                }
                else
                {
                    getUtcOffset(out GPStimeUTCOffset);
                }
                // True only when the value read is exactly 180 or -180. The end-of-file fallback
                // of -360 makes it false.
                isVBR180 = Math.Abs(vbr) == 180.0;
                isOEM7 = oemVersion == 719;
                getMarkTimes(scanstarttime);
                // getMarkTimes leaves the reader at the end when it stops on a short record, so
                // this seek is needed before the bounds scan.
                binData.BaseStream.Seek(0, SeekOrigin.Begin);
                getDataStatus();
            }

            if (isRange)
            {
                if ( !ABSTIME )
                {
                    GPStimeUTCOffset = -18;
                }
                else
                {
                    GPStimeUTCOffset = -18;
                }
                // INERTIALLAB files skip the lookups and use fixed settings.
                isVBR180 = true;
                isOEM7 = true;

                // This first OPVT2AHR scan begins at the file start. Its first record that passes
                // the checksum therefore fixes baseweek and the rollover mode for the rest of the
                // object's life.
                getDataStatus();
            }

            // The next bounds scan starts after the records that rewind skips and replaces the
            // bounds found earlier. For NOVATEL files, rewind only seeks, so the whole-file scan
            // runs again.
            rewind();

            getDataStatus();
            rewind();

            // The bounds and log times are reset here after the scans, so they read as unset until
            // a caller runs getDataStatus again.
            minLat = 90;
            maxLat = -90;
            minLon = 180;
            maxLon = -180;
            logStartTime = invalidDateTime;
            logEndTime = invalidDateTime;

            // Only the NOVATEL branch fills Mark2times. For INERTIALLAB files, the first and last
            // epochs after the skipped records give the times. A NOVATEL file without marks keeps
            // invalidDateTime in both.
            if (Mark2times.Count > 0)
            {
                firstmarktime = Mark2times[0];
                lastmarktime = Mark2times[Mark2times.Count - 1];
            }
            else if (isRange)
            {
                dataIMU.imu1data epochData = new dataIMU.imu1data();
                // getNextOPVT2AHR returns an instance on every path, so this loop ends through the
                // isEOF check.
                while (epochData != null)
                {
                    epochData = getNextOPVT2AHR();
                    if (epochData.isEOF) break;

                    if (epochData != null)
                    {
                        if (firstmarktime == invalidDateTime)
                        {
                            firstmarktime = epochData.utc;
                        }
                        lastmarktime = epochData.utc;
                    }
                }

                // Leaves the reader at the very start, without the rewind skip. lastTSP is cleared
                // next, so the first epoch a caller reads is not compared with the last one from
                // this scan.
                binData.BaseStream.Seek(0, SeekOrigin.Begin);
            }

            lastTSP = invalidDateTime;
        }


        /// <summary>
        /// The file handle is released only here, when the object is collected.
        /// </summary>
        ~novatelBinSplitter()
        {
            if (binData == null) return;
            binData.Close();
            binData.Dispose();
            binData = null;
        }

        /// <summary>
        /// Collects the time of every mark record in file order. Each body is 64 bytes, with the
        /// week as a UInt16 at offset 8 and milliseconds as a UInt32 at offset 10. Whole seconds go
        /// to GPStoDate and the remainder is added back in milliseconds. For example, 345678123 ms
        /// becomes 345678 s plus about 123 ms.
        /// </summary>
        private void getMarkTimes(DateTime scanstarttime)
        {
            byte buf = 0x00;
            while (true)
            {
                try
                {
                    bool found = false;
                    while (markhead[0] != buf)
                    {
                        buf = binData.ReadByte();
                    }
                    found = true;
                    for (int i = 1; i < markhead.Length; i++)
                    {
                        buf = binData.ReadByte();
                        if (markhead[i] != buf)
                        {
                            found = false;
                            break;
                        }
                    }
                    if (found)
                    {
                        byte[] mark = binData.ReadBytes(64);
                        // ReadBytes returns fewer bytes at the end of the stream instead of
                        // throwing, so a truncated last record ends the scan without the seek
                        // back.
                        if (mark.Length < 64) break;

                        UInt16 markweek = BitConverter.ToUInt16(mark, 8);
                        UInt32 marksec = BitConverter.ToUInt32(mark, 10);

                        long marktimeweek = (long)markweek;
                        double unixtime_d = (double)marksec / 1000.0;
                        int unixtime_i = int.Parse(Math.Floor(unixtime_d).ToString());
                        DateTime dt = gpscal.GPStoDate(marktimeweek, unixtime_i);

                        double millisec = (unixtime_d - unixtime_i) * 1000.0;
                        dt = dt.AddMilliseconds(millisec);

                        // Only times whose year is greater than 2000 are kept.
                        if (dt.Year > 2000)
                        {
                            Mark2times.Add(dt);
                        }
                    }
                }
                catch (EndOfStreamException)
                {
                    binData.BaseStream.Seek(0, SeekOrigin.Begin);
                    break;
                }
            }
        }

        /// <summary>
        /// Finds the first record whose header matches either rangebhead or inscfghead, comparing
        /// each byte with both arrays and stopping only when a byte matches neither. A rangebhead
        /// match skips 38 bytes, reads an 8-byte double and reports 615. An inscfghead match skips
        /// 142 bytes, reads a 4-byte float and reports 719. At end of stream it reports -360 and
        /// 615. All three outcomes leave the reader at the start.
        /// </summary>
        private void getVBR_and_OEM(out double vbr, out int oemVersion)
        {
            binData.BaseStream.Seek(0, SeekOrigin.Begin);
            byte buf = 0x00;
            while (true)
            {
                try
                {
                    bool found = false;
                    bool oem7 = false;
                    while (rangebhead[0] != buf)
                    {
                        buf = binData.ReadByte();
                    }
                    found = true;
                    oem7 = true;
                    for (int i = 1; i < rangebhead.Length; i++)
                    {
                        buf = binData.ReadByte();
                        if (rangebhead[i] != buf)
                        {
                            // found is cleared at the first mismatch and never set again, so a
                            // rangebhead match needs all six bytes to agree. It is checked before
                            // oem7, so it wins if both arrays match.
                            found = false;
                        }
                        if (inscfghead[i] != buf)
                        {
                            oem7 = false;
                        }
                        if ((rangebhead[i] != buf) && (inscfghead[i] != buf))
                        {
                            break;
                        }
                    }
                    if (found)
                    {
                        for (int i = 0; i < 38; i++)
                        {
                            buf = binData.ReadByte();
                        }

                        double vbr_buf = BitConverter.ToDouble(
                            new byte[8] { 
                                binData.ReadByte() , 
                                binData.ReadByte() ,
                                binData.ReadByte() ,
                                binData.ReadByte() ,   
                                binData.ReadByte() ,
                                binData.ReadByte() ,
                                binData.ReadByte() ,
                                binData.ReadByte() 
                            }
                        , 0);
                        binData.BaseStream.Seek(0, SeekOrigin.Begin);
                        oemVersion = 615;
                        vbr = vbr_buf;
                        break;
                    }
                    else if (oem7)
                    {
                        for (int i = 0; i < 142; i++)
                        {
                            buf = binData.ReadByte();
                        }

                        double vbr_buf = BitConverter.ToSingle(
                            new byte[4] { 
                                binData.ReadByte() , 
                                binData.ReadByte() ,
                                binData.ReadByte() ,
                                binData.ReadByte()
                            }
                        , 0);
                        binData.BaseStream.Seek(0, SeekOrigin.Begin);
                        oemVersion = 719;
                        vbr = vbr_buf;
                        break;
                    }
                }
                catch (EndOfStreamException)
                {
                    binData.BaseStream.Seek(0, SeekOrigin.Begin);
                    vbr = -360.0;
                    oemVersion = 615;
                    break;
                }
            }
        }

        /// <summary>
        /// Reads the double that follows the first time header after a skip of 42 bytes, and cuts
        /// it toward zero at six decimals. With no such record, the -18 default stays.
        /// </summary>
        private void getUtcOffset(out double utcOffset)
        {
            binData.BaseStream.Seek(0, SeekOrigin.Begin);
            byte buf = 0x00;
            utcOffset = -18.0;
            while (true)
            {
                try
                {
                    bool found = false;
                    while (timehead[0] != buf)
                    {
                        buf = binData.ReadByte();
                    }
                    found = true;
                    for (int i = 1; i < timehead.Length; i++)
                    {
                        buf = binData.ReadByte();
                        if (timehead[i] != buf)
                        {
                            found = false;
                            break;
                        }
                    }
                    if (found)
                    {
                        for (int i = 0; i < 42; i++)
                        {
                            buf = binData.ReadByte();
                        }

                        double utcOffset_buf = BitConverter.ToDouble(
                            new byte[8] { 
                                binData.ReadByte() , 
                                binData.ReadByte() ,
                                binData.ReadByte() ,
                                binData.ReadByte() ,   
                                binData.ReadByte() ,
                                binData.ReadByte() ,
                                binData.ReadByte() ,
                                binData.ReadByte() 
                            }
                        , 0);
                        binData.BaseStream.Seek(0, SeekOrigin.Begin);

                        utcOffset = utcOffset_buf;
                        double sign = utcOffset < 0.0 ? -1d : 1d;
                        // Example: -17.9999999 has magnitude 17999999.9 after scaling, which
                        // floors to 17999999, so the result is -17.999999. Applying the sign last
                        // makes negative values round toward zero too.
                        utcOffset = Math.Abs(utcOffset) * 1000000.0d;
                        utcOffset = Math.Floor(utcOffset) / 1000000.0d;
                        utcOffset = utcOffset * sign;
                        break;
                    }
                }
                catch (EndOfStreamException)
                {
                    binData.BaseStream.Seek(0, SeekOrigin.Begin);
                    break;
                }
            }
        }

        /// <summary>
        /// Scans from the current position to the end of the stream. Each record's position widens
        /// the bounds and its time stretches the log times. It does not seek first, so the caller
        /// must position the reader. INERTIALLAB files are handed to getDataStatusOPVT2AHR.
        /// </summary>
        public void getDataStatus()
        {
            if (RawGnssType.INERTIALLAB == rawgnsstype)
            {
                getDataStatusOPVT2AHR();
                return;
            }
            byte buf = 0x00;
            minLat = 90;
            maxLat = -90;
            minLon = 180;
            maxLon = -180;
            while (true)
            {
                try
                {
                    bool found = false;
                    while (synchead[0] != buf)
                    {
                        buf = binData.ReadByte();
                    }
                    found = true;
                    for (int i = 1; i < synchead.Length; i++)
                    {
                        buf = binData.ReadByte();
                        if (synchead[i] != buf)
                        {
                            found = false;
                            break;
                        }
                    }
                    if (found)
                    {
                        // Body layout: week as a UInt16 at offset 0, milliseconds as a UInt32 at
                        // offset 2, latitude and longitude as doubles at offsets 18 and 26.
                        byte[] imu1data = binData.ReadBytes(96);
                        if (imu1data.Length < 96) break;

                        UInt16 gpsWeek = BitConverter.ToUInt16(imu1data, 0);
                        UInt32 SOW = BitConverter.ToUInt32(imu1data, 2);

                        long gpsWeek_l = (long)gpsWeek;
                        double gpssec_d = (double)SOW / 1000.0;
                        int gpsec_i = int.Parse(Math.Floor(gpssec_d).ToString());
                        DateTime dt = gpscal.GPStoDate(gpsWeek_l, gpsec_i);

                        // Records with week 0 are skipped before they touch the log times or the
                        // bounds.
                        if (gpsWeek == 0)
                        {
                            continue;
                        }
                        if (logStartTime == invalidDateTime)
                        {
                            logStartTime = dt;
                        }
                        logEndTime = dt;

                        double lat = BitConverter.ToDouble(imu1data, 18);
                        double lon = BitConverter.ToDouble(imu1data, 26);

                        // Positions with latitude exactly -90 or longitude exactly 0 are left out
                        // of the bounds, but their times have already been counted.
                        if (lat != -90.0 && lon != 0.0)
                        {
                            if (lat < minLat)
                            {
                                minLat = lat;
                            }
                            if (lat > maxLat)
                            {
                                maxLat = lat;
                            }
                            if (lon < minLon)
                            {
                                minLon = lon;
                            }
                            if (lon > maxLon)
                            {
                                maxLon = lon;
                            }
                        }
                    }
                }
                catch (EndOfStreamException)
                {
                    break;
                }
            }
            centerLat = (minLat + maxLat) / 2.0;
            centerLon = (minLon + maxLon) / 2.0;
        }

        /// <summary>
        /// Adds all bytes into an int and returns its low 16 bits, high byte first. For example,
        /// bytes summing to 0x1234 give {0x12, 0x34}, and a sum of 0x12345 keeps only 0x2345.
        /// </summary>
        public byte[] calcChecksum(byte[] buffer)
        {
            int calcValue = 0;

            foreach (byte b in buffer)
            {
                calcValue += (int)b;
            }

            return new byte[2] { (byte)((calcValue & 0xFF00) / 256), (byte)(calcValue & 0xFF) };
        }

        /// <summary>
        /// The same bounds scan for INERTIALLAB records. Bodies are 131 bytes and must pass a
        /// checksum. Times come from the shared gpsweek and the milliseconds at offset 104, and
        /// positions are Int64 values divided by 1E9. Unlike getNextOPVT2AHR, it has no one-second
        /// order filter, and it records lastmsec.
        /// </summary>
        public void getDataStatusOPVT2AHR()
        {
            byte buf = 0x00;
            minLat = 90;
            maxLat = -90;
            minLon = 180;
            maxLon = -180;
            while (true)
            {
                try
                {
                    bool found = false;
                    while (opvt2ahrhead[0] != buf)
                    {
                        buf = binData.ReadByte();
                    }
                    found = true;
                    for (int i = 1; i < opvt2ahrhead.Length; i++)
                    {
                        buf = binData.ReadByte();
                        if (opvt2ahrhead[i] != buf)
                        {
                            found = false;
                            break;
                        }
                    }
                    if (found)
                    {
                        byte[] imu1data = binData.ReadBytes(131);
                        if (imu1data.Length != 131) break;
                        // The checksum covers header bytes 2 to 5 plus the body without its last
                        // two bytes, which is 4 + 129 = 133 bytes. The body stores the low sum
                        // byte second to last and the high byte last.
                        byte[] xBuf = new byte[imu1data.Length - 2 + 4];
                        Array.Copy(opvt2ahrhead, 2, xBuf, 0, 4);
                        Array.Copy(imu1data, 0, xBuf, 4, imu1data.Length - 2);
                        byte[] checksumbuf = calcChecksum(xBuf);
                        if ((imu1data[imu1data.Length - 1] != checksumbuf[0]) || (imu1data[imu1data.Length - 2] != checksumbuf[1]))
                        {
                            continue;
                        }
                        
                        // week rollover
                        UInt32 imuMsec = BitConverter.ToUInt32(imu1data, 104);
                        // The rollover mode is fixed by the first verified record that any scan
                        // sees, because isBaseWeekSet is never cleared. If that record's
                        // milliseconds exceed 583200000, later records below 21600000 are dated
                        // baseweek + 1 and all others baseweek. For example, with baseweek 2200
                        // and a first value of 600000000, a later 1000000 is dated week 2201.
                        if (!isBaseWeekSet)
                        {
                            if (imuMsec > 583200000)
                            {
                                isPossibleWeekRollover = true;
                            }
                            else
                            {
                                isPossibleWeekRollover = false;
                            }
                            baseweek = gpsweek;
                            isBaseWeekSet = true;
                        }
                        if ( isPossibleWeekRollover )
                        {
                            if ( imuMsec < 21600000 )
                            {
                                gpsweek = (UInt16)(baseweek + 1);
                            }
                            else
                            {
                                gpsweek = baseweek;
                            }
                        }
                        lastmsec = imuMsec;
                        
                        long gpsWeek_l = (long)gpsweek;

                        // If no week was read from the .gnss file, gpsweek is 0 and every record
                        // is skipped here.
                        if (gpsweek == 0)
                        {
                            continue;
                        }

                        // Whole seconds go to GPStoDate and the fraction is added back. For
                        // example, 123456789 ms becomes 123456 s plus 789 ms.
                        double imu_d = (double)imuMsec / 1000.0;
                        int imu_i = int.Parse(Math.Floor(imu_d).ToString());
                        DateTime dt = gpscal.GPStoDate(gpsWeek_l, imu_i);

                        double millisec = (imu_d - imu_i) * 1000.0f;
                        dt = dt.AddMilliseconds(millisec);

                        if (logStartTime == invalidDateTime)
                        {
                            logStartTime = dt;
                        }
                        logEndTime = dt;

                        // The raw Int64 is divided by 1E9, so 35123456789 becomes 35.123456789
                        // degrees.
                        double lat = BitConverter.ToInt64(imu1data, 42) / 1E9;
                        double lon = BitConverter.ToInt64(imu1data, 50) / 1E9;

                        if (lat != -90.0 && lon != 0.0)
                        {
                            if (lat < minLat)
                            {
                                minLat = lat;
                            }
                            if (lat > maxLat)
                            {
                                maxLat = lat;
                            }
                            if (lon < minLon)
                            {
                                minLon = lon;
                            }
                            if (lon > maxLon)
                            {
                                maxLon = lon;
                            }
                        }
                    }
                }
                catch (EndOfStreamException)
                {
                    break;
                }
            }
            centerLat = (minLat + maxLat) / 2.0;
            centerLon = (minLon + maxLon) / 2.0;
        }

        /// <summary>
        /// Chooses the reader for the format in rawgnsstype and continues from the current
        /// position. Any value outside the two enum members returns null.
        /// </summary>
        public dataIMU.imu1data getNextEpoch()
        {
            if (RawGnssType.NOVATEL == rawgnsstype)
            {
                return getNextINSPVAS();
            }
            else if (RawGnssType.INERTIALLAB == rawgnsstype)
            {
                return getNextOPVT2AHR();
            }
            return null;
        }

        /// <summary>
        /// Returns the next INERTIALLAB record that passes the checksum, has a nonzero week and is
        /// at most one second after the previous record examined. At end of stream it returns a new
        /// instance with isEOF set.
        /// </summary>
        public dataIMU.imu1data getNextOPVT2AHR()
        {
            dataIMU.imu1data data = new dataIMU.imu1data();
            byte buf = 0x00;
            while (true)
            {
                try
                {
                    bool found = false;
                    while (opvt2ahrhead[0] != buf)
                    {
                        buf = binData.ReadByte();
                    }
                    found = true;
                    for (int i = 1; i < opvt2ahrhead.Length; i++)
                    {
                        buf = binData.ReadByte();
                        if (opvt2ahrhead[i] != buf)
                        {
                            found = false;
                            break;
                        }
                    }
                    if (found)
                    {
                        byte[] imu1data = binData.ReadBytes(131);
                        if (imu1data.Length != 131) break;
                        
                        byte[] xBuf = new byte[imu1data.Length - 2 + 4];
                        Array.Copy(opvt2ahrhead, 2, xBuf, 0, 4);
                        Array.Copy(imu1data, 0, xBuf, 4, imu1data.Length - 2);
                        byte[] checksumbuf = calcChecksum(xBuf);
                        if ((imu1data[imu1data.Length - 1] != checksumbuf[0]) || (imu1data[imu1data.Length - 2] != checksumbuf[1]))
                        {
                            continue;
                        }
                        
                        // week rollover
                        UInt32 imuMsec = BitConverter.ToUInt32(imu1data, 104);
                        if (!isBaseWeekSet)
                        {
                            if (imuMsec > 583200000)
                            {
                                isPossibleWeekRollover = true;
                            }
                            else
                            {
                                isPossibleWeekRollover = false;
                            }
                            baseweek = gpsweek;
                            isBaseWeekSet = true;
                        }
                        if ( isPossibleWeekRollover )
                        {
                            if ( imuMsec < 21600000 )
                            {
                                gpsweek = (UInt16)(baseweek + 1);
                            }
                            else
                            {
                                gpsweek = baseweek;
                            }
                        }
                        
                        long gpsWeek_l = (long)gpsweek;

                        if (gpsweek == 0)
                        {
                            continue;
                        }

                        double imu_d = (double)imuMsec / 1000.0;
                        int imu_i = int.Parse(Math.Floor(imu_d).ToString());
                        DateTime dt = gpscal.GPStoDate(gpsWeek_l, imu_i);

                        double millisec = (imu_d - imu_i) * 1000.0f;
                        dt = dt.AddMilliseconds(millisec);
                        data.utc = dt;

                        // A record more than one second after the previous one is dropped, but it
                        // still becomes the new reference, so the next record is accepted if it is
                        // close to it. For example, after 10:00:00.0, a record at 10:00:05.0 is
                        // dropped and one at 10:00:05.1 is returned. A record that goes backwards
                        // has a negative difference and passes.
                        if (lastTSP != invalidDateTime)
                        {
                            var tdiff = dt - lastTSP;
                            if (tdiff.TotalSeconds <= 1.0)
                            {
                                // datetime order correct
                            }
                            else
                            {
                                // datetime order incorrect
                                lastTSP = dt;
                                continue;
                            }
                        }
                        lastTSP = dt;

                        // Scaling: position Int64 / 1E9, height Int32 / 1000, attitude Int16 or
                        // UInt16 / 100, so a raw heading of 12345 becomes 123.45.
                        data.lat = BitConverter.ToInt64(imu1data, 42) / 1E9;
                        data.lon = BitConverter.ToInt64(imu1data, 50) / 1E9;
                        data.altElla = BitConverter.ToInt32(imu1data, 58) / 1000.0;
                        data.roll = BitConverter.ToInt16(imu1data, 4) / 100.0;
                        data.pitch = BitConverter.ToInt16(imu1data, 2) / 100.0;
                        data.heading = BitConverter.ToUInt16(imu1data, 0) / 100.0;
                        data.insstatus = BitConverter.ToInt16(imu1data, 36);
                        // Any nonzero status marks the epoch invalid and zeroes its position; the
                        // time and attitude are kept.
                        if (data.insstatus != 0)
                        {
                            data.valid = false;
                            data.lat = 0;
                            data.lon = 0;
                            data.altElla = 0;
                        }
                        else
                        {
                            data.valid = true;
                        }

                        return data;
                    }
                }
                catch (EndOfStreamException)
                {
                    return new dataIMU.imu1data() { isEOF = true };
                }
            }
            return new dataIMU.imu1data() { isEOF = true };
        }

        /// <summary>
        /// Returns the next NOVATEL record with a nonzero week, reading position, height and
        /// attitude as doubles from its 96-byte body. End of stream returns an isEOF instance. A
        /// body cut short at the end breaks out of the loop instead, and the method then returns
        /// null.
        /// </summary>
        public dataIMU.imu1data getNextINSPVAS()
        {
            dataIMU.imu1data data = new dataIMU.imu1data();
            byte buf = 0x00;
            while (true)
            {
                try
                {
                    bool found = false;
                    while (synchead[0] != buf)
                    {
                        buf = binData.ReadByte();
                    }
                    found = true;
                    for (int i = 1; i < synchead.Length; i++)
                    {
                        buf = binData.ReadByte();
                        if (synchead[i] != buf)
                        {
                            found = false;
                            break;
                        }
                    }
                    if (found)
                    {
                        byte[] imu1data = binData.ReadBytes(96);
                        if (imu1data.Length < 96) break;

                        UInt16 gpsWeek = BitConverter.ToUInt16(imu1data, 0);
                        UInt32 SOW = BitConverter.ToUInt32(imu1data, 2);

                        long gpsWeek_l = (long)gpsWeek;
                        if (gpsWeek == 0)
                        {
                            continue;
                        }
                        double gpssec_d = (double)SOW / 1000.0;
                        int gpsec_i = int.Parse(Math.Floor(gpssec_d).ToString());
                        DateTime dt = gpscal.GPStoDate(gpsWeek_l, gpsec_i);

                        double millisec = (gpssec_d - gpsec_i) * 1000.0f;
                        dt = dt.AddMilliseconds(millisec);
                        data.utc = dt;

                        data.lat = BitConverter.ToDouble(imu1data, 18);
                        data.lon = BitConverter.ToDouble(imu1data, 26);
                        data.altElla = BitConverter.ToDouble(imu1data, 34);
                        data.roll = BitConverter.ToDouble(imu1data, 66);
                        data.pitch = BitConverter.ToDouble(imu1data, 74);
                        data.heading = BitConverter.ToDouble(imu1data, 82);
                        data.insstatus = BitConverter.ToInt16(imu1data, 90);
                        // An epoch is valid only if its position is neither (0, 0) nor (-90, 0)
                        // and its status is 3. Any other status also zeroes the position.
                        if ((data.lat == 0 && data.lon == 0) || (data.lat == -90 && data.lon == 0))
                        {
                            data.valid = false;
                        }
                        else
                        {
                            data.valid = true;
                        }
                        if (data.insstatus != 3)
                        {
                            data.valid = false;
                            data.lat = 0;
                            data.lon = 0;
                            data.altElla = 0;
                        }

                        return data;
                    }
                }
                catch (EndOfStreamException)
                {
                    return new dataIMU.imu1data() { isEOF = true };
                }
            }
            return null;
        }
    }
}
