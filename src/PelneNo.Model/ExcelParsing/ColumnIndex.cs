/*
 * Holds parallel per-column arrays of names, references, source info and include flags, all sized
 * to the same column count.
 */
using System.Linq;

namespace PelneNo.Model.ExcelParsing
{
    public class ColumnIndex
    {
        public ColumnIndex(int size)
        {
            Name = new object[size];
            Ref = new object[size];
            Sources = new SourceInfo[size];
            // Every column starts out included, while the other three arrays start with null
            // slots.
            Include = System.Linq.Enumerable.Repeat(true, size).ToArray();
        }

        public object[] Name { get; set; }
        public bool[] Include { get; set; }
        public object[] Ref { get; set; }
        public SourceInfo[] Sources { get; set; }
    }
}
