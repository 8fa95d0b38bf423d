/*
 * Sorts overdue, today and future user tasks by board date.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Tasks
{
    public class PersonalWorkList
    {
        /// <summary>
        /// The lists start empty so callers can Add without null checks.
        /// </summary>
        public PersonalWorkList()
        {
            Overdue = new List<UserTask>();
            Today = new List<UserTask>();
            Future = new List<UserTask>();
        }
        public List<UserTask> Overdue { get; set; }
        public List<UserTask> Today { get; set; }
        public List<UserTask> Future { get; set; }

        /// <summary>
        /// Each list is replaced by a new ascending list, so any reference held to the old list
        /// stays unsorted.
        /// </summary>
        public void SortListByDate()
        {
            Overdue = Overdue.OrderBy(d => d.BoardDate).ToList();
            Today = Today.OrderBy(d => d.BoardDate).ToList();
            Future = Future.OrderBy(d => d.BoardDate).ToList();
        }
    }
}
