/*
 * Describes an asset by name with a list of participants, each pairing a user id with an asset
 * role.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Assets
{
    public class CustomizedBoardAsset
    {
        public string Name { get; set; }
        public List<Participant> Participants { get; set; }
    }

    public class Participant
    {
        public string UserId { get; set; }
        public AssetRoleType Role { get; set; }
    }
}
