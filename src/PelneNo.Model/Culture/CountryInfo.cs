/*
 * Builds a country's English name and three-letter ISO code from a .NET RegionInfo.
 */
using System.Globalization;

namespace PelneNo.Model.Culture
{
    public class CountryInfo
    {
        public CountryInfo(RegionInfo regionInfo)
        {
            CountryName = regionInfo.EnglishName;
            CountryCode = regionInfo.ThreeLetterISORegionName;
        }

        public string CountryName { get; set; }

        public string CountryCode { get; set; }
    }
}
