/*
 * Converts a GPS week and seconds-of-week to a DateTime: whole days since the GPS epoch, 6 January
 * 1980, become a Modified Julian Date, which is turned into a year, month and day before the
 * seconds left in that day are added.
 */
using System;

namespace weltaRix
{
    public class gpsCalc
    {
        public System.DateTime GPStoDate(long GPSweek, long GPSsec)
        {
            //Gpsのサイクルによるけど、今年は2、3年後常時は 0で大丈夫(2021年4月5日時点)
            long GpsCycle = 0;
            long test = GpsToMjd(GpsCycle, GPSweek, GPSsec);
            System.DateTime buf = MjdToDate(test);
            // MjdToDate returns midnight, so only the seconds within the day are added; for 90000
            // s one day already went into the date and 3600 s are added here.
            buf = buf.AddSeconds(GPSsec % 86400);
            return buf;
        }


        public System.DateTime MjdToDate(long Mjd)
        {
            long y;
            long m;
            long lngTmpV;
            long lngTmpW;
            long erLng;

            // Integer arithmetic on the Julian Day Number (MJD + 2400001) splits off 400-year and
            // 4-year cycles and counts months from March; the resulting DateTime has no time of
            // day.
            lngTmpV = Mjd + 2400001L + 68569L;
            erLng = 4L * lngTmpV / 146097;
            lngTmpV = lngTmpV - (146097L * erLng + 3L) / 4;
            lngTmpW = 4000L * (lngTmpV + 1) / 1461001;
            lngTmpV = lngTmpV - 1461L * lngTmpW / 4L + 31;
            y = 80L * lngTmpV / 2447;
            long d = lngTmpV - 2447L * y / 80L;
            lngTmpV = y / 11;
            m = y + 2 - 12L * lngTmpV;
            y = 100L * (erLng - 49) + lngTmpW + lngTmpV;

            System.DateTime buf = new DateTime((int)y, (int)m, (int)d);
            return buf;
        }

        /// <summary>
        /// 年月日から,通算日を求める
        /// </summary>
        /// <param name="Year"></param>
        /// <param name="Month"></param>
        /// <param name="Day"></param>
        /// <returns></returns>
        public long DateToMjd(long Year, long Month, long Day)
        {
            long mjd;//Modified Julian Date

            // Relies on integer division truncating toward zero; for January (Month-9)/7 is -1.
            mjd = 367 * Year - 7 * (Year + (Month + 9) / 12) / 4
                - 3 * ((Year + (Month - 9) / 7) / 100 + 1) / 4
                + 275 * Month / 9 + Day + 1721028 - 2400000;
            return mjd;
        }
        public long GpsToMjd(long GpsCycle, long GpsWeek, long GpsSeconds)
        {
            long mjd;
            long week;
            week = (((GpsCycle * 1024) + GpsWeek) * 7) + (GpsSeconds / 86400);
            // DateToMjd(1980,1,6) gives 44244, so week 1 with 90000 s yields 44244 + 7 + 1.
            mjd = DateToMjd(1980, 1, 6) + (week);
            return mjd;
        }
    }
}
