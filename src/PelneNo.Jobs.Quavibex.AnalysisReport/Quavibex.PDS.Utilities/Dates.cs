namespace Quavibex.PDS.Utilities;

public static class Dates
{
    /// <summary>
    /// The date as the PDS database's smalldatetime day columns (Driftsdgn.Dato) hold it: the day at midnight.
    /// </summary>
    public static DateTime SqlDate(DateTime date)
    {
        // Drops the time of day and keeps the Kind.
        return date.Date;
    }
}
