/*
 * Holds the header data for an A3 print: the A3 itself, its version number, logo URL, language
 * code and participants, and builds a single comma-separated line of participant names.
 */
using System;
using System.Collections.Generic;
using PelneNo.Model.A3;
using PelneNo.Model.Users;

namespace PelneNo.Model.PdfAndImage.A3s
{
    public class A3InfoStep : A3StepContent
    {
        public A3InfoStep(
            PelneNo.Model.A3.A3 a3, 
            int versionNumber, 
            List<AssetUser> participants,
            A3StepWidget layout, 
            A3Step step, 
            string logoUrl, 
            Position position, 
            string languageCode) : base(layout, step, position)
        {
            A3 = a3;
            VersionNumber = versionNumber;
            Participants = participants;
            LogoUrl = logoUrl;
            LanguageCode = languageCode;
        }
        public int VersionNumber { get; set; }
        public PelneNo.Model.A3.A3 A3 { get; set; }
        public string LogoUrl { get; set; }
        public string LanguageCode { get; }
        public List<AssetUser> Participants { get; set; }

        /// <summary>
        /// Joins each participant's FullName with ", " and adds no trailing separator, so three
        /// users give "A, B, C" and an empty list gives an empty string. Participants must not be
        /// null.
        /// </summary>
        public string ParticipantsList
        {
            get
            {
                string s = "";

                for (int i = 0; i < Participants.Count; i++)
                {
                    s += Participants[i].FullName;
                    if (i + 1 < Participants.Count)
                    {
                        s += ", ";
                    }
                }

                return s;
            }
        }
    }
}
