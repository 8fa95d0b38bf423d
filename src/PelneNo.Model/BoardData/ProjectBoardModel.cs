/*
 * Builds a project board view from the board, its attributes and, for each project, the attribute
 * values that belong to it.
 */
using System.Collections.Generic;
using System.Linq;
using PelneNo.Model.Projects;

namespace PelneNo.Model.BoardData
{
	public class ProjectBoardModel
	{
		/// <summary>
		/// Flattens every attribute's project values once, then gives each ProjectBoard the values
		/// whose ProjectId matches its own. For example, two attributes each holding values for
		/// projects 5 and 7 give project 5 two values. The ProjectBoard Id becomes ProjectBoardId.
		/// </summary>
		public ProjectBoardModel(Board board, List<ProjectBoardAttribute> boardAttributes,
			List<ProjectBoard> projects)
		{
			Board = board;
			Attributes = boardAttributes;

			var allProjectsAttributes =
				boardAttributes.SelectMany(b => b.ProjectAttributes).ToList();

			Projects = projects.Select(p => new ProjectAttributeModel(p.Id, p.Project,
					allProjectsAttributes.Where(a => a.ProjectId == p.ProjectId).ToList(), p.SortOrder))
				.ToList();
		}

		public Board Board { get; set; }
		public List<ProjectBoardAttribute> Attributes { get; set; }
		public List<ProjectAttributeModel> Projects { get; set; }
	}

	public class ProjectAttributeModel
	{
		public int ProjectBoardId { get; set; }
		public Project Project { get; set; }
		public List<ProjectAttribute> Attributes { get; set; }
		public int SortOrder { get; set; }

		public ProjectAttributeModel(int projectBoardId, Project project,
			List<ProjectAttribute> attributes, int sortOrder)
		{
			ProjectBoardId = projectBoardId;
			Project = project;
			Attributes = attributes;
			SortOrder = sortOrder;
		}
	}
}
