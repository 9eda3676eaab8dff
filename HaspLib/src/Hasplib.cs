/*
 * Reports whether a HASP feature can be logged into through the license manager on localhost,
 * logging in and straight back out to get the answer.
 */
using System;

using Aladdin.HASP;

namespace HaspLib
{
    public class Hasplib
    {

        /// <summary>
        /// Scope XML that limits the login to the license manager on localhost.
        /// </summary>
        private const String localScope = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?> <haspscope>"
           + "    <license_manager hostname =\"localhost\" />" + " </haspscope>";

        private const String vendorCodeString = "<HASP_VENDOR_CODE>";

        public static bool isFeatureIdValid(int featureId)
        {

            Hasp hasp = new Hasp(new HaspFeature(HaspFeature.FromFeature(featureId).Feature));

            hasp.Login(vendorCodeString, localScope);

            // Login's returned status goes unused, so the outcome is read from IsLoggedIn before
            // the session is closed.
            bool logedIn = hasp.IsLoggedIn();

            hasp.Logout();

            return logedIn;
        }

    }
}
