/*
 * Result row shapes for KPI grouping queries. Each pairs an element label with a nullable value,
 * keyed by a different bucket: an exact date, a year and month, a stacked sub-element, a year and
 * week, or a year alone. Because Value is nullable, a row can exist with no number.
 */
using System;

namespace PelneNo.Model.KPI
{
    public interface IDateGroupResult
    {
        string Element { get; set; }

        DateTime ValueDate { get; set; }

        double? Value { get; set; }
    }

    public interface IGroupResult
    {
        string Element { get; set; }

        int Year { get; set; }

        int Month { get; set; }

        double? Value { get; set; }
    }

    public interface IStackedGroupResult
    {
        string Element { get; set; }

        string StackedElement { get; set; }

        double? Value { get; set; }
    }

    public interface IWeekGroupResult
    {
        string Element { get; set; }

        int Year { get; set; }

        int Week { get; set; }

        double? Value { get; set; }
    }

    public interface IYearGroupResult
    {
        string Element { get; set; }

        int Year { get; set; }

        double? Value { get; set; }
    }
}
