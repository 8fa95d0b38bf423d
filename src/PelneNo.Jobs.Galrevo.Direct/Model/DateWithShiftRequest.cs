/*
 * Date and shift window for an API request, turned into a query string. The default covers today
 * from 00:00:00 to 23:59:59.
 */
namespace PelneNo.Jobs.Galrevo.Direct.Model
{
    public class DateWithShiftRequest
    {
        public DateWithShiftRequest()
        {
            Date = DateTime.Today.Date;
            ShiftStart = new TimeSpan(0, 0, 0);
            ShiftEnd = new TimeSpan(23, 59, 59);
        }
        public DateWithShiftRequest(DateTime date, TimeSpan shiftStart, TimeSpan shiftEnd)
        {
            Date = date;
            ShiftStart = shiftStart;
            ShiftEnd = shiftEnd;
        }
        public DateTime Date { get; set; }
        public TimeSpan ShiftStart { get; set; }
        public TimeSpan ShiftEnd { get; set; }

        public string GetQueryParams()
        {
            // Only hours and minutes are sent, so 23:59:59 becomes "23%3A59", and %3A is a
            // URL-encoded colon. The year is not padded, while month, day, hours and minutes are;
            // a 6:30 start gives "06%3A30".
            return $"date={Date.Year}-{AddLeadingZero(Date.Month)}-{AddLeadingZero(Date.Day)}&shiftStart={AddLeadingZero(ShiftStart.Hours)}%3A{AddLeadingZero(ShiftStart.Minutes)}&shiftEnd={AddLeadingZero(ShiftEnd.Hours)}%3A{AddLeadingZero(ShiftEnd.Minutes)}";
        }

        private string AddLeadingZero(int number)
        {
            // Pads one-digit values, so 3 becomes "03" and 12 stays "12".
            if (number < 10) return "0" + number;
            return number.ToString();
        }
    }


}
