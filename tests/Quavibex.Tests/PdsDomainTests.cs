/*
 * Unit tests for the PDS domain types, mostly lookups and conversions over small fixed inputs.
 * AopCopiesEveryValueToEop fills every writable property with a distinct value from SampleValue.
 * It then calls the named factory by reflection and compares each property the two types share by
 * name. The event test sets a process-wide ServiceLocator provider and registers static
 * DomainEvents callbacks, then removes the callbacks in finally so that later tests don't receive
 * them.
 */
using System.Reflection;
using CommonServiceLocator;
using Quavibex.PDS.Domain;
using Quavibex.PDS.Domain.DataOperations;
using Quavibex.PDS.Domain.DataOperations.Assignment;
using Quavibex.PDS.Domain.Extensions;
using Quavibex.PDS.Domain.Infrastructure;
using Quavibex.PDS.Domain.ModelEvents;
using Xunit;

namespace Quavibex.Tests;

public class PdsDomainTests
{
    // Every value the AOP holds must reach the EOP made from it (same name).
    [Theory]
    [InlineData(typeof(GruveAOP), "CreateEOP")]
    [InlineData(typeof(GruveAOPDag), "CreateEopDay")]
    [InlineData(typeof(WellelinAOP), "CreateEOP")]
    [InlineData(typeof(WellelinAOPDag), "CreateEOPDay")]
    [InlineData(typeof(AOPAar), "CreateEOPYear")]
    [InlineData(typeof(AopDag), "CreateEOPDay")]
    public void AopCopiesEveryValueToEop(Type aopType, string method)
    {
        // Activator.CreateInstance needs a public parameterless constructor on each tested type.
        var aop = Activator.CreateInstance(aopType);
        // The counter gives every property a different value, so a property filled from the wrong
        // source fails the comparison instead of matching by chance.
        var i = 1;
        foreach (var p in aopType.GetProperties().Where(p => p.CanWrite))
        {
            // Nullable properties get a value of their underlying type. Any type SampleValue
            // doesn't handle throws NotSupportedException, so a new property type fails the test
            // openly.
            p.SetValue(aop, SampleValue(Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType, i++));
        }

        var eop = aopType.GetMethod(method).Invoke(aop, null);

        // Only properties found on both types by name are compared, leaving out Id. NotEmpty keeps
        // a complete name mismatch from passing with nothing checked.
        var shared = eop.GetType().GetProperties().Where(p => p.Name != "Id" && aopType.GetProperty(p.Name) != null).ToList();
        Assert.NotEmpty(shared);
        Assert.All(shared, p => Assert.Equal(aopType.GetProperty(p.Name).GetValue(aop), p.GetValue(eop)));
    }

    /// <summary>
    /// For i = 3 this gives 3, 3.5, 2024-01-04 or "v3", depending on the type.
    /// </summary>
    private static object SampleValue(Type t, int i) =>
        t == typeof(int) ? i :
        t == typeof(double) ? i + 0.5 :
        t == typeof(DateTime) ? new DateTime(2024, 1, 1).AddDays(i) :
        t == typeof(string) ? "v" + i :
        throw new NotSupportedException(t.Name);

    /// <summary>
    /// Two targets share code 3011 with different units, so lookups that take a unit must tell them
    /// apart.
    /// </summary>
    private static readonly List<Styremaal> Targets = new()
    {
        new Styremaal { PrKode = "3011", Enhet = "TiO2", Verdi = 44, Min = 43, Max = 45 },
        new Styremaal { PrKode = "3011", Enhet = "Fe", Verdi = 10, Min = 9, Max = 11 },
        new Styremaal { PrKode = "5110", Enhet = "TiO2", Verdi = 46, Min = 45.5, Max = 47 },
    };

    /// <summary>
    /// The cases expect units to match without regard to case ("fe", "TIO2"). Without a unit, 3011
    /// is expected to give 44, the TiO2 value. An unknown code, or a unit the code lacks, gives
    /// null for all three values.
    /// </summary>
    [Theory]
    [InlineData("3011", null, 44.0, null, null)]
    [InlineData("5110", null, 46.0, null, null)]
    [InlineData("3011", "fe", 10.0, 9.0, 11.0)]
    [InlineData("3011", "TIO2", 44.0, 43.0, 45.0)]
    [InlineData("5110", "TiO2", 46.0, 45.5, 47.0)]
    [InlineData("5110", "Fe", null, null, null)]
    [InlineData("9999", null, null, null, null)]
    public void ControlTargetLookupByCodeAndUnit(string code, string? unit, double? value, double? min, double? max)
    {
        // Without a unit, only the one-argument value lookup is checked; min and max are not.
        if (unit == null)
        {
            Assert.Equal(value, Targets.ValueForPrCode(code));
            return;
        }

        Assert.Equal(value, Targets.ValueForPrCode(code, unit));
        Assert.Equal(min, Targets.MinValueForPrCode(code, unit));
        Assert.Equal(max, Targets.MaxValueForPrCode(code, unit));
    }

    [Fact]
    public void FeedbackIsTakenFromTheException()
    {
        Exception caught;
        // The exception is thrown and caught, not just constructed, because only a thrown
        // exception has its StackTrace filled in.
        try
        {
            throw new InvalidOperationException("boom");
        }
        catch (Exception e)
        {
            caught = e;
        }

        // Taking the time before construction lets InRange bound Date between then and the moment
        // after.
        var before = DateTime.Now;
        var feedback = new Feedback("ola", "1.2.3", caught);

        Assert.Equal("boom", feedback.Message);
        Assert.Equal("InvalidOperationException", feedback.ExceptionType);
        Assert.Contains(nameof(FeedbackIsTakenFromTheException), feedback.StackTrace);
        Assert.Equal(("ola", "1.2.3"), (feedback.UserName, feedback.Version));
        Assert.InRange(feedback.Date, before, DateTime.Now);
    }

    [Fact]
    public void DepartmentListAndLookup()
    {
        // The expected order is the list's own, not sorted by Id. Ids 6 and 8 are absent, so
        // Get(6) is expected to throw.
        Assert.Equal(new[] { 2, 1, 3, 4, 5, 7, 9, 10 }, Avdelinger.All.Select(a => a.Id));
        Assert.Equal("Gruve", Avdelinger.Get(2).Navn);
        Assert.Equal("Vedlikehold", Avdelinger.Get(7).Navn);
        Assert.Throws<InvalidOperationException>(() => Avdelinger.Get(6));
    }

    [Theory]
    [InlineData(1, true)]
    [InlineData(2, true)]
    [InlineData(6, true)]
    [InlineData(8, true)]
    [InlineData(3, false)]
    [InlineData(5, false)]
    public void OreIsIlmenite(int malmId, bool expected) => Assert.Equal(expected, Malmtype.IsInIlmenite(malmId));

    [Theory]
    [InlineData("2024-02-01T00:00", true)]
    [InlineData("2024-02-29T00:00", true)]
    [InlineData("2024-02-15T12:00", true)]
    [InlineData("2024-01-31T23:59", false)]
    public void DateInMonthIncludesBothEnds(string date, bool expected)
    {
        // Til is midnight on 02-29, so the upper end is tested only at that exact instant.
        var month = new QuavibexMonth { Fra = new DateTime(2024, 2, 1), Til = new DateTime(2024, 2, 29) };
        Assert.Equal(expected, month.IsDateInMonth(DateTime.Parse(date)));
    }

    /// <summary>
    /// The average uses whichever values are present: 2 and 4 give 3, a single value passes
    /// through, and two nulls give null.
    /// </summary>
    [Theory]
    [InlineData(null, null, null)]
    [InlineData(2.0, null, 2.0)]
    [InlineData(null, 4.0, 4.0)]
    [InlineData(2.0, 4.0, 3.0)]
    public void ShipmentSieveAverageUsesTheValuesPresent(double? a, double? b, double? expected) =>
        Assert.Equal(expected, new CamsizerSkipningAnalyse().CalculateAverage(a, b));

    [Fact]
    public void PersonAccessPermissionsAndDepartments()
    {
        var person = new Person();
        person.Tilganger.Add(new UserPermission(1, Permissions.GetPermission(PermissionType.ApproveLabData)));
        var reports = new[] { new Rapport { Avdeling = Avdelinger.Get(3) }, new Rapport { Avdeling = Avdelinger.Get(1) }, new Rapport { Avdeling = Avdelinger.Get(3) } };
        // The reports name departments 3, 1 and 3 in that order.
        var access = new PersonAccess(person, reports);

        // Duplicates are expected to collapse in first-seen order, so 3, 1, 3 becomes 3, 1.
        Assert.Equal(new[] { 3, 1 }, access.GetDepartmentsIds());
        Assert.True(access.HasPermission(PermissionType.ApproveLabData));
        Assert.False(access.HasPermission(PermissionType.Administrator));
        Assert.True(access.HasAnyPermission(new[] { PermissionType.Administrator, PermissionType.ApproveLabData }));
        Assert.False(access.HasAnyPermission(new[] { PermissionType.Administrator }));
        Assert.Equal("Godkjenne labdata", Permissions.GetDescription(PermissionType.ApproveLabData));
        // Every PermissionType value must be known to Permissions.
        Assert.All(Enum.GetValues<PermissionType>(), t => Assert.True(Permissions.HasPermission(t)));
    }

    [Fact]
    public void StandardLlodsCoverEveryElementOnce() =>
        Assert.Equal(Enum.GetValues<StandardLLODName>(), StandardLLOD.GetStandardLLODS().Select(l => l.Name).OrderBy(n => n));

    [Fact]
    public void DataLogFromAnalysisAndAssignmentOperations()
    {
        var person = new Person { BrukerNavn = "kari" };
        // The With… calls chain on one operation. DataLoggElement then copies the person, version,
        // analysis fields and PrNumber into the log entry.
        var analysis = new DataOperationAnalysis { PrNumber = 4 }.WithAnalysis(new KjemiskAnalyse { Id = 17, PrKode = "3011", PrType = "D" });
        analysis.WithDatabaseTable(DatabaseTableName.KvalstandXrf).WithAction(DataOperationActionType.Slettet);

        var log = new DataLoggElement(person, analysis, "2.0");

        Assert.Equal(("kari", "2.0", 17, "3011", "D", 4), (log.Brukernavn, log.Versjon, log.TabellId, log.PrKode, log.ProveType, log.ProveNr));
        Assert.Equal(("Slettet", "KvalstandXrf"), (log.Handling, log.Tabell));
        // Tekst is the action and the table name joined by a space.
        Assert.Equal("Slettet KvalstandXrf", log.Tekst);
        Assert.Equal(log.Tidspunkt.Date, log.Dato);

        var assignment = new AssignmentOperation().WithAssignment(new AssignmentReference(900, 3)).WithDescription("nytt oppdrag");
        var assignmentLog = new DataLoggElement(person, assignment, "2.0");

        // For an assignment, Referanse and ProveNr come from the reference (900, 3), Tekst from
        // the description, and the table is "Oppdrag".
        Assert.Equal((900, 3, "nytt oppdrag", "Oppdrag"), (assignmentLog.Referanse, assignmentLog.ProveNr, assignmentLog.Tekst, assignmentLog.Tabell));
        Assert.Null(((AssignmentOperation)new AssignmentOperation().WithAssignment(null)).ReferenceNumber);
    }

    [Fact]
    public void RaisedEventReachesLocatorHandlersAndCallbacks()
    {
        var handler = new Handler();
        // The provider builds a new Locator on each call, but every one wraps the same handler
        // instance, so Seen collects across calls.
        ServiceLocator.SetLocatorProvider(() => new Locator(handler));
        var received = new List<DataOperationBase>();
        DomainEvents.Register<DataCreatedEvent>(e => received.Add(e.DataOperation));
        // This callback throws, so raising DataCreatedEvent would fail the test if it reached
        // callbacks for other event types.
        DomainEvents.Register<DataDeletedEvent>(e => throw new Exception("wrong event type"));
        try
        {
            var operation = new DataOperationBase().WithId(5);
            operation.RaiseEvent<DataCreatedEvent>();

            Assert.Same(operation, Assert.Single(received));
            Assert.Same(operation, Assert.Single(handler.Seen).DataOperation);
        }
        finally
        {
            // Only the callbacks are cleared here; the locator provider set above stays in place.
            DomainEvents.ClearCallbacks();
        }
    }

    private class Handler : Handles<DataCreatedEvent>
    {
        public List<DataCreatedEvent> Seen { get; } = new();

        public void Handle(DataCreatedEvent args) => Seen.Add(args);
    }

    /// <summary>
    /// The Locator returns the handler only when the requested type is one it implements, and an
    /// empty list otherwise. DoGetInstance throws, so a single-instance lookup would fail the test.
    /// </summary>
    private class Locator(object handler) : ServiceLocatorImplBase
    {
        protected override object DoGetInstance(Type serviceType, string key) => throw new NotSupportedException();

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType) =>
            serviceType.IsInstanceOfType(handler) ? new[] { handler } : Array.Empty<object>();
    }
}
