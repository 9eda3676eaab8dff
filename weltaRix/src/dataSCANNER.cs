/*
 * Defines containers for scanner points (scan1data) and for the scan cycles that group them
 * (scanCycleData), along with a reader object that holds a read-only FileStream over a scanner
 * log. The path constructor opens the file, allocates a 32768-byte buffer, and resets the static
 * calibration values. currentData returns the point at currentPointerIdx in currentCycle, or null
 * when no cycle is held. The stream is released by fileclose or by the finalizer.
 */
using System;
using tdotbin;

namespace weltaRix
{
	public class dataSCANNER
	{
		public class scan1data
		{
			public DateTime utc;

			public double scan_x;
			public double scan_y;
			public double scan_z;

			public double angleRad;  //D: frontal data Degree: N: , E:90 S: -180 W: -90 upper 90 ,inner rotate radian? -PI/2~PI/2
			public double lengthInMm; //D: [mm]
			public double intensity; //D
			public int reflectivity; //D (intensity with PELBEDORDemo)
			public int layer; //D
			public int echo; //D
			public int echoesOnBeam; //D
			public byte flags; //D (0x08 = Sloat Beam near the mirror, not clean)
			public int step; //D

			/// <summary>
			/// Both flags start false and are not set anywhere in the code shown.
			/// </summary>
			public bool tooNoisy;
			public bool tooLow;

			public scan1data()
			{
				utc = new DateTime(1970, 1, 1, 0, 0, 0);
				scan_x = 0;
				scan_y = 0;
				scan_z = 0;
				angleRad = 0;
				lengthInMm = 0;
				intensity = 0.0d;
				reflectivity = 0;
				layer = 0;
				echo = 0;
				echoesOnBeam = 0;
				flags = 0;
				step = 0;
				tooLow = false;
				tooNoisy = false;
			}
		}

		public class scanCycleData
		{
			public bool valid;
			public DateTime baseUtc;
			public scan1data[] data;
			public int syncStatus1;
			public int syncStatus2;
			public int syncStatus3;
			public int exTriggerd;
			public long scanNumber;
			public long timeStamp;
			public long scanDirection;
			public long scanAngle;
			public int numOfEchoPerPoint;
			public long IncrementalCount;
			public int NumOfPoints;
			public int formatId;
			public int systemStatus;
			public int lineNum;// for Format 3, max 4
			public byte[] crc32;
			public bool isCrcOk;
			public bool isAbsoluteUTC;
			public DateTime baseLastUtc;
			public scanCycleData()
			{
				valid = false;
				baseUtc = new DateTime(1970, 1, 1, 0, 0, 0);
				data = null;
				syncStatus1 = 0;
				syncStatus2 = 0;
				syncStatus3 = 0;
				exTriggerd = 0;
				scanNumber = 0;
				timeStamp = 0;
				scanDirection = 0;
				scanAngle = 0;
				numOfEchoPerPoint = 0;
				IncrementalCount = 0;
				NumOfPoints = 0;
				crc32 = new byte[4];
				formatId = 0; lineNum = 0;
				crc32[0] = 0; crc32[1] = 0; crc32[2] = 0; crc32[3] = 0;
				isCrcOk = false;
				isAbsoluteUTC = false;
				baseLastUtc = new DateTime(1970, 1, 1, 0, 0, 0);
			}
		}

		bool valid;
		System.IO.FileStream fs;
		byte[] resBytes;
		LogSplitter log_split;
		uint firstTimeStamp;
		public DateTime utcOf1stData;
		scanCycleData currentCycle;
		int currentPointerIdx;

		/// <summary>
		/// The index is not range-checked here, so currentPointerIdx must lie within
		/// currentCycle.data.
		/// </summary>
		public scan1data currentData()
		{
			if (currentCycle != null)
			{
				return currentCycle.data[currentPointerIdx];
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// These are static, so all instances share them; each path constructor resets them to 0, 0
		/// and 1.
		/// </summary>
		public static double ScannerAngleOffset;
		public static double ScannerRadiusOffset;
		public static double ScannerLengthFactor;

		//new Properties for Scanner Setup
#pragma warning disable CS0414 // フィールド 'dataSCANNER.Model' は、代入されていますが、その値が使用されることはありません。
		public string Model = "TDOT2 PLUS";
#pragma warning restore CS0414 // フィールド 'dataSCANNER.Model' は、代入されていますが、その値が使用されることはありません。
		public double[] OffsetFromIMU = new double[3];

		public long validpoints;
		public long toolowpoints;
		public long toonoizy;

		public int cycleCounter;


		public dataSCANNER()
		{
		}


		/// <summary>
		/// FileMode.Open throws if the file is missing, so no object is created for a bad path.
		/// </summary>
		public dataSCANNER(string scannerDataFilePath)
		{
			//保持系初期化
			fs = new System.IO.FileStream(scannerDataFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			resBytes = new byte[32768];
			log_split = new LogSplitter();
			OffsetFromIMU[0] = 0;
			OffsetFromIMU[1] = 0;
			OffsetFromIMU[2] = 0;

			ScannerAngleOffset = 0;
			ScannerRadiusOffset = 0;
			ScannerLengthFactor = 1;

			currentPointerIdx = 0;
		}

		/// <summary>
		/// Reads an 8-byte big-endian NTP-style stamp: 4 bytes of whole seconds, then 4 bytes of
		/// fraction over 2^32. For example, 00 00 00 01 80 00 00 00 gives (1 + 0.5) * 1000 = 1500
		/// ms.
		/// </summary>
		private static decimal GetMilliSeconds(byte[] ntpTime)
		{
			decimal sec = 0;
			decimal sub = 0;
			for (int i = 0; i <= 3; i++)
			{
				sec = 256 * sec + ntpTime[i];
			}
			for (int j = 4; j <= 7; j++)
			{
				sub = 256 * sub + ntpTime[j];
			}
			return (sec + sub / 4294967296) * 1000;
		}

		/// <summary>
		/// With the parameterless constructor fs is null, so this call throws.
		/// </summary>
		public void fileclose()
		{
			fs.Close();
		}

		/// <summary>
		/// Any error from closing, such as a null stream or one already closed, is swallowed.
		/// </summary>
		~dataSCANNER()
		{
			try
			{
				fs.Close();
			}
			catch
			{

			}

		}
	}



}
