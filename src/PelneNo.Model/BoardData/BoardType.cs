/*
 * Names the board kinds as fixed strings for string BoardType fields. They are expression-bodied
 * properties, not const, so they cannot serve as switch case labels or attribute arguments.
 */
namespace PelneNo.Model.BoardData
{
    public static class BoardType
    {
        public static string Smarttable => "Smarttable";
        public static string Project => "Project";
        public static string Kanban => "Kanban";
        public static string Weekly => "Weekly";
        public static string Yearly => "Yearly";
        public static string Strategy => "Strategy";
        public static string ActionList => "ActionList";
        public static string SmartActionList => "SmartActionList";
        public static string Performance => "Performance";
    }
}
