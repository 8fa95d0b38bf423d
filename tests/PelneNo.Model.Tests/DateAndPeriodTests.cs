/*
 * Tests model helpers for dates and periods: time zone conversions, month boundaries, UTC offset
 * adjustments, splitting a period into the calendar months and ISO weeks it touches, and the sums
 * and terms of invoice data. Dates are parsed with the invariant culture, so the test data reads
 * the same on any machine.
 */
using System.Globalization;
using PelneNo.Model;
using PelneNo.Model.Customers.Invoicing;
using PelneNo.Model.Extensions;
using PelneNo.Model.KPI;
using Xunit;

namespace PelneNo.Model.Tests;

public class DateAndPeriodTests
{
    private static DateTime D(string s) => DateTime.Parse(s, CultureInfo.InvariantCulture);

    // Local wall time in a zone to UTC and back, with the zone's offset on that date (summer time).
    [Theory]
    [InlineData("2024-01-15 12:00", "Europe/Oslo", "2024-01-15 11:00")]
    [InlineData("2024-07-15 12:00", "Europe/Oslo", "2024-07-15 10:00")]
    [InlineData("2024-07-15 12:00", "America/New_York", "2024-07-15 16:00")]
    [InlineData("2024-07-15 12:00", "UTC", "2024-07-15 12:00")]
    public void ConvertsBetweenZoneAndUtc(string local, string zone, string utc)
    {
        // Oslo is UTC+1 in January and UTC+2 in July, and New York is UTC−4 in July. So noon local
        // becomes 11:00, 10:00 and 16:00 UTC; UTC itself is unchanged.
        var result = D(local).ConvertToUtc(zone);

        Assert.Equal(D(utc), result);
        // The result is marked with the Utc kind, not only shifted, and converting it back must
        // give the local time again.
        Assert.Equal(DateTimeKind.Utc, result.Kind);
        Assert.Equal(D(local), result.ConvertFromUtc(zone));
    }

    [Fact]
    public void MonthBoundariesAndUtcAdjustments()
    {
        var d = new DateTime(2024, 2, 10, 8, 30, 15, DateTimeKind.Utc);

        // FirstDayOfMonth drops the time of day, but LastDayOfMonth keeps it. 2024 is a leap year,
        // so the last day is 29 February at 08:30:15.
        Assert.Equal(new DateTime(2024, 2, 1), d.FirstDayOfMonth());
        Assert.Equal(new DateTime(2024, 3, 1), d.FirstDayOfNextMonth());
        Assert.Equal(new DateTime(2024, 2, 29, 8, 30, 15), d.LastDayOfMonth());
        Assert.Equal(new DateTime(2024, 2, 11), d.NextDayAtZeroHours());
        // NextDayAtZeroHours keeps the Utc kind of its input.
        Assert.Equal(DateTimeKind.Utc, d.NextDayAtZeroHours().Kind);
        // Formatted with milliseconds and a Z suffix.
        Assert.Equal("2024-02-10T08:30:15.000Z", d.ConvertToUtcString());

        Assert.Equal(d, d.AdjustUTCDate(0));
        // The offset is subtracted: 2 hours gives 06:30:15. The minute variant subtracts minutes;
        // a null offset leaves the date as it is, and a null date stays null.
        Assert.Equal(d.AddHours(-2), d.AdjustUTCDate(2));
        Assert.Equal(d.AddMinutes(-120), d.AdjustUTCDateWithOffsetInMinutes(120));
        Assert.Equal(d, d.AdjustUTCDateWithOffsetInMinutes(null));
        Assert.Null(((DateTime?)null).AdjustUTCDateWithOffsetInMinutes(120));
        Assert.Equal(d.AddMinutes(-60), ((DateTime?)d).AdjustUTCDateWithOffsetInMinutes(60));
        // The local-to-UTC variant works the other way and adds the minutes.
        Assert.Equal(d.AddMinutes(60), d.AdjustLocalToUTCDateWithOffsetInMinutes(60));
    }

    // Every calendar month the period touches, in order.
    [Theory]
    [InlineData("2024-01-10", "2024-01-20", "2024-1")]
    [InlineData("2024-02-01", "2024-02-29", "2024-2")]
    [InlineData("2023-11-15", "2024-02-01", "2023-11,2023-12,2024-1,2024-2")]
    public void PeriodToMonths(string from, string to, string expected)
    {
        // A period inside one month gives that month only. 15 November to 1 February touches four
        // months, the last by a single day.
        var months = PeriodToMonthResolver.Resolve(new TimePeriod { From = D(from), To = D(to) });

        Assert.Equal(expected, string.Join(",", months.Select(m => $"{m.Year}-{m.Month}")));
    }

    // Every ISO week the period touches, in order.
    [Theory]
    [InlineData("2024-01-01", "2024-01-07", "2024-1")]
    [InlineData("2024-01-03", "2024-01-22", "2024-1,2024-2,2024-3,2024-4")]
    [InlineData("2024-12-23", "2025-01-05", "2024-52,2025-1")]
    public void PeriodToWeeks(string from, string to, string expected)
    {
        // 1 January 2024 is a Monday, so 1–7 January is week 1, and 3–22 January spans weeks 1 to
        // 4. 23 December 2024 is in week 52, and 30 December 2024 to 5 January 2025 is week 1 of
        // 2025.
        var weeks = PeriodToWeekResolver.Resolve(new TimePeriod { From = D(from), To = D(to) });

        Assert.Equal(expected, string.Join(",", weeks.Select(w => $"{w.Year}-{w.Week}")));
    }

    [Fact]
    public void InvoiceSumsAndTerms()
    {
        var invoice = new InvoiceInfo
        {
            Items =
            {
                new InvoiceItemInfo { SumTotalExVatCurrency = 100, SumTotalIncVatCurrency = 125 },
                new InvoiceItemInfo { SumTotalExVatCurrency = 40.5, SumTotalIncVatCurrency = 50.625 }
            },
            Payments = { new InvoicePaymentInfo { Amount = 60 }, new InvoicePaymentInfo { Amount = 20 } }
        };

        // Item sums are 100 + 40.5 ex tax and 125 + 50.625 inc tax. Payments are 60 + 20.
        Assert.Equal(140.5, invoice.SumExTax);
        Assert.Equal(175.625, invoice.SumIncTax);
        Assert.Equal(80, invoice.SumPaymentExTax);

        // The last term is the month before the current one: February 2024, ending on the 29th at
        // 23:59:59.
        var period = new InvoicingTimePeriod(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31, 23, 59, 59));
        Assert.Equal(new DateTime(2024, 3, 1), period.CurrentTerm.From);
        Assert.Equal(new DateTime(2024, 2, 1), period.LastTerm.From);
        Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 59), period.LastTerm.To);

        // Without arguments, the current term is the whole current calendar month, and the last
        // term ends one second before it starts.
        var now = new InvoicingTimePeriod();
        Assert.Equal((1, DateTime.DaysInMonth(now.CurrentTerm.To.Year, now.CurrentTerm.To.Month)), (now.CurrentTerm.From.Day, now.CurrentTerm.To.Day));
        Assert.Equal(now.CurrentTerm.From.AddMonths(-1), now.LastTerm.From);
        Assert.Equal(now.CurrentTerm.From.AddSeconds(-1), now.LastTerm.To);
    }
}
