/*
 * Attachment counts, one small class per kind of record, keyed by task, A3, improvement suggestion
 * or deviation id.
 */
namespace PelneNo.Model.BoardData
{
	public class TaskAttachmentCount
	{
		public int TaskId { get; set; }
		public int AttachmentCount { get; set; }
	}

	public class A3AttachmentCount
	{
		public int A3Id { get; set; }
		public int AttachmentCount { get; set; }
	}

	public class ImprovementAttachmentCount
	{
		public int SuggestionId { get; set; }
		public int AttachmentCount { get; set; }
	}

	public class DeviationAttachmentCount
	{
		public int DeviationId { get; set; }
		public int AttachmentCount { get; set; }
	}
}
