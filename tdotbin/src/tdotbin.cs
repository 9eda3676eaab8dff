/*
 * Defines a fixed-layout binary format for INS status and point-cloud blocks, plus helpers that
 * convert values to and from byte arrays. Each record class keeps its fields public, and its
 * readFromByteArray and writeToByteArray walk those fields in the same order through a byteArray,
 * so the two methods must stay in step for a block to round-trip. Writers end each block with
 * fill(BLOCKSIZE). The header and the first point record type pack a pulse count and two flags
 * into one byte just before writing, and unpack it just after a successful read. tdotBinData and
 * tdotBinData2 group headers and record lists, and can hold an open file stream that Dispose or
 * the finaliser releases.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace tdotbin
{
    /// <summary>
    /// Shared constants: the format version, two 4-character tags, and the block ids that the
    /// record classes store in their dataBlockId field.
    /// </summary>
    public class tdotConst
    {
        public static uint VERSION_MAJOR = 1;
        public static uint VERSION_MINOR = 0;

        /// <summary>
        /// SEPARATOR is the default separator of all four record classes, and each of them writes
        /// it with width 4.
        /// </summary>
        public static String FILE_IDENTIFIER = "AOST";
        public static String SEPARATOR = "AOPP";

        /// <summary>
        /// Sentinel that DatetimeFromByteArray returns when the text cannot be parsed, so a stored
        /// time equal to it cannot be told apart from a failed read.
        /// </summary>
        public static DateTime INVALID_DATETIME = new DateTime(1970, 1, 1, 0, 0, 0);

        /// <summary>
        /// Each id is stored as one byte in a block's dataBlockId field. The values run 1, 2, 3,
        /// then 5, 6, 7, because POINTCLOUD_HEADER_5 restarts the count at 5 and the next two
        /// follow it.
        /// </summary>
        public enum dataBlockId
        {
            INS_HEADER_1 = 1,
            INS_STATUS_2,
            INS_RECORD_3,
            POINTCLOUD_HEADER_5 = 5,
            POINT_CLOUD_RECORD_6,
            POINT_CLOUD_RECORD2_7,
        };
        
    }

    /// <summary>
    /// Static converters between values and byte arrays for the fixed-width fields. Most catch
    /// every exception and return a fixed default instead, so a failed conversion reaches the
    /// caller looking like a stored zero or an empty value.
    /// </summary>
    public class util
    {
        //extracting
        public static DateTime DatetimeFromByteArray(byte[] datetimeBinary20)
        {
            try
            {
                // The text is read as Shift-JIS and trailing NULs and spaces are removed before
                // parsing. After the point come the milliseconds and a 0, as byteArray writes the
                // field. Any parse failure returns INVALID_DATETIME.
                return DateTime.ParseExact(Encoding.GetEncoding("sjis").GetString(datetimeBinary20).TrimEnd('\0', ' '), "yyyyMMdd-HHmmss.fff0", null);
            }
            catch (Exception e)
            {
                // Also reached when the array is null or the encoding cannot be obtained, since
                // the whole conversion sits inside the try.
                return tdotConst.INVALID_DATETIME;
            }
        }

        public static byte[] DatetimeToByteArray(DateTime dt)
        {
            try
            {
                // The milliseconds are followed by a 0, so a time at 12:34:56.5 produces
                // "20240101-123456.5000". That is 20 characters, the width the reader expects.
                String work = dt.ToString("yyyyMMdd-HHmmss.fff0");
                return Encoding.GetEncoding("sjis").GetBytes(work);
            }
            catch (Exception e)
            {
                // Failure yields 20 zero bytes, the same width as a formatted value. Read back,
                // they trim to an empty string, fail to parse and give INVALID_DATETIME.
                return new byte[20];
            };
        }

        public static UInt32 uintFromByteArray(byte[] byte4)
        {
            try
            {
                // BitConverter reads the first 4 bytes in the host's byte order and ignores
                // anything past index 3. A null array or one shorter than 4 bytes throws, and the
                // method returns 0.
                return System.BitConverter.ToUInt32(byte4, 0);
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        public static byte[] uintToByteArray(UInt32 uint4)
        {
            try
            {
                // GetBytes returns 4 bytes in host byte order, the same layout uintFromByteArray
                // reads back.
                return System.BitConverter.GetBytes(uint4);
            }
            catch (Exception e)
            {
                return new byte[4];
            }
        }

        public static UInt64 ulongFromByteArray(byte[] byte8)
        {
            try
            {
                // Reads bytes 0 to 7. A null array or one with fewer than 8 bytes throws and gives
                // 0.
                return System.BitConverter.ToUInt64(byte8, 0);
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        /// <summary>
        /// The result is always 8 bytes.
        /// </summary>
        public static byte[] ulongToByteArray(UInt64 ulong64)
        {
            try
            {
                return System.BitConverter.GetBytes(ulong64);
            }
            catch (Exception e)
            {
                return new byte[8];
            }
        }        

        public static byte byteFromByteArray(byte[] byte1)
        {
            try
            {
                // An empty or null array throws here, and the method returns 0.
                return byte1[0];
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        public static byte[] byteToByteArray(byte byte1)
        {
            try
            {
                return new byte[] { byte1 };
            }
            catch (Exception e)
            {
                return new byte[1];
            }
        }

        public static Double doubleFromByteArray(byte[] byte4)
        {
            try
            {
                return System.BitConverter.ToDouble(byte4, 0);
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        public static byte[] doubleToByteArray(double double8)
        {
            try
            {

                // GetBytes gives 8 bytes in host byte order.
                return System.BitConverter.GetBytes(double8);
            }
            catch (Exception e)
            {
                return new byte[4];
            }
        }

        //bytesForString must be preset to handle right target length  
        public static string stringFronByteArray(byte[] bytesForString)
        {
            // The bytes are decoded as ASCII text. Example: bytes 41 42 give "AB".
            return Encoding.ASCII.GetString(bytesForString);
        }

        /// <summary>
        /// Produces exactly length ASCII bytes. The string is first padded with length spaces, so
        /// it is never shorter than length, and then it is cut to length. Example: ("AB", 4)
        /// becomes "AB    " and copies A, B, space, space; ("ABCDEF", 4) copies A, B, C, D.
        /// </summary>
        public static byte[] stringToByteArray(String str, int length)
        {
            // A null str turns into all spaces, because appending to null in C# yields just the
            // appended text.
            for (int i = 0; i < length; i++) str += " ";
            // Encoding.ASCII writes one byte per character and turns non-ASCII characters into
            // '?', so the byte count matches the padded character count.
            byte[] source = Encoding.ASCII.GetBytes(str);
            byte[] target = new byte[length];
            for (int j = 0; j < length; j++)
            {
                target[j] = source[j];
            }

            return target;
        }

        /// <summary>
        /// Returns numberOfByte zero bytes. A count of zero gives an empty array, and a negative
        /// count throws at array creation, which nothing here catches.
        /// </summary>
        public static byte[] makeSpareBytes(int numberOfByte)
        {
            byte[] source = new byte[numberOfByte];

            for (int i = 0; i < numberOfByte; i++)
            {
                source[i] = 0;
            }

            return source;
        }

        /// <summary>
        /// Copies length bytes starting at offset. If the range runs past the end, for example
        /// offset 8 and length 4 on a 10-byte array, the read at index 10 throws and a single zero
        /// byte comes back instead of the requested length.
        /// </summary>
        public static byte[] subbyte(byte[] source, int offset, int length)
        {
            try
            {
                byte[] target = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    target[i] = source[offset + i];
                }
                return target;
            }
            catch (Exception e)
            {
                return new byte[1];
            }
        }

        /// <summary>
        /// source is passed by ref, so the caller's variable ends up holding the resized array.
        /// Example: 3 bytes plus 2 gives 5, with the added bytes at indices 3 and 4. source must
        /// not be null, because its Length is read before Array.Resize.
        /// </summary>
        public static void appendByteArray(ref byte[] source, byte[] additional)
        {
            int offset = source.Length;
            Array.Resize(ref source, source.Length + additional.Length);
            Array.Copy(additional, 0, source, offset, additional.Length);
        }


    }

    /// <summary>
    /// Groups one point-cloud header with its list of records. Both start empty.
    /// </summary>
    public class pointCloudData
    {
        public pointCloudHeader pointcloudheader;
        public List<pointCloudRecord> pointcloudrecords;
        public pointCloudData()
        {
            pointcloudheader = new pointCloudHeader();
            pointcloudrecords = new List<pointCloudRecord>();
        }

        public pointCloudData(byte[] ba)
        {
            pointcloudheader = new pointCloudHeader();
            pointcloudrecords = new List<pointCloudRecord>();
        }
    }



    /// <summary>
    /// Status block made of a 4-character separator, a one-byte id and 60 Double values: the
    /// minimum, maximum and average of 20 quantities. fill is given BLOCKSIZE 512 at the end of
    /// writing.
    /// </summary>
    public class insStatus : formatbase
    {
        /// <summary>
        /// Only writeToByteArray uses this value; the read side never refers to it.
        /// </summary>
        public int BLOCKSIZE = 512;
        /// <summary>
        /// These defaults are what a newly built object writes. A read replaces them with whatever
        /// the block holds.
        /// </summary>
        public string separator = tdotConst.SEPARATOR;
        public byte dataBlockId = (byte)tdotConst.dataBlockId.INS_STATUS_2;

        public Double Latitude_min;
        public Double Latitude_max;
        public Double Latitude_ave;
        public Double Longitude_min;
        public Double Longitude_max;
        public Double Longitude_ave;
        public Double H_Ell_min;
        public Double H_Ell_max;
        public Double H_Ell_ave;

        public Double VEast_min;
        public Double VEast_max;
        public Double VEast_ave;
        public Double VNorth_min;
        public Double VNorth_max;
        public Double VNorth_ave;
        public Double VUp_min;
        public Double VUp_max;
        public Double VUp_ave;

        public Double PDOP_min;
        public Double PDOP_max;
        public Double PDOP_ave;
        public Double HDOP_min;
        public Double HDOP_max;
        public Double HDOP_ave;
        public Double VDOP_min;
        public Double VDOP_max;
        public Double VDOP_ave;

        public Double StdDev_min;
        public Double StdDev_max;
        public Double StdDev_ave;
        public Double SDEast_min;
        public Double SDEast_max;
        public Double SDEast_ave;
        public Double SDNorth_min;
        public Double SDNorth_max;
        public Double SDNorth_ave;
        public Double SDHeight_min;
        public Double SDHeight_max;
        public Double SDHeight_ave;

        public Double RollSD_min;
        public Double RollSD_max;
        public Double RollSD_ave;
        public Double PitchSD_min;
        public Double PitchSD_max;
        public Double PitchSD_ave;
        public Double HdngSD_min;
        public Double HdngSD_max;
        public Double HdngSD_ave;

        public Double E_Sep_min;
        public Double E_Sep_max;
        public Double E_Sep_ave;
        public Double N_Sep_min;
        public Double N_Sep_max;
        public Double N_Sep_ave;
        public Double H_Sep_min;
        public Double H_Sep_max;
        public Double H_Sep_ave;

        public Double NS_min;
        public Double NS_max;
        public Double NS_ave;

        public override bool readFromByteArray(byte[] byte256)
        {
            // A byteArray is built over the input, and seek() runs before the first get. The gets
            // are chained with &&, so the first one that returns false stops the chain. Fields
            // after it keep their previous values, and the method returns false.
            byteArray b = new byteArray(byte256);
            b.seek();
            return
            (
            b.get(ref this.separator, 4) &&
            b.get(ref this.dataBlockId) &&
            b.get(ref this.Latitude_min) &&
            b.get(ref this.Latitude_max) &&
            b.get(ref this.Latitude_ave) &&
            b.get(ref this.Longitude_min) &&
            b.get(ref this.Longitude_max) &&
            b.get(ref this.Longitude_ave) &&
            b.get(ref this.H_Ell_min) &&
            b.get(ref this.H_Ell_max) &&
            b.get(ref this.H_Ell_ave) &&

            b.get(ref this.VEast_min) &&
            b.get(ref this.VEast_max) &&
            b.get(ref this.VEast_ave) &&
            b.get(ref this.VNorth_min) &&
            b.get(ref this.VNorth_max) &&
            b.get(ref this.VNorth_ave) &&
            b.get(ref this.VUp_min) &&
            b.get(ref this.VUp_max) &&
            b.get(ref this.VUp_ave) &&

            b.get(ref this.PDOP_min) &&
            b.get(ref this.PDOP_max) &&
            b.get(ref this.PDOP_ave) &&
            b.get(ref this.HDOP_min) &&
            b.get(ref this.HDOP_max) &&
            b.get(ref this.HDOP_ave) &&
            b.get(ref this.VDOP_min) &&
            b.get(ref this.VDOP_max) &&
            b.get(ref this.VDOP_ave) &&

            b.get(ref this.StdDev_min) &&
            b.get(ref this.StdDev_max) &&
            b.get(ref this.StdDev_ave) &&
            b.get(ref this.SDEast_min) &&
            b.get(ref this.SDEast_max) &&
            b.get(ref this.SDEast_ave) &&
            b.get(ref this.SDNorth_min) &&
            b.get(ref this.SDNorth_max) &&
            b.get(ref this.SDNorth_ave) &&
            b.get(ref this.SDHeight_min) &&
            b.get(ref this.SDHeight_max) &&
            b.get(ref this.SDHeight_ave) &&

            b.get(ref this.RollSD_min) &&
            b.get(ref this.RollSD_max) &&
            b.get(ref this.RollSD_ave) &&
            b.get(ref this.PitchSD_min) &&
            b.get(ref this.PitchSD_max) &&
            b.get(ref this.PitchSD_ave) &&
            b.get(ref this.HdngSD_min) &&
            b.get(ref this.HdngSD_max) &&
            b.get(ref this.HdngSD_ave) &&

            b.get(ref this.E_Sep_min) &&
            b.get(ref this.E_Sep_max) &&
            b.get(ref this.E_Sep_ave) &&
            b.get(ref this.N_Sep_min) &&
            b.get(ref this.N_Sep_max) &&
            b.get(ref this.N_Sep_ave) &&
            b.get(ref this.H_Sep_min) &&
            b.get(ref this.H_Sep_max) &&
            b.get(ref this.H_Sep_ave) &&
            b.get(ref this.NS_min) &&
            b.get(ref this.NS_max) &&
            b.get(ref this.NS_ave) 
            );
        }

        /// <summary>
        /// Appends fields in exactly the order readFromByteArray reads them. Adding, removing or
        /// reordering a field on only one side would misalign every later value.
        /// </summary>
        public override byte[] writeToByteArray()
        {
            byteArray work = new byteArray();

            work.append(this.separator, 4);
            work.append(this.dataBlockId);
            work.append(Latitude_min);
            work.append(Latitude_max);
            work.append(Latitude_ave);
            work.append(Longitude_min);
            work.append(Longitude_max);
            work.append(Longitude_ave);
            work.append(H_Ell_min);
            work.append(H_Ell_max);
            work.append(H_Ell_ave);

            work.append(VEast_min);
            work.append(VEast_max);
            work.append(VEast_ave);
            work.append(VNorth_min);
            work.append(VNorth_max);
            work.append(VNorth_ave);
            work.append(VUp_min);
            work.append(VUp_max);
            work.append(VUp_ave);

            work.append(PDOP_min);
            work.append(PDOP_max);
            work.append(PDOP_ave);
            work.append(HDOP_min);
            work.append(HDOP_max);
            work.append(HDOP_ave);
            work.append(VDOP_min);
            work.append(VDOP_max);
            work.append(VDOP_ave);

            work.append(StdDev_min);
            work.append(StdDev_max);
            work.append(StdDev_ave);
            work.append(SDEast_min);
            work.append(SDEast_max);
            work.append(SDEast_ave);
            work.append(SDNorth_min);
            work.append(SDNorth_max);
            work.append(SDNorth_ave);
            work.append(SDHeight_min);
            work.append(SDHeight_max);
            work.append(SDHeight_ave);

            work.append(RollSD_min);
            work.append(RollSD_max);
            work.append(RollSD_ave);
            work.append(PitchSD_min);
            work.append(PitchSD_max);
            work.append(PitchSD_ave);
            work.append(HdngSD_min);
            work.append(HdngSD_max);
            work.append(HdngSD_ave);

            work.append(E_Sep_min);
            work.append(E_Sep_max);
            work.append(E_Sep_ave);
            work.append(N_Sep_min);
            work.append(N_Sep_max);
            work.append(N_Sep_ave);
            work.append(H_Sep_min);
            work.append(H_Sep_max);
            work.append(H_Sep_ave);

            work.append(NS_min);
            work.append(NS_max);
            work.append(NS_ave);
            work.fill(BLOCKSIZE);

            return work.toArray();
        }
    }

    /// <summary>
    /// Point-cloud header: coordinate system code, base time, an 80-character application name,
    /// record count, INS link, a packed pulse byte and category bytes.
    /// </summary>
    public class pointCloudHeader : formatbase
    {
        public int BLOCKSIZE = 128;
        public string separator = tdotConst.SEPARATOR;
        public byte dataBlockId = (byte)tdotConst.dataBlockId.POINTCLOUD_HEADER_5;

        public UInt16 epsg;              //coorinate CRS
        public DateTime pointCloudDataBaseGPSDatetime;    //POINT_CLOUD_DATA_BASE_GPS_DATETIME                
        public String dataIsCreatedByApplication;     //DATA_IS_CREATED
        public UInt64 numberOfPointCouldRecords;    //NUMBER_OF_POINTCLOUDS_RECORDS
        public UInt32 correspondingInsDataID;       //CORRESPONDING_INS_DATE_ID                
        /// <summary>
        /// pulseData is the stored form of totalPulse and the two enabled flags. packPulseData and
        /// unpackPulseData convert between them.
        /// </summary>
        public byte pulseData;
        public byte totalPulse;
        public bool isFirstPulseEnabled;
        public bool isLastPulseEnabled;
        public byte layer;
        public byte cat1;
        public byte cat2;
        public byte cat_r;
        public byte cat_g;
        public byte cat_b;
        public byte[] spare;

        /// <summary>
        /// Uses the same chained reads as insStatus. totalPulse and the flags are set only after
        /// every get succeeds, so after a failed read they keep their old values.
        /// </summary>
        public override bool readFromByteArray(byte[] byte128)
        {
            byteArray work = new byteArray(byte128);
            work.seek();
            if (!(
                work.get(ref this.separator, 4) &&
                work.get(ref this.dataBlockId) && 
                work.get(ref this.epsg) &&
                work.get(ref this.pointCloudDataBaseGPSDatetime) &&
                work.get(ref this.dataIsCreatedByApplication, 80) &&
                work.get(ref this.numberOfPointCouldRecords) &&
                work.get(ref this.correspondingInsDataID) &&
                work.get(ref this.pulseData) &&
                work.get(ref this.layer) &&
                work.get(ref this.cat1) &&
                work.get(ref this.cat2) &&
                work.get(ref this.cat_r) &&
                work.get(ref this.cat_g) &&
                work.get(ref this.cat_b)
            )) return false;

            // Must come after the gets, since it decodes the pulseData value they have just filled
            // in.
            unpackPulseData();

            return true;
    }

        public override byte[] writeToByteArray()
        {
            // Runs before any append, so pulseData is rebuilt from totalPulse and the two flags. A
            // value assigned to pulseData directly is overwritten here.
            packPulseData();

            byteArray work = new byteArray();
            
            work.append(this.separator, 4);
            work.append(this.dataBlockId);
            work.append(this.epsg);                                         //COORDINATE_TYPE
            work.append(this.pointCloudDataBaseGPSDatetime);               //POINT_CLOUD_DATA_BASE_GPS_DATETIME                
            // Width 80 must equal the width passed to get in readFromByteArray for the fields
            // after it to line up.
            work.append(this.dataIsCreatedByApplication, 80);      //DATA_IS_CREATED
            work.append(this.numberOfPointCouldRecords);                    //NUMBER_OF_POINTCLOUDS_RECORDS
            work.append(this.correspondingInsDataID);                       //CORRESPONDING_INS_DATE_ID                
            work.append(pulseData);
            work.append(layer);
            work.append(cat1);
            work.append(cat2);
            work.append(cat_r);
            work.append(cat_g);
            work.append(cat_b);

            work.fill(BLOCKSIZE);

            return work.toArray();
        }


        /// <summary>
        /// Bits 2 to 7 hold the pulse count, bit 0 the first flag and bit 1 the last flag. Example:
        /// pulseData 13 (binary 1101) gives 13 &amp; 0xFC = 12, shifted right by 2 to totalPulse 3.
        /// Bit 0 is set, so first is true; bit 1 is clear, so last is false.
        /// </summary>
        void unpackPulseData()
        {
            this.totalPulse = (byte)((pulseData & 0xFC) >> 2);
            this.isFirstPulseEnabled = ((this.pulseData & 1) == 1);
            this.isLastPulseEnabled = ((this.pulseData & 2) == 2);
        }
        /// <summary>
        /// Reverses unpackPulseData. Example: totalPulse 3 with first true and last false gives 12
        /// | 1 = 13. Only 6 bits of the count survive: totalPulse 64 shifts to 256, and the byte
        /// cast leaves 0.
        /// </summary>
        void packPulseData()
        {
            this.pulseData = (byte)(

                        (this.totalPulse << 2) |
                        (this.isFirstPulseEnabled ? 1 : 0) |
                        (this.isLastPulseEnabled ? 2 : 0)
                );
        }
    }

    /// <summary>
    /// One point: time offset, coordinates, intensity, angle, colour, packed pulse byte, distance,
    /// INS record link and category bytes. fill is given BLOCKSIZE 64.
    /// </summary>
    public class pointCloudRecord : formatbase
    {
        public int BLOCKSIZE = 64;
        public string separator = tdotConst.SEPARATOR;
        public byte dataBlockId = (byte)tdotConst.dataBlockId.POINT_CLOUD_RECORD_6;

        public double secFronBaseTime;
        public double x;
        public double y;
        public double z;
        public float intensity;
        public float angle;
        public byte r;
        public byte g;
        public byte b;
        public byte pulseData;

        /// <summary>
        /// pulseNum, isFirstPulse and isLastPulse are not stored on their own. They travel inside
        /// pulseData with the same bit layout as pointCloudHeader.
        /// </summary>
        public byte pulseNum;
        public bool isFirstPulse;
        public bool isLastPulse;
        public double distance;
        public uint correspondingInsRecordSN;
        public byte layer;
        public byte cat1;
        public byte cat2;

        //unpack trivial data
        public override bool readFromByteArray(byte[] byte64)
        {
            // Same chain as the header: the read stops at the first failed get, and pulseData is
            // decoded only after all gets succeed.
            byteArray work = new byteArray(byte64);
            work.seek();
            if (!(
                work.get(ref this.separator, 4) &&
                work.get(ref this.dataBlockId) &&
                work.get(ref this.secFronBaseTime) &&
                work.get(ref this.x) &&
                work.get(ref this.y) &&
                work.get(ref this.z) &&
                work.get(ref this.intensity) &&
                work.get(ref this.angle) &&
                work.get(ref this.r) &&
                work.get(ref this.g) &&
                work.get(ref this.b) &&
                work.get(ref this.pulseData) &&
                work.get(ref this.distance) &&
                work.get(ref this.correspondingInsRecordSN) &&
                work.get(ref this.layer) &&
                work.get(ref this.cat1) &&
                work.get(ref this.cat2)
            )) return false;

            unpackPulseData();

            return true;
        }

        //pack trivial data
        public override byte[] writeToByteArray()
        {
            // Rebuilds pulseData from pulseNum and the two flags before it is appended, so those
            // three fields, not pulseData, are what gets written.
            packPulseData();

            byteArray work = new byteArray();
            work.append(this.separator, 4);
            work.append(this.dataBlockId);
            work.append(this.secFronBaseTime);
            work.append(this.x);
            work.append(this.y);
            work.append(this.z);
            work.append(this.intensity);
            work.append(this.angle);
            work.append(this.r);
            work.append(this.g);
            work.append(this.b);
            work.append(this.pulseData);
            // From here on, the order must match the read side: distance, INS record link, layer,
            // cat1, cat2.
            work.append(distance);
            work.append(correspondingInsRecordSN);
            work.append(layer);
            work.append(cat1);
            work.append(cat2);
            work.fill(BLOCKSIZE);

            return work.toArray();
        }

        void unpackPulseData()
        {
            // Example with the same layout: pulseData 6 (binary 110) gives 6 & 0xFC = 4, shifted
            // right by 2 to pulseNum 1. isFirstPulse is false and isLastPulse is true.
            this.pulseNum = (byte)((pulseData & 0xFC) >> 2);
            this.isFirstPulse = ((this.pulseData & 1) == 1);
            this.isLastPulse = ((this.pulseData & 2) == 2);
        }
        void packPulseData()
        {
            // A pulseNum above 63 loses its top bits in the byte cast, so it comes back smaller
            // after a round trip.
            this.pulseData = (byte)(
                        (this.pulseNum << 2) |
                        (this.isFirstPulse ? 1 : 0) |
                        (this.isLastPulse ? 2 : 0)
                );
        }
    }

    /// <summary>
    /// Compact point layout with fill given BLOCKSIZE 52. echoNo is a plain byte and is not packed
    /// with flag bits as in pointCloudRecord.
    /// </summary>
    public class pointCloudRecord2 : formatbase
    {
        public int BLOCKSIZE = 52;
        public string separator = tdotConst.SEPARATOR;
        public byte dataBlockId = (byte)tdotConst.dataBlockId.POINT_CLOUD_RECORD2_7;

        public double x;
        public double y;
        public double z;
        public float intensity;
        public byte r;
        public byte g;
        public byte b;
        public byte echoNo;
        public byte STn;
        public float pdop;
        public float h_sd;
        public float v_sd;
        public byte spare1;
        public byte spare2;

        //pack trivial data
        public override byte[] writeToByteArray()
        {
            // The append order here sets the block layout: separator, id, x, y, z, intensity, the
            // three colour bytes, echoNo, STn, the three float quality values, then the two spare
            // bytes.
            byteArray work = new byteArray();
            work.append(this.separator, 4);
            work.append(this.dataBlockId);
            work.append(this.x);
            work.append(this.y);
            work.append(this.z);
            work.append(this.intensity);
            work.append(this.r);
            work.append(this.g);
            work.append(this.b);
            work.append(this.echoNo);
            work.append(this.STn);
            work.append(this.pdop);
            work.append(this.h_sd);
            work.append(this.v_sd);
            work.append(this.spare1);
            work.append(this.spare2);
            work.fill(BLOCKSIZE);

            return work.toArray();
        }
    }

    /// <summary>
    /// Container for a whole file: one fileHeader, lists of INS and point-cloud data blocks, and an
    /// optional read-write stream on the file.
    /// </summary>
    public class tdotBinData : IDisposable
    {
        public fileHeader fileheader;
        public List<insData> insdatas;
        public List<pointCloudData> pointclouddatas;

        /// <summary>
        /// In-memory form: no stream is opened.
        /// </summary>
        public tdotBinData()
        {
            fileheader = new fileHeader();
            insdatas = new List<insData>();
            pointclouddatas = new List<pointCloudData>();
            bfilefs = null;
        }

        /// <summary>
        /// fileheader and the lists are always created empty. Outside in-memory mode the file
        /// must already exist, because FileMode.Open throws if it is absent, and
        /// it is opened for read and write.
        /// </summary>
        public tdotBinData(string tdbfilepath, bool inMemoryMode)
        {
            fileheader = new fileHeader();
            insdatas = new List<insData>();
            pointclouddatas = new List<pointCloudData>();
            // With inMemoryMode true, bfilefs stays at its default of null, which Dispose and the
            // finaliser both treat as nothing to close.
            if (!inMemoryMode)
            {
                // If the open throws, the exception leaves the constructor and no stream is held.
                bfilefs = new System.IO.FileStream(tdbfilepath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
            }
        }

        /// <summary>
        /// Closes the file stream of a file-backed instance at once, so the file is not held until
        /// the finaliser runs.
        /// </summary>
        public void Dispose()
        {
            // Setting bfilefs to null afterwards makes a second Dispose, and the later finaliser,
            // skip the close.
            if (bfilefs != null)
            {
                bfilefs.Close();
                bfilefs = null;
            }
        }

        /// <summary>
        /// Closes a stream that Dispose has not already released, then clears every reference.
        /// Before dropping each list, it walks each insData's records and each pointCloudData's
        /// records and sets them to null.
        /// </summary>
        ~tdotBinData()
        {
            if (bfilefs != null)
            {
                bfilefs.Close();
                bfilefs.Dispose();
                bfilefs = null;
            }
            if (fileheader != null)
            {
                fileheader = null;
            }

            if (insdatas != null)
            {
                // Elements are set to null in place by index. The loop expects each insData and
                // its insrecords list to be non-null.
                for (int i = 0; i < insdatas.Count; i++)
                {
                    insdatas[i].insheader = null;
                    insdatas[i].insstatus = null;
                    for (int j = 0; j < insdatas[i].insrecords.Count; j++)
                    {
                        insdatas[i].insrecords[j] = null;
                    }
                    insdatas[i] = null;
                }
                insdatas = null;
            }

            if (pointclouddatas != null)
            {
                for (int i = 0; i < pointclouddatas.Count; i++)
                {
                    pointclouddatas[i].pointcloudheader = null;
                    for (int j = 0; j < pointclouddatas[i].pointcloudrecords.Count; j++)
                    {
                        pointclouddatas[i].pointcloudrecords[j] = null;
                    }
                    pointclouddatas[i] = null;
                }
                pointclouddatas = null;
            }
        }

        #region "random access methods"
        /// <summary>
        /// Null in in-memory mode and after Dispose.
        /// </summary>
        private FileStream bfilefs;
        private int bfilefsptr;
        private int InsIndex, PtcIndex; // element indices for insdatas and pointclouddatas
        private int insRecordPtr, ptcRecordPtr; // indices for insrecord[n] and pointcloud[n]
        #endregion
    }

    /// <summary>
    /// Same container scheme for the compact format: one fileHeader and a flat list of
    /// pointCloudRecord2, with no INS data.
    /// </summary>
    public class tdotBinData2 : IDisposable
    {
        public fileHeader fileheader;
        public List<pointCloudRecord2> pointclouddatas;

        public tdotBinData2()
        {
            fileheader = new fileHeader();
            pointclouddatas = new List<pointCloudRecord2>();
            bfilefs = null;
        }

        /// <summary>
        /// Same rules as tdotBinData: the header and list are created empty, and FileMode.Open
        /// requires an existing file.
        /// </summary>
        public tdotBinData2(string tdbfilepath, bool inMemoryMode)
        {
            fileheader = new fileHeader();
            pointclouddatas = new List<pointCloudRecord2>();
            // As in tdotBinData, in-memory mode leaves bfilefs null and opens nothing.
            if (!inMemoryMode)
            {
                bfilefs = new System.IO.FileStream(tdbfilepath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
            }
        }

        /// <summary>
        /// Closes the file stream of a file-backed instance at once, so the file is not held until
        /// the finaliser runs.
        /// </summary>
        public void Dispose()
        {
            // Clearing the field lets repeated Dispose calls and the finaliser skip the close.
            if (bfilefs != null)
            {
                bfilefs.Close();
                bfilefs = null;
            }
        }

        /// <summary>
        /// Closes any stream still held, then sets each list element to null before dropping the
        /// list and header.
        /// </summary>
        ~tdotBinData2()
        {
            if (bfilefs != null)
            {
                bfilefs.Close();
                bfilefs.Dispose();
                bfilefs = null;
            }
            if (fileheader != null)
            {
                fileheader = null;
            }

            if (pointclouddatas != null)
            {
                for (int i = 0; i < pointclouddatas.Count; i++)
                {
                    pointclouddatas[i] = null;
                }
                pointclouddatas = null;
            }
        }

        #region "random access methods"
        private FileStream bfilefs;
        private int bfilefsptr;
        private int InsIndex, PtcIndex;
        private int insRecordPtr, ptcRecordPtr;
        #endregion
    }

}
