/*
 * Task summary that pairs the task with its board's id and name, plus status, responsible user and
 * an optional board date.
 */
using System;

namespace PelneNo.Model.Tasks
{
    public class TaskInfoBoardName
    {
        public int TaskId { get; set; }
        public string Title { get; set; }
        public int BoardId { get; set; }
        public string BoardName { get; set; }
        public string Status { get; set; }
        public string ResponsibleUser { get; set; }
        public DateTime? BoardDate { get; set; }
    }

}
