/*
 * Carries one A3 version's data for printing: the A3, logo URL, version number, steps, layout
 * widgets, participants and an optional timezone offset.
 */
using PelneNo.Model.A3;
using PelneNo.Model.Users;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PelneNo.Model.PdfAndImage.A3s
{
    public class A3VersionModel
    {
        /// <summary>
        /// JsonIgnore leaves A3 out of JSON serialization.
        /// </summary>
        [JsonIgnore]
        public PelneNo.Model.A3.A3 A3 { get; set; }

        public string LogoUrl { get; set; }

        public int VersionNumber { get; set; }

        public List<PelneNo.Model.A3.A3Step> Steps { get; set; }

        public List<A3StepWidget> Layout { get; set; }

        public List<AssetUser> Participants { get; set; }

        public double? TimezoneOffset { get; set; }
    }

}
