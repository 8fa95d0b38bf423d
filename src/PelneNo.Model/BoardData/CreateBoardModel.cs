/*
 * Input for creating a board together with its column and row categories and its project board
 * attributes.
 */
using PelneNo.Model.Projects;
using System.Collections.Generic;

namespace PelneNo.Model.BoardData
{

    public class CreateBoardModel
    {
        /// <summary>
        /// Lists start empty, so a request without categories or attributes still has non-null
        /// lists. Board stays null.
        /// </summary>
        public CreateBoardModel()
        {
            Columns = new List<BoardCategory>();
            Rows = new List<BoardCategory>();
            Attributes = new List<ProjectBoardAttribute>();
        }

        public Board Board { get; set; }

        public IList<BoardCategory> Columns { get; set; }

        public IList<BoardCategory> Rows { get; set; }

        public List<ProjectBoardAttribute> Attributes { get; set; }
    }
}
