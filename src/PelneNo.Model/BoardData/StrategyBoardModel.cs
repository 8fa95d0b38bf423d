/*
 * Builds a strategy board view from the board, its attributes and, for each strategy goal, the
 * attribute values whose ProjectId matches the goal's ProjectId. The goals fill the Projects list
 * as StrategyGoalAttributeModel entries, each keeping its goal's project and sort order.
 */
using System.Collections.Generic;
using System.Linq;
using PelneNo.Model.Projects;
using PelneNo.Model.Strategy;

namespace PelneNo.Model.BoardData
{
	public class StrategyBoardModel
	{
		public StrategyBoardModel(Board board, List<ProjectBoardAttribute> boardAttributes,
			List<StrategyGoal> goals)
		{
			Board = board;
			Attributes = boardAttributes;

			var allProjectsAttributes = boardAttributes.SelectMany(b => b.ProjectAttributes)
											.ToList();

			Projects = goals.Select(p => new StrategyGoalAttributeModel(p, p.Project,
						allProjectsAttributes.Where(a => a.ProjectId == p.ProjectId).ToList(), p.SortOrder))
										.ToList();
		}

		public Board Board { get; set; }
		public List<ProjectBoardAttribute> Attributes { get; set; }
		public List<StrategyGoalAttributeModel> Projects { get; set; }
	}
}
