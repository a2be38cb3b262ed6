/*
 * Produces a region code string; the result is the CountryCode local, which is also compared with
 * "SIN" to set isSG.
 */
using System.Globalization;

namespace Spring.Comms.Core.Region
{
    public class RegionHelper
    {
        public static string GetRegionString()
        {
            global::System.Globalization.CultureInfo temp = global::System.Globalization.CultureInfo.CurrentCulture;
            bool isSG = false;
            string CountryCode = "";
            isSG = CountryCode == "SIN";
            return CountryCode;
        }
    }
}
