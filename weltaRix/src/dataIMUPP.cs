/*
 * Loads a position and attitude log, which is comma-separated text read as Shift_JIS, into
 * parallel per-row arrays, and converts each position from WGS84 longitude/latitude to the
 * projected system given by epsg. The constructor skips to the data block, parses every row that
 * has at least 31 fields, reprojects all points in one batch, and fills X and Y scaled by 1000.
 * Later, getTargetIndex maps a Unix-style time to the row whose interval contains it. It keeps
 * currentIndex between calls, so lookups with rising times stay cheap. Every array shares one
 * index: row i in UnixT matches row i in every other array.
 */
using DotSpatial.Projections;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using static System.Math;

namespace weltaRix
{
	public class dataIMUPP
	{
		/// <summary>
		/// 日時
		/// </summary>
		public double[] UnixT;
		public double[] Latitude;
		public double[] Longitude;
		public double[] H_Ell;
		public double[] Roll;
		public double[] Pitch;
		public double[] Heading;
		public double[] PDOP;

		public double[] StdDev;
		public double[] NS;
		public double[] Q;

		public double[] X;
		public double[] Y;
		public double[] Z;

		/// <summary>
		/// Filled row by row from a single-point reprojection, so these hold projected coordinates
		/// in the projection's own units, without the factor of 1000 used for X and Y.
		/// </summary>
		public double[] XE;
		public double[] YE;

		/// <summary>
		/// dataInterval is the gap between the first two timestamps and is set only when there are
		/// at least two rows; initialized is true once the constructor finishes without an
		/// exception.
		/// </summary>
		private double dataInterval; public bool initialized;
		private double firstUnixSrc;
		/// <summary>
		/// Last interval found by getTargetIndex, kept so that the next lookup first tests this
		/// interval and the one after it before scanning.
		/// </summary>
		private int currentIndex;
		private int dataLength;
		public int epsg;
		public double geoidHeight;

		ProgressBars pb;

		public dataIMUPP(string ppfilePath, int _epsg, double _geoidHeight, ProgressBars _pb)
		{
			//trans初期化
			epsg = _epsg;
			geoidHeight = _geoidHeight;

			initialized = false;
			pb = _pb;
			// Source is WGS84 geographic (EPSG 4326) and target is the caller's epsg; both feed
			// every reprojection below.
			ProjectionInfo proj_lonlat = ProjectionInfo.FromEpsgCode(4326);
			ProjectionInfo proj_xy = ProjectionInfo.FromEpsgCode(epsg);
			pb.UpdateStatusBottom("読込中", 20);
			try
			{
				if (File.Exists(ppfilePath))
				{
					using (StreamReader rd = new StreamReader(ppfilePath, System.Text.Encoding.GetEncoding("Shift_JIS")))
					{
						List<double> UnixT_List = new List<double>();
						List<double> Latitude_List = new List<double>();
						List<double> Longitude_List = new List<double>();
						List<double> H_Ell_List = new List<double>();
						List<double> Roll_List = new List<double>();
						List<double> Pitch_List = new List<double>();
						List<double> Heading_List = new List<double>();
						List<double> X_List = new List<double>();
						List<double> Y_List = new List<double>();
						List<double> Z_List = new List<double>();
						List<double> StdEv_List = new List<double>();
						List<double> NS_List = new List<double>();
						List<double> Q_List = new List<double>();
						List<double> PDO_List = new List<double>();
						List<double> X_E_List = new List<double>();
						List<double> Y_E_List = new List<double>();
						List<double> lonlatxy_List = new List<double>();
						List<double> target_List = new List<double>();

						// If the part of the file name before the first underscore is not a
						// yyyyMMdd date, this throws and the catch leaves initialized false.
						DateTime.ParseExact(Path.GetFileNameWithoutExtension(ppfilePath).Split('_')[0] + "_000000", "yyyyMMdd_HHmmss", null);
						DateTime base_dt = new DateTime(1970, 1, 1, 0, 0, 0);
						string line = "";
						// Skips header lines up to the "Data:" marker; if the file ends first,
						// line becomes null and the resulting exception is caught below.
						while (true)
						{
							if (line.StartsWith("Data:"))
							{
								break;
							}
							line = rd.ReadLine();
						}
						// Data rows begin with a year, so the first line starting with "20" is
						// taken as the first row.
						while (true)
						{
							if (line.StartsWith("20"))
							{
								break;
							}
							line = rd.ReadLine();
						}
						//読み取りのみ行う
						while (true)
						{
							if (line == null) { break; }

							string[] buffer = line.Split(',');
							// Rows with fewer than 31 fields (columns 0 to AmbStatus = 30) are
							// skipped silently and get no entry in any list.
							if (buffer.Count() >= 31)
							{
								string[] Time = buffer[1].Trim().Split(':');
								double hour = double.Parse(Time[0]);
								double min = double.Parse(Time[1]);
								double sec = double.Parse(Time[2]);

								// Rolls over a seconds value of 60 or more; for example,
								// 23:59:60.5 becomes sec 0.5, min 60 then 0, hour 24 then 0, and
								// the date moves on by one day.
								int dayAdd = 0;
								if (sec >= 60)
								{
									sec -= 60;
									min++;
									if (min >= 60)
									{
										min -= 60;
										hour++;
										if (hour >= 24)
										{
											hour = hour - 24;
											dayAdd = 1;
										}
									}
								}

								DateTime ymd = DateTime.Parse(buffer[0].Trim() + " 00:00:00");
								ymd = ymd.AddDays(dayAdd);
								ymd = ymd.AddHours(hour);
								ymd = ymd.AddMinutes(min);
								ymd = ymd.AddSeconds(sec);

								// Seconds since 1970-01-01 for the date and time as written in the
								// row, with no time-zone conversion.
								UnixT_List.Add((ymd - base_dt).TotalSeconds);

								double lat = double.Parse(buffer[2].Trim());
								Latitude_List.Add(lat);
								double lon = double.Parse(buffer[3].Trim());
								Longitude_List.Add(lon);
								lonlatxy_List.Add(lon); lonlatxy_List.Add(lat);
								target_List.Add(0.0);
								double h_ell1 = double.Parse(buffer[4].Trim());
								H_Ell_List.Add(h_ell1 * 1000); //単位を変換m→mm

								// Height above the geoid in mm; for example, an h_ell of 45.2 m
								// with geoidHeight 36.7 gives 8500.
								Z_List.Add((h_ell1 - geoidHeight) * 1000); //単位を変換m→mm

								Roll_List.Add(double.Parse(buffer[5]));
								Pitch_List.Add(double.Parse(buffer[6]));
								Heading_List.Add(double.Parse(buffer[7]));
								StdEv_List.Add(Double.Parse(buffer[14].Trim()));
								Q_List.Add(Double.Parse(buffer[23].Trim()));
								// NS is parsed as an integer, so a value with a decimal point
								// throws and the whole load fails.
								NS_List.Add((double)int.Parse(buffer[18].Trim()));
								PDO_List.Add(Double.Parse(buffer[11].Trim()));

								X_List.Add(0);
								Y_List.Add(0);

								double[] lonlat = new double[] { lon, lat };
								double[] xy = new double[1];
								// ReprojectPoints overwrites the lonlat array in place, so the
								// next two lines store the projected values.
								Reproject.ReprojectPoints(lonlat, xy, proj_lonlat, proj_xy, 0, 1);
								X_E_List.Add(lonlat[0]);
								Y_E_List.Add(lonlat[1]);
							}
							line = rd.ReadLine(); ;
						}

						UnixT = UnixT_List.ToArray();
						Latitude = Latitude_List.ToArray();
						Longitude = Longitude_List.ToArray();
						H_Ell = H_Ell_List.ToArray();
						Roll = Roll_List.ToArray();
						Pitch = Pitch_List.ToArray();
						Heading = Heading_List.ToArray();
						PDOP = PDO_List.ToArray();
						StdDev = StdEv_List.ToArray();
						NS = NS_List.ToArray();
						Q = Q_List.ToArray();
						X = X_List.ToArray();
						Y = Y_List.ToArray();
						Z = Z_List.ToArray();
						XE = X_E_List.ToArray();
						YE = Y_E_List.ToArray();
						double[] fTarget = target_List.ToArray();
						double[] lonlatxyarr = lonlatxy_List.ToArray();

						// Number of accepted rows, which is the length of every per-row array.
						dataLength = fTarget.Length;

						pb.UpdateStatusBottom("変換中", 70);
						System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
						sw.Start();
						// Batch reprojection in place: lonlatxyarr holds interleaved lon,lat pairs
						// on input and x,y pairs afterwards, and fTarget supplies zero heights.
						Reproject.ReprojectPoints(lonlatxyarr, fTarget, proj_lonlat, proj_xy, 0, dataLength);
						sw.Stop();
						Console.WriteLine(sw.Elapsed);


						// Each row writes only its own X[i] and Y[i], so the parallel loop shares
						// no writes between rows.
						Parallel.For(0, dataLength, i => { X[i] = lonlatxyarr[2 * i] * 1000; Y[i] = lonlatxyarr[2 * i + 1] * 1000; });

						UnixT_List.Clear();
						Latitude_List.Clear();
						Longitude_List.Clear();
						H_Ell_List.Clear();
						Roll_List.Clear();
						Pitch_List.Clear();
						Heading_List.Clear();
						PDO_List.Clear();
						StdEv_List.Clear();
						NS_List.Clear();
						Q_List.Clear();
						X_List.Clear();
						Y_List.Clear();
						Z_List.Clear();
						lonlatxy_List.Clear();
						target_List.Clear();

						UnixT_List = null;
						Latitude_List = null;
						Longitude_List = null;
						H_Ell_List = null;
						Roll_List = null;
						Pitch_List = null;
						Heading_List = null;
						PDO_List = null;
						StdEv_List = null;
						NS_List = null;
						Q_List = null;
						X_List = null;
						Y_List = null;
						Z_List = null;
						lonlatxy_List = null;
						target_List = null;



						// With zero or one row, dataInterval and currentIndex keep their default
						// values of 0.
						if (dataLength > 1)
						{
							dataInterval = UnixT[1] - UnixT[0];
							currentIndex = 0;

						}

						// If no row was accepted, this index is out of range, and the catch sets
						// initialized to false.
						firstUnixSrc = UnixT[0];
					}
				}
				// Also reached when the file does not exist, in which case every array stays null.
				initialized = true;
				pb.UpdateStatusBottom("変換中", 70);
				System.Threading.Thread.Sleep(500);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				initialized = false;
			}
		}

		~dataIMUPP()
		{
			UnixT = null;
			Latitude = null;
			Longitude = null;
			H_Ell = null;
			Roll = null;
			Pitch = null;
			Heading = null;
			PDOP = null;
			StdDev = null;
			NS = null;
			Q = null;
			X = null;
			Y = null;
			Z = null;
			XE = null;
			YE = null;
		}

		/// <summary>
		/// Returns i such that UnixT[i] &lt;= unixSec &lt; UnixT[i+1], or -1 outside the recorded
		/// time span; this assumes UnixT is ascending.
		/// </summary>
		public int getTargetIndex(double unixSec)
		{
			try
			{
				if (unixSec < UnixT[0]) { return -1; }
				if (UnixT[UnixT.Length - 1] < unixSec) { return -1; }

				// Fast path. With UnixT = {100.0, 100.1, 100.2} and currentIndex 0, a time of
				// 100.05 returns 0 here, while 100.15 fails this test and goes on to the next
				// branch.
				if (currentIndex < dataLength - 1 && UnixT[currentIndex] <= unixSec && unixSec < UnixT[currentIndex + 1])
				{
					return currentIndex;
				}
				else if (currentIndex < dataLength - 2 && UnixT[currentIndex + 1] <= unixSec && unixSec < UnixT[currentIndex + 2])
				{
					currentIndex++;
					return currentIndex;
				}
				else
				{
					if (unixSec > UnixT[dataLength - 1]) { return -1; }
					// Falls back to a linear scan from the first row, which updates currentIndex
					// when an interval is found.
					for (int i = 0; i < dataLength - 1; i++)
					{
						if (UnixT[i] <= unixSec && unixSec < UnixT[i + 1])
						{
							currentIndex = i;
							break;
						}
						else
						{
							double delt = UnixT[i] - unixSec;
							if (delt > 30)
							{
								int interval = (int)Math.Floor(delt / (UnixT[1] - UnixT[0]));
								if ((i + interval < dataLength) && UnixT[i + interval] < unixSec)
								{
									i = i + interval;
								}
							}

						}
					}
				}
				return currentIndex;
			}
			catch (Exception e)
			{
				// Null arrays after a failed load also end here, so the caller gets -1.
				Console.WriteLine(e.Message);
				return -1;
			}
		}

		/// <summary>
		/// 0: 日付
		/// 1: GPS Time
		/// 2: Latitude
		/// 3: Longitude
		/// 4: H-Ell
		/// 5: Roll
		/// 6: Pitch
		/// 7: Heading
		/// 8: VEast
		/// 9: VNorth
		/// 10: VUp
		/// 11: PDOP
		/// 12: HDOP
		/// 13: VDOP
		/// 14: StdDev
		/// 15: SDEast
		/// 16: SDNorth
		/// 17: SDHeight
		/// 18: NS
		/// 19: SDHoriz
		/// 20: RollSD
		/// 21: PitchSD
		/// 22: HdngSD
		/// 23: Q
		/// 24: GP
		/// 25: GL
		/// 26: BD
		/// 27: E-Sep
		/// 28: N-Sep
		/// 29: H-Sep
		/// 30: AmbStatus
		/// </summary>
		private enum dataIndex
		{
			/// <summary>
			/// The constructor reads these column positions by literal number, not through the
			/// enum, so they must be changed together.
			/// </summary>
			DATE = 0,
			GPSTime = 1,
			Latitude = 2,
			Longitude = 3,
			H_Ell = 4,
			Roll = 5,
			Pitch = 6,
			Heading = 7,
			VEast = 8,
			VNorth = 9,
			VUp = 10,
			PDOP = 11,
			HDOP = 12,
			VDOP = 13,
			StdDev = 14,
			SDEast = 15,
			SDNorth = 16,
			SDHeight = 17,
			NS = 18,
			SDHoriz = 19,
			RollSD = 20,
			PitchSD = 21,
			HdngSD = 22,
			Q = 23,
			GP = 24,
			GL = 25,
			BD = 26,
			E_Sep = 27,
			N_Sep = 28,
			H_Sep = 29,
			AmbStatus = 30,
		}
	}
}
