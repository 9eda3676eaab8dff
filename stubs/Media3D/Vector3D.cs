// Stand-in for WPF's System.Windows.Media.Media3D.Vector3D (PresentationCore is absent in Mono):
// the constructors and X, Y, Z the main form uses.
namespace System.Windows.Media.Media3D
{
    public struct Vector3D
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Vector3D(double x, double y, double z) : this() { X = x; Y = y; Z = z; }
    }
}
