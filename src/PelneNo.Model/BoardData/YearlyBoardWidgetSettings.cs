/*
 * Adds header, team member, wrench, detail level and view mode settings for a yearly board widget.
 */
namespace PelneNo.Model.BoardData
{
	public class YearlyBoardWidgetSettings : BoardWidgetSettings
	{
		public bool ShowHeader { get; set; }
		public bool ShowTeamMembers { get; set; }
		public bool HideWrench { get; set; }
		public string TaskDetailLevel { get; set; }
		public string ViewModeSelection { get; set; }
	}
}
