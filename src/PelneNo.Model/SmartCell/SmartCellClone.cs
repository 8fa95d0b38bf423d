/*
 * Pairs a name with an integer id for a smart cell clone.
 */
using System;
namespace PelneNo.Model.SmartCell
{
    public class SmartCellClone
    {
        public String Name { get; set; }

        /**
         * The SmartCellType id
         */
        public int Id { get; set; }
    }
}
