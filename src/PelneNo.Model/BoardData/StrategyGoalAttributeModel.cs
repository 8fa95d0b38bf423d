/*
 * Joins a strategy goal with its project, its matching attribute values and an optional sort
 * order, all four set by the constructor. ProjectBoardId keeps its default unless it is assigned.
 */
using System.Collections.Generic;
using PelneNo.Model.Projects;
using PelneNo.Model.Strategy;

namespace PelneNo.Model.BoardData
{
	public class StrategyGoalAttributeModel
	{
		public int ProjectBoardId { get; set; }
		public Project Project { get; set; }
		public StrategyGoal Goal { get; set; }
		public List<ProjectAttribute> Attributes { get; set; }
		public int? SortOrder { get; set; }

		public StrategyGoalAttributeModel(StrategyGoal goal, Project project,
			List<ProjectAttribute> attributes, int? sortOrder)
		{
			Goal = goal;
			Project = project;
			Attributes = attributes;
			SortOrder = sortOrder;
		}
	}
}
