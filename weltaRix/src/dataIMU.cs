/*
 * Reads navigation epochs (time, position, attitude and their standard deviations) from one of
 * three sources. The sources are a comma-separated post-processed text file, a post-processed
 * binary file with a .ppb extension, or a raw binary log handled by novatelBinSplitter. Every
 * readNext call shifts curr_data into prev_data and appends the new record to a rolling buffer of
 * at most 100 records. readBackPrev steps backward through that buffer and readNext replays
 * forward before reading new data. guessByTime moves this prev/curr pair until it brackets a
 * requested time and interpolates between them. The imuCalFast methods turn a scan angle and range
 * into a rotated offset vector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using tdotbin;


namespace weltaRix
{
    public class dataIMU
    {
        public FileStream fs;
        public StreamReader sr;
        public FileStream fspp;
        public StreamReader srpp;
        public BinaryReader srppb;


        /// <summary>
        /// One epoch of navigation data; which fields get filled depends on the source that
        /// produced it, and unfilled ones keep the constructor defaults.
        /// </summary>
        public class imu1data
        {
            public bool valid;

            public DateTime utc;

            public double lat;
            public double lon;
            public double altElla;

            public double heading;
            public double roll;
            public double pitch;

            public double gpsquality;

            public double sd_x;
            public double sd_y;
            public double sd_z;

            public double sd_r;
            public double sd_p;
            public double sd_h;

            public double sd;

            public int insstatus;

            public bool isEOF;

            public long sn;

            public int numSat;
            public double sd_horize;
            public double pdop;

            //imuCalFast4取得出來的
            public double x, y, z;

            /// <summary>
            /// Position and attitude start at -999, insstatus at -1 and utc at the Unix epoch. A
            /// text line with too few fields therefore comes back with these markers, and the seek
            /// map builder skips records whose time is still the epoch.
            /// </summary>
            public imu1data()
            {
                valid = false;
                sn = 0;
                utc = new DateTime(1970, 1, 1, 0, 0, 0);
                lat = -999;
                lon = -999;
                altElla = -999;
                heading = -999;
                roll = -999;
                pitch = -999;
                sd = 0;
                sd_x = 0;
                sd_y = 0;
                sd_z = 0;
                sd_r = 0;
                sd_p = 0;
                sd_h = 0;
                gpsquality = 0;
                insstatus = -1;
                numSat = 0;
                sd_horize = 0;
                pdop = 0;
                isEOF = false;

                x = 0; y = 0; z = 0;
            }
        }

        /// <summary>
        /// The two most recent records in read order; guessByTime interpolates between prev_data
        /// and curr_data, so both must be set before it is called.
        /// </summary>
        public imu1data curr_data;
        public imu1data prev_data;
        public string Model = "NovAtel SPAN-IGM-S1";
        public bool isPP;
        /// <summary>
        /// Chosen in the constructor from the post-processed file path: a .ppb extension selects
        /// binary records, any other non-empty path selects text lines, and an empty or null path
        /// selects the raw binary log.
        /// </summary>
        public bool isPPB;

        public insHeader insheader;
        public insStatus insstatus;

        /// <summary>
        /// Running count used only for .ppb records, giving them sn values 0, 1, 2 and so on in
        /// read order.
        /// </summary>
        public long recordSN;

        public List<DateTime> mark2s;

        private gpsCalc gpscal;

        /// <summary>
        /// Holds the last 100 records read at most; older ones are dropped from the front, which
        /// limits how far readBackPrev can step back.
        /// </summary>
        private LinkedList<imu1data> data_buffer;
        /// <summary>
        /// 0 means curr_data is the newest buffered record; a value of -k means the pair has been
        /// stepped k records back from the newest.
        /// </summary>
        private int buffer_pointer;

        public novatelBinSplitter imubin;
        public bool isVBR180;
        public bool isOEM7;

        /// <summary>
        /// Maps whole seconds since the Unix epoch to the text stream position reached after the
        /// first record in that second; built only in text mode.
        /// </summary>
        public SortedDictionary<long, long> seekMap;

        public dataIMU()
        {
        }
        /// <summary>
        /// Sets up the reader for the chosen source, then reads two records so prev_data and
        /// curr_data are both filled before any other call.
        /// </summary>
        public dataIMU(string imuDatafilePath, string imuPPDatafilePath, DateTime scanstarttime)
        {

            if (imuPPDatafilePath == null || imuPPDatafilePath == "")
            {
                isPP = false;
                isPPB = false;
            }
            else
            {
                // The extension test ignores case, so .PPB is treated the same as .ppb.
                if (System.IO.Path.GetExtension(imuPPDatafilePath).ToLower() == ".ppb")
                {
                    isPP = false;
                    isPPB = true;
                }
                else
                {
                    isPP = true;
                    isPPB = false;
                }
            }
            recordSN = 0;

            imubin = new novatelBinSplitter( imuDatafilePath,scanstarttime );
            isVBR180 = imubin.isVBR180;
            isOEM7 = imubin.isOEM7;
            mark2s = imubin.Mark2times;


            // For raw .imu logs, the offset is looked up in a companion file whose path replaces
            // every ".imu" in the original path with ".gnss". The result is written straight into
            // the splitter's GPStimeUTCOffset field.
            if (Path.GetExtension(imuDatafilePath).ToLower().Trim() == ".imu")
            {
                string gnssFilename = imuDatafilePath.Replace(".imu", ".gnss");
                getUtcOffsetFromGnssFile(gnssFilename, ref imubin.GPStimeUTCOffset);
            }
            
            gpscal = new gpsCalc();
            data_buffer = new LinkedList<imu1data>();
            buffer_pointer = 0;

            fspp = null;
            seekMap = isPP ? new SortedDictionary<long,long>() : null;
            
            srpp = null;
            srppb = null;

            if (isPP)
            {
                fspp = File.OpenRead(imuPPDatafilePath);
                // The text file is decoded as Shift_JIS, so Encoding.GetEncoding must be able to
                // supply that code page at run time.
                srpp = new StreamReader(fspp, Encoding.GetEncoding("Shift_JIS"));
            }
            if (isPP)
            {
                // The first 30 lines are treated as a header and skipped before any record is
                // parsed.
                for (int i = 0; i < 30; i++)
                {
                    srpp.ReadLine();
                }

                if (seekMap == null || (seekMap != null && seekMap.Count == 0))
                {
                    DateTime zero = new DateTime(1970,1,1,0,0,0);
                    seekMap = new SortedDictionary<long, long>();
                    // Reads every record once to build the seek map. Only the first record seen in
                    // each whole second is stored, and records with an epoch time are skipped.
                    while (srpp.Peek() != -1)
                    {
                        imu1data imu = readNext();
                        long utcTotalSeconds = (long)(imu.utc - zero).TotalSeconds;
                        if (!seekMap.ContainsKey(utcTotalSeconds) && imu.utc != zero)
                        {
                            seekMap.Add(utcTotalSeconds, fspp.Position);
                        }
                    }
                }
                // After the full scan the file is rewound and the 30 header lines skipped again,
                // so normal reading starts at the first record.
                fspp.Seek(0, SeekOrigin.Begin);

                for (int i = 0; i < 30; i++)
                {
                    srpp.ReadLine();
                }
            }
            if (isPPB)
            {
                // A .ppb file starts with a header block and a status block of fixed sizes; both
                // are read here so the reader is positioned at the first record. The header's base
                // time is later used to time-stamp every record.
                srppb = new BinaryReader(new FileStream(imuPPDatafilePath, FileMode.Open, FileAccess.Read));
                insheader = new insHeader();
                insheader.readFromBinaryReader(srppb, (int)insheader.BLOCKSIZE);
                
                insstatus = new insStatus();
                insstatus.readFromBinaryReader(srppb, (int)insstatus.BLOCKSIZE);
            }

            // Two reads are needed: the first sets curr_data and the second shifts it into
            // prev_data.
            readNext();
            readNext();
        }

        /// <summary>
        /// Steps the prev/curr pair one record back inside the buffer without touching any file.
        /// When no earlier pair exists, it leaves everything unchanged and returns the same
        /// curr_data.
        /// </summary>
        public imu1data readBackPrev()
        {
            // Needs at least one record before the new prev. For example, with 100 buffered
            // records and pointer 0, the pointer becomes -1, curr becomes index 98 and prev index
            // 97.
            if (data_buffer.Count() + buffer_pointer > 2)
            {
                buffer_pointer--;
                curr_data = data_buffer.ElementAt(data_buffer.Count() + buffer_pointer - 1);
                prev_data = data_buffer.ElementAt(data_buffer.Count() + buffer_pointer - 2);
            }
            return curr_data;
        }

        /// <summary>
        /// Scans a binary file for the six-byte pattern in buffer, skips a fixed gap after it, and
        /// reads a double from there. That value, truncated to six decimals, becomes the UTC
        /// offset.
        /// </summary>
        private void getUtcOffsetFromGnssFile(string gnssFilename,ref double utcOffset)
        {
            byte[] buffer = { 0xAA, 0x44, 0x12, 0x1C, 0x65, 0x00 };

            using (BinaryReader br = new BinaryReader(System.IO.File.OpenRead(gnssFilename)))
            {
                byte b = 0x00;

                // Kept as the result when the pattern is never found before the end of the file.
                utcOffset = -18;
                while (true)
                {
                    try
                    {
                        bool isOKed = false;
                        // Skips bytes until the first pattern byte appears.
                        while (b != buffer[0])
                        {
                            b = br.ReadByte();
                        }
                        isOKed = true;
                        // On a mismatch, b still holds the mismatched byte. If that byte equals
                        // the first pattern byte, the outer loop restarts matching from it without
                        // reading past it.
                        for (int i = 1; i < buffer.Length; i++)
                        {
                            b = br.ReadByte();
                            if (b != buffer[i])
                            {
                                isOKed = false;
                                break;
                            }
                        }
                        if (isOKed)
                        {
                            // Skips 6*4+18 = 42 bytes after the pattern before the eight bytes of
                            // the double.
                            for (int i = 0; i < 6 * 4 + 18; i++)
                            {
                                b = br.ReadByte();
                            }

                            // The eight bytes are converted in the machine's byte order.
                            double utcoffset = System.BitConverter.ToDouble(new byte[] { br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte() }, 0);
                            br.BaseStream.Seek(0, SeekOrigin.Begin);

                            utcOffset = utcoffset;

                            // Truncates the magnitude to six decimals while keeping the sign. For
                            // example, -18.0000004 becomes 18.0000004, then 18000000.4, then
                            // 18000000, and finally -18.
                            double sign = utcOffset < 0 ? -1 : 1;

                            utcOffset = Math.Abs(utcOffset);

                            utcOffset *= 1000000.0;
                            utcOffset = Math.Floor(utcOffset);
                            utcOffset /= 1000000.0;

                            utcOffset *= sign;

                            return;
                        }
                    }
                    catch (EndOfStreamException)
                    {
                        // Reaching the end without a match leaves the offset at its default.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Moves back 400 bytes from a seek map position and throws away the remainder of that
        /// line, so reading resumes at a line start at or before the target. This only has effect
        /// in text mode. The StreamReader's buffered data is discarded after the seek.
        /// </summary>
        public virtual void seekpp(long seekaddr)
        {
            if (isPP)
            {
                fspp.Seek(seekaddr - 400, SeekOrigin.Begin);
                srpp.DiscardBufferedData();
                srpp.ReadLine();
            }
        }



        
        /// <summary>
        /// Returns the next record in time order, first replaying buffered records if readBackPrev
        /// moved the pair back, and otherwise reading from the active source. At the end of the
        /// source it returns a fresh record with isEOF set; that record is not added to the buffer
        /// and does not change curr_data.
        /// </summary>
        public virtual imu1data readNext()
        {
            if (buffer_pointer == 0)
            {
                if (isPP)
                {
                    if (srpp.EndOfStream)
                    {
                        return new imu1data { isEOF = true };
                    }
                    string line = srpp.ReadLine();
                    string[] arroffset = line.Split(',');
                    imu1data localimudata = new imu1data();
                    int localarrnum = arroffset.Count();
                    // A line with fewer than 8 fields still yields a record, with default values,
                    // and it is buffered like any other. Numbers and dates are parsed with the
                    // current culture.
                    if (localarrnum >= 8)
                    {
                        string utctimestr = arroffset[1];

                        string[] timestamp = arroffset[1].Trim().Split(':');
                        double timestamp_hr = double.Parse(timestamp[0]);
                        double timestamp_min = double.Parse(timestamp[1]);
                        double timestamp_sec = double.Parse(timestamp[2]);

                        int sametimeadddate = 0;

                        // A seconds value of 60 or more is carried into minutes, hours and the
                        // day. For example, 23:59:60.5 becomes 00:00:00.5 on the next day.
                        if (timestamp_sec >= 60)
                        {
                            //Handle the sec
                            timestamp_sec -= 60;
                            timestamp_min = timestamp_min + 1;

                            if (timestamp_min >= 60)
                            {
                                timestamp_min -= 60;
                                timestamp_hr = timestamp_hr + 1;

                                if (timestamp_hr >= 24)
                                {
                                    timestamp_hr -= 24;
                                    sametimeadddate = 1;
                                }
                            }
                        }

                        DateTime tmpdatetime = DateTime.Parse(arroffset[0].Trim() + " 00:00:00");
                        DateTime tmpdatetime2 = tmpdatetime.AddDays((double)sametimeadddate);
                        DateTime tmpdatetime3 = tmpdatetime2.AddHours(timestamp_hr);
                        DateTime tmpdatetime4 = tmpdatetime3.AddMinutes(timestamp_min);
                        DateTime tmpdatetime5 = tmpdatetime4.AddSeconds(timestamp_sec);

                        localimudata.utc = tmpdatetime5;
                        localimudata.lat = Double.Parse(arroffset[2].Trim());
                        localimudata.lon = Double.Parse(arroffset[3].Trim());
                        localimudata.altElla = Double.Parse(arroffset[4].Trim());
                        localimudata.roll = Double.Parse(arroffset[5]);
                        localimudata.pitch = Double.Parse(arroffset[6]);
                        localimudata.heading = Double.Parse(arroffset[7]);

                        // Standard deviations and quality come from fields 14 to 17 and 20 to 23,
                        // so they are read only when the line has at least 24 fields.
                        if (localarrnum > 23)
                        {
                            localimudata.sd = Double.Parse(arroffset[14].Trim());
                            localimudata.sd_x = Double.Parse(arroffset[15].Trim());
                            localimudata.sd_y = Double.Parse(arroffset[16].Trim());
                            localimudata.sd_z = Double.Parse(arroffset[17].Trim());
                            localimudata.sd_r = Double.Parse(arroffset[20].Trim());
                            localimudata.sd_p = Double.Parse(arroffset[21].Trim());
                            localimudata.sd_h = Double.Parse(arroffset[22].Trim());
                            localimudata.gpsquality = Double.Parse(arroffset[23].Trim());
                        }
                        // Satellite count, horizontal deviation and pdop need at least 19 fields.
                        // In this text branch sn is never set and stays 0.
                        if (localarrnum > 18)
                        {
                            localimudata.numSat = Int32.Parse(arroffset[18].Trim());
                            localimudata.sd_horize = Double.Parse(arroffset[19].Trim());
                            localimudata.pdop = Double.Parse(arroffset[11].Trim());
                        }
                    }
                    // Every branch updates the pair and buffer the same way: the old curr becomes
                    // prev, and the buffer is trimmed back to 100 once it grows past that.
                    prev_data = curr_data;
                    curr_data = localimudata;
                    data_buffer.AddLast(localimudata);
                    if (data_buffer.Count() > 100)
                    {
                        data_buffer.RemoveFirst();
                    }
                    return localimudata;
                }
                else if (isPPB)
                {
                    insRecord insrecord = new insRecord();
                    // A trailing partial block shorter than a full record counts as end of data.
                    if (srppb.BaseStream.Length - srppb.BaseStream.Position < (int)insrecord.BLOCKSIZE)
                    {
                        return new imu1data { isEOF = true };
                    }
                    insrecord.readFromBinaryReader(srppb, (int)insrecord.BLOCKSIZE);

                    imu1data localimu1data = new imu1data();
                    // Record time is the header's base time plus the record's offset in seconds.
                    localimu1data.utc = insheader.insDataBaseGPSDatetime.AddSeconds(insrecord.secFronBaseTime);
                    localimu1data.lat = insrecord.Latitude;
                    localimu1data.lon = insrecord.Longitude;
                    localimu1data.altElla = insrecord.H_Ell;
                    localimu1data.roll = insrecord.Roll;
                    localimu1data.pitch = insrecord.Pitch;
                    localimu1data.heading = insrecord.Hdng;
                    localimu1data.sd = insrecord.StdDev;
                    localimu1data.sd_x = insrecord.SDEast;
                    localimu1data.sd_y = insrecord.SDNorth;
                    localimu1data.sd_z = insrecord.SDHeight;
                    localimu1data.sd_r = insrecord.RollSD;
                    localimu1data.sd_p = insrecord.PitchSD;
                    localimu1data.sd_h = insrecord.HdngSD;
                    localimu1data.gpsquality = insrecord.gps_q;
                    localimu1data.sn = recordSN++;

                    prev_data = curr_data;
                    curr_data = localimu1data;
                    data_buffer.AddLast(localimu1data);
                    if (data_buffer.Count() > 100)
                    {
                        data_buffer.RemoveFirst();
                    }
                    return localimu1data;
                }
                else
                {
                    // Raw mode takes whatever epoch the splitter builds, including its insstatus
                    // and isEOF values, and buffers it unconditionally.
                    imu1data localimu1data = imubin.getNextEpoch();

                    prev_data = curr_data;
                    curr_data = localimu1data;
                    data_buffer.AddLast(localimu1data);
                    if (data_buffer.Count() > 100)
                    {
                        data_buffer.RemoveFirst();
                    }
                    return localimu1data;
                }
            }
            else if (buffer_pointer < 0)
            {
                // Replays forward one buffered record using the same index arithmetic as
                // readBackPrev; once the pointer reaches 0, the next call reads from the source
                // again.
                buffer_pointer++;
                curr_data = data_buffer.ElementAt(data_buffer.Count() + buffer_pointer - 1);
                prev_data = data_buffer.ElementAt(data_buffer.Count() + buffer_pointer - 2);
                return curr_data;
            }
            else
            {
                // Any positive pointer value yields null.
                return null;
            }
        }

        /// <summary>
        /// Returns a record interpolated at currentUTC between the bracketing pair, or null when
        /// there is no data or the pair is rejected. At end of data it returns the EOF record
        /// itself. The shared prev/curr pair is left wherever the search stopped.
        /// </summary>
        public imu1data guessByTime(DateTime currentUTC)
        {
            imu1data tmpPrevData = prev_data;
            imu1data tmpCurrData = curr_data;

            if (curr_data == null)
            {
                return null;
            }

            // Every path through the loop body ends with a break or return, so it runs at most
            // once.
            while (!(tmpPrevData.utc <= currentUTC && currentUTC < tmpCurrData.utc))
            {
                // When the target is earlier than prev, the pair steps back until prev is at or
                // before it. The outer loop is left afterwards even if the target is not yet
                // bracketed.
                if (tmpPrevData.utc > currentUTC)
                {
                    DateTime lastPrevDataUTC = tmpPrevData.utc;
                    while (tmpPrevData.utc > currentUTC)
                    {
                        readBackPrev();
                        tmpPrevData = prev_data;
                        tmpCurrData = curr_data;
                        // When readBackPrev stops moving because the buffer is exhausted, prev's
                        // time repeats and the backward search ends.
                        if (lastPrevDataUTC == tmpPrevData.utc)
                        {
                            break;
                        }
                        lastPrevDataUTC = tmpPrevData.utc;
                    }
                    break;
                }
                // Otherwise records are read forward until prev <= currentUTC < curr or the data
                // runs out.
                while (true)
                {
                    curr_data = readNext();
                    if (curr_data.isEOF)
                    {
                        return curr_data;
                    }
                    tmpPrevData = prev_data;
                    tmpCurrData = curr_data;
                    if (tmpPrevData.utc <= currentUTC && currentUTC < tmpCurrData.utc)
                    {
                        break;
                    }
                }
                break;
            }

            TimeSpan currPassed = currentUTC - tmpPrevData.utc;
            TimeSpan prevPassed = tmpCurrData.utc - tmpPrevData.utc;

            // Fraction of the way from prev to curr. For example, prev at 10.0 s, curr at 10.2 s
            // and a target of 10.05 s give 0.05/0.2 = 0.25.
            double calProportion = currPassed.TotalMilliseconds / prevPassed.TotalMilliseconds;
            imu1data result = new imu1data();
            result.utc = currentUTC;

            // Quality and deviation values are copied from curr_data rather than interpolated.
            result.gpsquality = curr_data.gpsquality;

            result.sd = curr_data.sd;
            result.sd_x = curr_data.sd_x;
            result.sd_y = curr_data.sd_y;
            result.sd_z = curr_data.sd_z;

            result.sd_r = curr_data.sd_r;
            result.sd_p = curr_data.sd_p;
            result.sd_h = curr_data.sd_h;

            // A pair where either end sits at latitude -90 with longitude 0, or at 0,0, yields
            // null.
            if (tmpCurrData.lat == -90 && tmpCurrData.lon == 0 ||
               tmpPrevData.lat == -90 && tmpPrevData.lon == 0)
            {
                return null;
            }

            if (tmpCurrData.lat == 0 && tmpCurrData.lon == 0 ||
               tmpPrevData.lat == 0 && tmpPrevData.lon == 0)
            {
                return null;
            }

            // Only raw-log data is checked for status; both ends must report insstatus 3, or null
            // is returned.
            if (!isPP && !isPPB)
            {
                if (!(tmpCurrData.insstatus == 3 && tmpPrevData.insstatus == 3))
                {
                    return null;
                }
            }
            result.lat = calc(tmpCurrData.lat, tmpPrevData.lat, calProportion);
            // Longitude and heading use calc_degree so a crossing of the ±180 line is interpolated
            // the short way; the other values are plain linear.
            result.lon = calc_degree(tmpCurrData.lon, tmpPrevData.lon, calProportion);
            result.altElla = calc(tmpCurrData.altElla, tmpPrevData.altElla, calProportion);
            result.heading = calc_degree(tmpCurrData.heading, tmpPrevData.heading, calProportion);
            result.roll = calc(tmpCurrData.roll, tmpPrevData.roll, calProportion);
            result.pitch = calc(tmpCurrData.pitch, tmpPrevData.pitch, calProportion);

            result.lat = calc(tmpCurrData.lat, tmpPrevData.lat, calProportion);
            // The result keeps the serial number of the earlier record of the pair.
            result.sn = tmpPrevData.sn;

            result.numSat = curr_data.numSat;
            result.sd_horize = curr_data.sd_horize;
            result.pdop = curr_data.pdop;

            return result;
        }

        /// <summary>
        /// Plain linear interpolation: proportion 0 gives prev and 1 gives next.
        /// </summary>
        private double calc(double next, double prev, double proportion)
        {
            return prev + (next - prev) * proportion;
        }
        /// <summary>
        /// Linear interpolation that corrects the wrap only when the two angles have opposite signs
        /// and differ by more than 300. For example, prev 179, next -179 and proportion 0.75 shift
        /// next to 181, giving 180.5, which is returned as -179.5.
        /// </summary>
        public static double calc_degree(double next, double prev, double proportion)
        {
            if (next * prev < 0)
            {
                if (next - prev > 300)
                {
                    next -= 360;

                    double result = prev + (next - prev) * proportion;
                    if (result < -180)
                    {
                        result += 360;
                    }
                    return result;
                }
                else if (next - prev < -300)
                {
                    next += 360;

                    double result = prev + (next - prev) * proportion;
                    if (result > 180)
                    {
                        result -= 360;
                    }
                    return result;
                }
                else
                {
                    return prev + (next - prev) * proportion;
                }
            }
            else
            {
                return prev + (next - prev) * proportion;
            }
        }
        /// <summary>
        /// Interpolates along the shorter arc using C# remainder, which keeps the dividend's sign.
        /// For example, prev 350 and next 10 give an offset of -340; then 2*(-340) % 360 = -320,
        /// and -320 - (-340) = 20. Proportion 0.5 then gives 360, which is not wrapped back into
        /// range.
        /// </summary>
        public static double calc_degree2(double next, double prev, double proportion)
        {
            double circleOfDegree = 360.0;
            double offsetOfPrevAndNext = (next - prev) % circleOfDegree;
            double result = prev + (2 * offsetOfPrevAndNext % circleOfDegree - offsetOfPrevAndNext) * proportion;
            return result;
        }

        /// <summary>
        /// Builds a unit direction from the scan angle plus sro and roll, tilted out of plane by
        /// tva, with the first component's sign set by inuInverted. It rotates this by pitch and
        /// then heading and scales it by length. All angles are in radians.
        /// </summary>
        public quaternionCalc.xyz imuCalFast4(double scanRad, double length, int inuInverted, double roll, double pitch, double heading,double tva,double sro)
        {
            //tva:scan pitch offset
            //sro:scandata roll 補償

            double x = inuInverted * Math.Sin(Math.PI / 2 + tva) * Math.Cos(scanRad + sro + roll); //表示角度等於a+b, 這個負號是用來控制鏡射用的 GPS倒掛要改 reverse/GPS不倒掛不用改
            double y = Math.Sin(Math.PI / 2 + tva) * Math.Sin(scanRad + sro + roll); //看過去白天在右邊
            // With tva 0 this is cos(π/2) = 0, so the direction lies in the first two axes.
            double z = Math.Cos(Math.PI / 2 + tva);

            // PITCH

            double rollcos = Math.Cos(0.5 * -pitch);
            // Pitch step: a hand-expanded half-angle quaternion product q·v·q⁻¹. It leaves the
            // first component unchanged, so it rotates about the first axis.
            double rollsin = Math.Sin(0.5 * -pitch);
            double num16 = Math.Cos(0.5 * pitch);
            double num22 = Math.Sin(0.5 * pitch);
            double num5 = -num22 * x;
            double num20 = num16 * x;
            double num19 = num16 * z - num22 * y;
            double num18 = num16 * y + num22 * z;
            x = num5 * rollsin + rollcos * num20;
            z = rollcos * num19 + num18 * rollsin;
            y = rollcos * num18 - num19 * rollsin;

            // HEADING

            double headingcos = Math.Cos(0.5 * -heading);
            // Heading step: the same expansion, leaving the second component unchanged, so it
            // rotates about the second axis.
            double headingsin = Math.Sin(0.5 * -heading);
            double num = Math.Cos(0.5 * heading);
            double num12 = Math.Sin(0.5 * heading);
            num5 = -num12 * y;
            num20 = num * x - num12 * z;
            num19 = num * z + num12 * x;
            num18 = num * y;

            quaternionCalc.xyz pos = new quaternionCalc.xyz();

            // The output swaps axes: pos.y receives the rotated third component and pos.z the
            // rotated second component.
            pos.x = (headingcos * num20 + num19 * headingsin) * length;
            pos.y = (headingcos * num19 - num20 * headingsin) * length;
            pos.z = (num5 * headingsin + headingcos * num18) * length;

            return pos;
        }

        /// <summary>
        /// Performs the same arithmetic as imuCalFast4 step for step under other names: y1, y2 and
        /// x hold the first, second and third components. The final assignments reproduce the same
        /// swapped output order.
        /// </summary>
        public quaternionCalc.xyz imuCalFast4_test(double scanRad, double length, int inuInverted, double roll, double pitch, double heading, double tva, double sro)
        {
            //tva:scan pitch offset
            //sro:scandata roll 補償

            double length1 = length;
            double y1 = Math.Sin(Math.PI / 2 + tva) * Math.Cos(scanRad + sro + roll);
            double y2 = Math.Sin(Math.PI / 2 + tva) * Math.Sin(scanRad + sro + roll);
            double x = Math.Cos(Math.PI / 2 + tva);
            y1 *= inuInverted;
            double num2 = -pitch;
            double num4 = Math.Cos(0.5 * num2);
            double num23 = Math.Sin(0.5 * num2);
            double num17 = Math.Cos(-0.5 * num2);
            double num22 = Math.Sin(-0.5 * num2);
            double num5 = -num22 * y1;
            double num20 = num17 * y1;
            double num19 = num17 * x - num22 * y2;
            double num18 = num17 * y2 + num22 * x;
            y1 = num5 * num23 + num4 * num20;
            x = num4 * num19 + num18 * num23;
            y2 = num4 * num18 - num19 * num23;
            num2 = -heading;
            num4 = Math.Cos(0.5 * num2);
            double num10 = Math.Sin(0.5 * num2);
            double num16 = Math.Cos(-0.5 * num2);
            double num24 = Math.Sin(-0.5 * num2);
            num5 = -num24 * y2;
            num20 = num16 * y1 - num24 * x;
            num19 = num16 * x + num24 * y1;
            num18 = num16 * y2;
            y1 = num4 * num20 + num19 * num10;
            x = num4 * num19 - num20 * num10;
            y2 = num5 * num10 + num4 * num18;
            y1 *= length1;
            x *= length1;
            y2 *= length1;

            quaternionCalc.xyz pos = new quaternionCalc.xyz();

            pos.x = y1;
            pos.y = x;
            pos.z = y2;

            return pos;
        }

        /// <summary>
        /// Variant of imuCalFast4 without tva and sro; the scan direction always starts in the
        /// plane of the first two axes.
        /// </summary>
        public quaternionCalc.xyz imuCalFast3(double scanRad, double length, int inuInverted, double roll, double pitch, double heading)
        {
            double x = inuInverted * Math.Cos(scanRad + roll); //表示角度等於a+b, 這個負號是用來控制鏡射用的 GPS倒掛要改 reverse/GPS不倒掛不用改
            double y = Math.Sin(scanRad + roll); //看過去白天在右邊
            double z = 0;

            // PITCH

            double rollcos = Math.Cos(0.5 * -pitch);
            double rollsin = Math.Sin(0.5 * -pitch);
            double num16 = Math.Cos(0.5 * pitch);
            double num22 = Math.Sin(0.5 * pitch);
            double num5 = -num22 * x;
            double num20 = num16 * x;
            // Because z starts at 0, the z terms of the pitch product drop out here.
            double num19 = -num22 * y;
            double num18 = num16 * y;
            x = num5 * rollsin + rollcos * num20;
            z = rollcos * num19 + num18 * rollsin;
            y = rollcos * num18 - num19 * rollsin;

            // HEADING

            double headingcos = Math.Cos(0.5 * -heading);
            double headingsin = Math.Sin(0.5 * -heading);
            double num = Math.Cos(0.5 * heading);
            double num12 = Math.Sin(0.5 * heading);
            num5 = -num12 * y;
            num20 = num * x - num12 * z;
            num19 = num * z + num12 * x;
            num18 = num * y;

            quaternionCalc.xyz pos = new quaternionCalc.xyz();

            // The output uses the same axis order as imuCalFast4, with the rotated third component
            // in pos.y.
            pos.x = (headingcos * num20 + num19 * headingsin) * length;
            pos.y = (headingcos * num19 - num20 * headingsin) * length;
            pos.z = (num5 * headingsin + headingcos * num18) * length;

            return pos;
        }

        public void fileclose()
        {
        }
        ~dataIMU()
        {
        }
    }
}
