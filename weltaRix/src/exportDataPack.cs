/*
 * Holds one exported point: its adjusted time, projected and geographic position, attitude, GPS
 * quality, the scanner's range, angle, intensity and echo data, the mount offsets from the IMU to
 * the scanner, the IMU position, a height offset and a color. The class only stores these values
 * and has no behavior of its own.
 */
using System;
namespace weltaRix
{
	public class exportDataPack
	{
		public DateTime dateTimeAdjusted;
		public double x;
		public double y;
		public double z;
		public double lat;
		public double lon;
		public double alt;
		public double heading;
		public double pitch;
		public double roll;
		public double gpsquality;
		public double length;
		public double radian;
		public double intensity;
		public int echo;
		public int validEchos;
		public int layer;
		public double ImuToScannerMountOffset_R;
		public double ImuToScannerMountOffset_P;
		public double ImuToScannerMountOffset_H;
		public double imuX;
		public double imuY;
		public double imuZ;
		public double heightOffset;
		public orthoColor orthoclor;
		public long scannumber;



		/// <summary>
		/// The parameter order differs from the field order: _scanno follows _intensity, and
		/// _validEchos follows _layer. Callers must match the parameter list, because all these
		/// arguments share the same types and a swap would not be caught by the compiler.
		/// </summary>
		public exportDataPack(DateTime _dateTimeAdjusted, double _x, double _y, double _z, double _lat, double _lon, double _alt, double _heading, double _pitch, double _roll, double _gpsquality, double _length, double _radian, double _intensity, long _scanno, int _echo, int _layer, int _validEchos, double _ImuToScannerMountOffset_R, double _ImuToScannerMountOffset_P, double _ImuToScannerMountOffset_H, double _imuX, double _imuY,double _imuZ, double _heightOffset, orthoColor _orthoclor)
		{
			dateTimeAdjusted = _dateTimeAdjusted;
			x = _x;
			y = _y;
			z = _z;
			lat = _lat;
			lon = _lon;
			alt = _alt;
			heading = _heading;
			pitch = _pitch;
			roll = _roll;
			gpsquality = _gpsquality;
			length = _length;
			radian = _radian;
			intensity = _intensity;
			echo = _echo;
			layer = _layer;
			ImuToScannerMountOffset_R = _ImuToScannerMountOffset_R;
			ImuToScannerMountOffset_P = _ImuToScannerMountOffset_P;
			ImuToScannerMountOffset_H = _ImuToScannerMountOffset_H;
			imuX = _imuX;
			imuY = _imuY;
			imuZ = _imuZ;
			heightOffset = _heightOffset;
			orthoclor = _orthoclor;
			scannumber = _scanno;
			validEchos = _validEchos;
		}
	}
}
