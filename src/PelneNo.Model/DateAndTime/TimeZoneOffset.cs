/*
 * Declares the TimeZoneOffset type, which has no members of its own.
 */
namespace PelneNo.Model.DateAndTime
{
    public class TimeZoneOffset
    {
    }
}
