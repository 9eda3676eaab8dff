/*
 * Writes scan positions as a KML document. The file-name constructor opens the file and writes the
 * header, shared styles and an open Folder; addline appends one Placemark line per call; close
 * writes the closing tags and closes the file. The writer is static, so only one KML file can be
 * open at a time, and the calls must come in that order.
 */
using System;
using System.Globalization;
using System.IO;


namespace weltaRix
{
    public class kmlexport
    {
        public string scanname;
        /// <summary>
        /// Shared by all instances; the file-name constructor replaces it, and the parameterless
        /// one leaves it as it is.
        /// </summary>
        public static StreamWriter kmlsw;

        public kmlexport() { }

        public kmlexport(string fname)
        {
            // The file name without extension becomes the Folder name, e.g. "C:\out\scan01.kml"
            // gives "scan01".
            scanname = Path.GetFileNameWithoutExtension(fname);
            kmlsw = new StreamWriter(fname);

            kmlsw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            kmlsw.WriteLine("<kml xmlns=\"http://www.opengis.net/kml/2.2\" xmlns:gx=\"http://www.google.com/kml/ext/2.2\" xmlns:kml=\"http://www.opengis.net/kml/2.2\" xmlns:atom=\"http://www.w3.org/2005/Atom\">");
            kmlsw.WriteLine("<Document>");
            kmlsw.WriteLine("\t<name>TDOT data</name>");
            // Every Placemark points at this StyleMap. Its normal and highlight entries are the
            // two Style blocks below, both a width-3 line with colour 7f0000ff, which KML reads as
            // aabbggrr.
            kmlsw.WriteLine("\t<StyleMap id=\"tdotscanstyle0\">");
            kmlsw.WriteLine("\t\t<Pair>");
            kmlsw.WriteLine("\t\t\t<key>normal</key>");
            kmlsw.WriteLine("\t\t\t<styleUrl>#tdotscanstyle1</styleUrl>");
            kmlsw.WriteLine("\t\t</Pair>");
            kmlsw.WriteLine("\t\t<Pair>");
            kmlsw.WriteLine("\t\t\t<key>highlight</key>");
            kmlsw.WriteLine("\t\t\t<styleUrl>#ilsscanstyle</styleUrl>");
            kmlsw.WriteLine("\t\t</Pair>");
            kmlsw.WriteLine("\t</StyleMap>");
            kmlsw.WriteLine("\t<Style id=\"ilsscanstyle\">");
            kmlsw.WriteLine("\t\t<ListStyle>");
            kmlsw.WriteLine("\t\t\t<bgColor>ffffffff</bgColor>");
            kmlsw.WriteLine("\t\t</ListStyle>");
            kmlsw.WriteLine("\t\t<LineStyle>");
            kmlsw.WriteLine("\t\t\t<color>7f0000ff</color>");
            kmlsw.WriteLine("\t\t\t<width>3</width>");
            kmlsw.WriteLine("\t\t</LineStyle>");
            kmlsw.WriteLine("\t</Style>");
            kmlsw.WriteLine("\t<Style id=\"tdotscanstyle1\">");
            kmlsw.WriteLine("\t\t<ListStyle>");
            kmlsw.WriteLine("\t\t\t<bgColor>ffffffff</bgColor>");
            kmlsw.WriteLine("\t\t</ListStyle>");
            kmlsw.WriteLine("\t\t<LineStyle>");
            kmlsw.WriteLine("\t\t\t<color>7f0000ff</color>");
            kmlsw.WriteLine("\t\t\t<width>3</width>");
            kmlsw.WriteLine("\t\t</LineStyle>");
            kmlsw.WriteLine("\t</Style>");
            kmlsw.WriteLine("\t<Folder>");
            kmlsw.WriteLine("\t\t<name>" + scanname + "</name>");
            kmlsw.WriteLine("\t\t<visibility>1</visibility>");
            kmlsw.WriteLine("\t\t<open>1</open>");
        }
        public void close()
        {
            kmlsw.WriteLine("\t</Folder>");
            kmlsw.WriteLine("</Document>");
            kmlsw.WriteLine("</kml>");
            kmlsw.Close();
        }
        public void addline(onescan begin, onescan end)
        {
            // If either endpoint is missing, nothing is written.
            if (begin == null || end == null) return;
            DateTime ts = begin.timestamp;

            kmlsw.WriteLine("\t\t<Placemark>");
            kmlsw.WriteLine("\t\t\t<visibility>1</visibility>");
            // Times are formatted from the timestamp as given, without conversion; the UTC label
            // and trailing Z take it to be UTC already. Each line gets a one-second span from its
            // begin time, e.g. 12:34:56 to 12:34:57.
            kmlsw.WriteLine("\t\t\t<name>" + ts.ToString("HH:mm:ss(UTC)") + "</name>");
            kmlsw.WriteLine("\t\t\t<TimeSpan>");
            kmlsw.WriteLine("\t\t\t\t<begin>" + ts.ToString("yyyy-MM-ddTHH:mm:ss.000Z") + "</begin>");
            kmlsw.WriteLine("\t\t\t\t<end>" + ts.AddSeconds(1).ToString("yyyy-MM-ddTHH:mm:ss.000Z") + "</end>");
            kmlsw.WriteLine("\t\t\t</TimeSpan>");
            kmlsw.WriteLine("\t\t\t<styleUrl>#tdotscanstyle0</styleUrl>");
            kmlsw.WriteLine("\t\t\t<LineString>");
            kmlsw.WriteLine("\t\t\t\t<coordinates>");
            // KML wants lon,lat,alt per tuple, with tuples separated by spaces. InvariantCulture
            // keeps '.' as the decimal mark, since a comma there would split the numbers. Both
            // altitudes are raised by 15 before writing.
            kmlsw.WriteLine("\t\t\t\t\t" + begin.lon.ToString(CultureInfo.InvariantCulture) + "," + begin.lat.ToString(CultureInfo.InvariantCulture) + "," + (begin.alt + 15).ToString(CultureInfo.InvariantCulture) + " " +
                end.lon.ToString(CultureInfo.InvariantCulture) + "," + end.lat.ToString(CultureInfo.InvariantCulture) + "," + (end.alt + 15).ToString(CultureInfo.InvariantCulture) + " ");
            kmlsw.WriteLine("\t\t\t\t</coordinates>");
            kmlsw.WriteLine("\t\t\t\t<altitudeMode>clampToGround</altitudeMode>");
            kmlsw.WriteLine("\t\t\t</LineString>");
            kmlsw.WriteLine("\t\t</Placemark>");
        }
        public class onescan
        {
            public double lat;
            public double lon;
            public double alt;
            public DateTime timestamp;
            public bool valid;

            public onescan(double _lat, double _lon, double _alt, DateTime _tp, bool _valid)
            {
                lat = _lat;
                lon = _lon;
                alt = _alt;
                timestamp = _tp;
                valid = _valid;
            }
        }

    }
}
