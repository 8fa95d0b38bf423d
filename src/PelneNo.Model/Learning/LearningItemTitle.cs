/*
 * Pairs a learning item's id with its title.
 */
namespace PelneNo.Model.Learning
{
	public class LearningItemTitle
	{
		public int ItemId { get; set; }
		public string Title { get; set; }
	}
}
