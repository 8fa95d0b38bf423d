/*
 * Shared support for task repeaters, plus the option types they read. TaskRepeaterBase owns one
 * TaskGenerator and offers two helpers that copy a task through it and then set the copy's dates.
 * CreateTask puts BoardDate, StartTime and EndTime all on the given date, while
 * CreateStartEndTimeTask keeps a separate start time. TaskRepeatOption's DueDate is the last date
 * on which a repeater places a copy.
 */
using System;

using PelneNo.Model.Users;

namespace PelneNo.Model.Tasks
{
  public abstract class TaskRepeaterBase
  {
    private readonly TaskGenerator _taskGenerator = new TaskGenerator();
    protected BoardTask CreateTask(UserInfo userInfo, BoardTask task, DateTime currentDate)
    {
      BoardTask newTask = _taskGenerator.Repeat(userInfo, task);
      newTask.BoardDate = currentDate;
      newTask.StartTime = currentDate;
      newTask.EndTime = currentDate;
      return newTask;

    }

    protected BoardTask CreateStartEndTimeTask(UserInfo userInfo, BoardTask task, DateTime currentDate, DateTime startTime)
    {
      BoardTask newTask = _taskGenerator.Repeat(userInfo, task);
      newTask.BoardDate = currentDate;
      newTask.StartTime = startTime;
      newTask.EndTime = currentDate;
      return newTask;
    }


  }

  public class TaskRepeatSequenceInfo
  {
    public DateTime? Start { get; set; }
    public DateTime? End { get; set; }
  }

  public class TaskRepeatOption
  {
    public string RepeatType { get; set; }
    public string Name { get; set; }
    public DateTime DueDate { get; set; }
  }
  public class RepeatOption
  {
    public string Name { get; set; }
    public bool IsSelected { get; set; }
  }
}
