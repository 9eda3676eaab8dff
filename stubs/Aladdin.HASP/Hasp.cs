// Stand-in for the Aladdin HASP licence API (a licence dongle and its licence manager), which is not
// available here. It always refuses: no key is ever found, so no login succeeds.
namespace Aladdin.HASP
{
    public enum HaspStatus
    {
        StatusOk = 0,
        HaspNotFound = 7,
    }

    public class HaspFeature
    {
        public HaspFeature(int feature)
        {
            Feature = feature;
        }

        public int Feature { get; }

        public static HaspFeature FromFeature(int feature)
        {
            return new HaspFeature(feature);
        }
    }

    public class Hasp
    {
        public Hasp(HaspFeature feature)
        {
        }

        /// <summary>Always reports that no key is found.</summary>
        public HaspStatus Login(string vendorCode, string scope)
        {
            return HaspStatus.HaspNotFound;
        }

        public bool IsLoggedIn()
        {
            return false;
        }

        public HaspStatus Logout()
        {
            return HaspStatus.HaspNotFound;
        }
    }
}
