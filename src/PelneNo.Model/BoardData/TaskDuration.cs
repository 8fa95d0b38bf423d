/*
 * Gives a task's duration in seconds, or zero when either time is missing.
 */
using System;

namespace PelneNo.Model.BoardData
{
	public class TaskDuration
	{
		public int TaskId { get; set; }
		public DateTime? StartTime { get; set; }
		public DateTime? EndTime { get; set; }

		public int DurationInSeconds
		{
			get
			{
				if (!EndTime.HasValue || !StartTime.HasValue)
				{
					return 0;
				}

				var timeDiff = EndTime.Value.Subtract(StartTime.Value);

				// Convert.ToInt32 rounds half to even, so 90.5 seconds gives 90. An end time
				// before the start time gives a negative value.
				return Convert.ToInt32(timeDiff.TotalSeconds);
			}
		}
	}
}
