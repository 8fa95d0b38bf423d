/*
 * A named attribute of a board, with its project attributes in a collection that starts null.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Projects
{
    public class ProjectBoardAttribute
    {
        public int Id { get; set; }
        public int BoardId { get; set; }
        public string Name { get; set; }
        public ICollection<ProjectAttribute> ProjectAttributes { get; set; }
    }
}
