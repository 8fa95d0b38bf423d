/*
 * Summarises an A3 with its non-deleted board tasks, newest LastModified first. The parameterless
 * constructor leaves Tasks null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.A3
{
    public class A3WithActions
    {
        public A3WithActions()
        {
       
        }

        public A3WithActions(A3 a3)
        {
            Id = a3.Id;
            Title = a3.Title;
            Goal = a3.Goal;
           Status = a3.Status;
           LastModified = a3.LastModified;
           LastModifiedByUser = a3.LastModifiedByUser;
           Tasks = new List<BoardTask>();
           // a3.BoardTasks must be non-null here, or the ordering call throws.
           foreach (var bt in a3.BoardTasks.OrderByDescending(b => b.LastModified))
           {
               if (!bt.IsDeleted)
               {
                   Tasks.Add(bt);
               }
           }
           // Detaches the task list from the source once copied, so code that reuses a3 afterwards
           // sees BoardTasks as null.
           a3.BoardTasks = null;
        }
        public int Id { get; set; }

        public string Title { get; set; }

        public string Goal { get; set; }

        public string Status { get; set; }

        public DateTime LastModified { set; get; }
        public string LastModifiedByUser { set; get; }

        public List<BoardTask> Tasks { get; set; }
 
    }
}
