/*
 * Groups a list of participant UserInfo entries under one A3Id and one AssetId.
 */
using System.Collections.Generic;

namespace PelneNo.Model.A3
{
    public class A3ParticipantGroup
    {
        public int A3Id { get; set; }
        public int AssetId { get; set; }
        public List<Users.UserInfo> Participants { get; set; }

    }
}
