/*
 * Records a task moving from one row id to another.
 */
namespace PelneNo.Model.BoardData
{
	public class UpdateRowPosition
	{
		public int TaskId { get; set; }
		public int FromRowId { get; set; }
		public int ToRowId { get; set; }
	}
}
