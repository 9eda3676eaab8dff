// Stand-in for DotSpatial.Projections (ProjectionInfo.FromEpsgCode, Reproject.ReprojectPoints),
// the only members the program calls. The math is ProjNET's; codes other than 4326 come from the
// proj4 parameters in epsgDefinisions.dat beside the executable (transverse Mercator only).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace DotSpatial.Projections
{
    public class ProjectionInfo
    {
        static readonly Dictionary<int, ProjectionInfo> cache = new Dictionary<int, ProjectionInfo>();
        static readonly Dictionary<string, string> ellipsoids = new Dictionary<string, string>
        {
            { "GRS80", "\"GRS 1980\",6378137,298.257222101" },
            { "WGS84", "\"WGS 84\",6378137,298.257223563" },
        };
        internal readonly CoordinateSystem cs;
        internal readonly Dictionary<ProjectionInfo, MathTransform> transforms = new Dictionary<ProjectionInfo, MathTransform>();

        ProjectionInfo(CoordinateSystem cs) { this.cs = cs; }

        /// <summary>Each code is built once and then shared.</summary>
        public static ProjectionInfo FromEpsgCode(int epsgCode)
        {
            lock (cache)
            {
                ProjectionInfo p;
                if (!cache.TryGetValue(epsgCode, out p))
                {
                    p = new ProjectionInfo(epsgCode == 4326 ? GeographicCoordinateSystem.WGS84
                        : new CoordinateSystemFactory().CreateFromWkt(Wkt(epsgCode, ReadProj4(epsgCode))));
                    cache.Add(epsgCode, p);
                }
                return p;
            }
        }

        // epsgDefinisions.dat lines: "<code> +proj=... <>"; looked for beside the entry exe, then beside this assembly.
        static string ReadProj4(int epsgCode)
        {
            string tag = "<" + epsgCode + ">";
            Assembly entry = Assembly.GetEntryAssembly();
            foreach (Assembly a in new[] { entry, typeof(ProjectionInfo).Assembly })
            {
                if (a == null) continue;
                string path = Path.Combine(Path.GetDirectoryName(a.Location), "epsgDefinisions.dat");
                if (!File.Exists(path)) continue;
                foreach (string line in File.ReadLines(path))
                    if (line.StartsWith(tag)) return line.Substring(tag.Length).Replace("<>", "").Trim();
            }
            throw new ArgumentException("EPSG " + epsgCode + " is not in epsgDefinisions.dat");
        }

        static string Wkt(int epsgCode, string proj4)
        {
            var p = new Dictionary<string, string> { { "lat_0", "0" }, { "lon_0", "0" }, { "k", "1" }, { "x_0", "0" }, { "y_0", "0" }, { "ellps", "WGS84" } };
            foreach (string t in proj4.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = t.IndexOf('=');
                if (t.StartsWith("+") && eq > 0) p[t.Substring(1, eq - 1)] = t.Substring(eq + 1);
            }
            if (p["proj"] != "tmerc") throw new NotSupportedException("EPSG " + epsgCode + ": only +proj=tmerc is supported");
            Func<string, string> num = k => double.Parse(p[k], CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture);
            return "PROJCS[\"EPSG " + epsgCode + "\",GEOGCS[\"" + p["ellps"] + "\",DATUM[\"" + p["ellps"] + "\",SPHEROID[" + ellipsoids[p["ellps"]]
                + "],TOWGS84[0,0,0,0,0,0,0]],PRIMEM[\"Greenwich\",0],UNIT[\"degree\",0.0174532925199433]],PROJECTION[\"Transverse_Mercator\"]"
                + ",PARAMETER[\"latitude_of_origin\"," + num("lat_0") + "],PARAMETER[\"central_meridian\"," + num("lon_0")
                + "],PARAMETER[\"scale_factor\"," + num("k") + "],PARAMETER[\"false_easting\"," + num("x_0")
                + "],PARAMETER[\"false_northing\"," + num("y_0") + "],UNIT[\"metre\",1]]";
        }
    }

    public static class Reproject
    {
        /// <summary>
        /// xy holds x,y per point (longitude first for geographic systems) and is overwritten in place;
        /// z is left as is. startIndex and numPoints count points.
        /// </summary>
        public static void ReprojectPoints(double[] xy, double[] z, ProjectionInfo source, ProjectionInfo dest, int startIndex, int numPoints)
        {
            MathTransform mt;
            lock (source.transforms)
            {
                if (!source.transforms.TryGetValue(dest, out mt))
                {
                    // The file's systems carry +towgs84=0: WGS84 lon/lat are used as they are (ProjNET's
                    // geocentric round trip between the two ellipsoids would shift them by millimetres).
                    var pcs = dest.cs as ProjectedCoordinateSystem;
                    CoordinateSystem from = source.cs is GeographicCoordinateSystem && pcs != null ? pcs.GeographicCoordinateSystem : source.cs;
                    mt = new CoordinateTransformationFactory().CreateFromCoordinateSystems(from, dest.cs).MathTransform;
                    source.transforms.Add(dest, mt);
                }
            }
            for (int i = startIndex; i < startIndex + numPoints; i++)
                mt.Transform(ref xy[2 * i], ref xy[2 * i + 1]);
        }
    }
}
