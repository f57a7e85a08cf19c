/*
 * GetRegionString returns an empty string whatever the current culture is.
 */
namespace Spring.Comms.Core.Region
{
    public class RegionHelper
    {
        
        public static string GetRegionString()
        {
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;

            string inRegion = "";

            return inRegion;
        }
    }
}
