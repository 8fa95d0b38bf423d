/*
 * Input for creating a board: its id, asset, name and the users taking part as participants.
 */
using PelneNo.Model.Users;
using System.Collections.Generic;

namespace PelneNo.Model.BoardData
{
    public class CreateBoardInfo
    {
        public int Id { get; set; }
        public int AssetId { get; set; }
        public string Name { get; set; }
        public List<UserInfo> Participants { get; set; }
    }
}
