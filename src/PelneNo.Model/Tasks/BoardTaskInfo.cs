/*
 * Flat read summary of one task, with the board id and board date optional and the responsible
 * user kept as text.
 */
using System;

namespace PelneNo.Model.Tasks
{
    public class BoardTaskInfo
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
        public string Status { get; set; }
        public int? BoardId { get; set; }
        public DateTime? BoardDate { get; set; }
        public string ResponsibleUser { get; set; }

    }
}
