/*
 * Pairs a learning material's id with its title.
 */
namespace PelneNo.Model.Learning
{
	public class LearningMaterialInfo
	{
		public int Id { get; set; }
		public string Title { get; set; }
	}
}
