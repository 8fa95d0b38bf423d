/*
 * Calls the internal API client's invoicing, user, system, job-part and data-value endpoints
 * against StubFixture's seeded data and checks both the answers and the state they leave behind.
 * Refused turns an expected HttpRequestException into its status code, so each test checks a 404
 * in one line.
 */
using System.Net;
using PelneNo.Api.Client.Internal;
using PelneNo.Api.Model.Clients;
using PelneNo.Api.Model.V1.Users;
using CustomerPaymentDetails = PelneNo.Model.CustomerPaymentDetails;
using PelneNo.Model.Jobs;
using PelneNo.Stubs;

namespace PelneNo.Connector.Tests;

/// <summary>The internal API client's calls that no job makes, against the stand-in's state (stubs/data/pelneno-admin.json).</summary>
public class InternalApiTests(StubFixture stub) : IClassFixture<StubFixture>
{
    private readonly ApiInternal api = PelneNoInternalApi.Create("connector-dev", "dev-secret", ApiMode.Debug).Internal;

    /// <summary>
    /// Fails the test unless call throws HttpRequestException, then returns its status code, which
    /// is null when the failure carried no response.
    /// </summary>
    private static async Task<HttpStatusCode?> Refused(Func<Task> call) => (await Assert.ThrowsAsync<HttpRequestException>(call)).StatusCode;

    [Fact]
    public async Task Invoicing_AnswersFromInvoicesAndOrdersOfThePeriod_AndUpdatesTheCustomersAccount()
    {
        // The period is one whole month in UTC up to its last second; the single invoice and the
        // summary come from it, and LastTerm.From is expected at the start of the month before.
        var (from, to) = (new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc), new DateTime(2026, 1, 31, 23, 59, 59, DateTimeKind.Utc));
        var invoice = Assert.Single(await api.Invoicing.GetInvoicesForTimePeriod(from, to));
        Assert.Equal(("80-2026-01", 12000.0), (invoice.InvoiceNumber, invoice.SumExTax));
        var summary = await api.Invoicing.GetInvoiceSummaryForPeriod(from, to);
        Assert.Equal(["80-2026-01"], summary.Result.InvoicesCreated.Select(i => i.InvoiceNumber));
        Assert.Equal(new DateTime(2025, 12, 1), summary.InvoicingTimePeriod.LastTerm.From);
        var orders = await api.Invoicing.GetLicenseOrdersForPeriod(from, to);
        Assert.Equal([("Fjordverk AS", 10.0, "REGULAR"), ("Lysbakken Trial", 2.0, "REGULAR")], orders.Select(o => (o.CustomerName, o.LicenceCount, o.LicenceType)));

        // Customer 81 first gets customer number 10081, which UpdatePaymentDetails then uses to
        // find it, so only 81 ends up with payment details.
        Assert.True(await api.Invoicing.UpdateCustomerNumber(81, "10081"));
        Assert.NotNull(await api.Invoicing.UpdatePaymentDetails("10081", new CustomerPaymentDetails()));
        var accounts = (await api.Invoicing.GetCustomerPaymentInfo()).CustomerAccounts;
        Assert.Equal([(80, "10080", false), (81, "10081", true)], accounts.Select(a => (a.Id, a.ExternalId, a.CustomerPaymentDetails != null)));
        // An unknown customer number or customer id is answered with 404, thrown as
        // HttpRequestException.
        Assert.Equal(HttpStatusCode.NotFound, await Refused(() => api.Invoicing.UpdatePaymentDetails("99999", new CustomerPaymentDetails())));
        Assert.Equal(HttpStatusCode.NotFound, await Refused(() => api.Invoicing.UpdateCustomerNumber(89, "10089")));
    }

    [Fact]
    public async Task Users_AreCreatedUpdatedByIdOrUserName_AndDeleted()
    {
        var created = await api.Users.Create(new User { Email = "nina@fjordverk.example", FullName = "Nina Berg" });
        var updated = await api.Users.Update(created.Id, new User { Email = created.Email, FullName = "Nina Berg Holm" });
        Assert.Equal((created.Id, "Nina Berg Holm"), (updated.Id, updated.FullName));
        // UpdateByUserName finds the user by the old email and can change the email itself while
        // keeping the same id.
        var renamed = await api.Users.UpdateByUserName(created.Email, new User { Email = "nina.holm@fjordverk.example", FullName = updated.FullName });
        Assert.Equal((created.Id, "nina.holm@fjordverk.example"), (renamed.Id, renamed.Email));

        // Delete answers with the removed user, carrying the latest email, and the user is gone
        // from the state.
        Assert.Equal("nina.holm@fjordverk.example", (await api.Users.Delete(created.Id)).Email);
        Assert.Equal(0, stub.Count("users", u => PelneNoState.Text(u, "id") == created.Id));
        Assert.Equal(HttpStatusCode.NotFound, await Refused(() => api.Users.Update(created.Id, renamed)));
        // After deletion both update routes answer 404.
        Assert.Equal(HttpStatusCode.NotFound, await Refused(() => api.Users.UpdateByUserName(created.Email, renamed)));
    }

    [Fact]
    public async Task Systems_ListActiveAndPayingCustomers_TheirUsersOrdersAndProjectContact()
    {
        Assert.Equal([80, 81], (await api.Systems.GetAllCustomers()).Select(c => c.Customer.Id));
        // Of the two active customers only 80 is paying.
        Assert.Equal([80], (await api.Systems.GetPayingCustomers()).Select(c => c.Customer.Id));
        Assert.Equal(2, (await api.Systems.GetUsersFromCustomer(80)).Count);
        Assert.Equal([80, 81], (await api.Systems.GetCustomerProductOrders(80)).Select(o => o.Id));
        Assert.NotNull(await api.Systems.GetProjectContactPerson(80));
        // A customer without a project contact raises ApplicationException rather than an HTTP
        // error.
        await Assert.ThrowsAsync<ApplicationException>(() => api.Systems.GetProjectContactPerson(81));
    }

    [Fact]
    public async Task JobParts_AreAddedUpdatedAndDeletedOnTheirJob()
    {
        // Job 80 is expected to hold part 81 beforehand; after the add, update and delete, the job
        // holds only the new part.
        var added = await api.Connectors.AddJobPart(80, new JobPart { Name = "Stock", JobPartType = "SqlJobPart", Config = "{}", Enabled = true });
        added.Enabled = false;
        Assert.False((await api.Connectors.UpdateJobPart(added)).Enabled);
        Assert.True(await api.Connectors.DeleteJobPart(80, 81));

        var part = Assert.Single((await api.Connectors.GetJob(80)).JobParts);
        Assert.Equal((added.Id, 80, "Stock", false), (part.Id, part.JobId, part.Name, part.Enabled));
        // Deleting the same part again returns false rather than throwing, and adding to unknown
        // job 89 is a 404.
        Assert.False(await api.Connectors.DeleteJobPart(80, 81));
        Assert.Equal(HttpStatusCode.NotFound, await Refused(() => api.Connectors.AddJobPart(89, new JobPart())));
    }

    [Fact]
    public async Task DeleteAll_EmptiesOnlyThatDataSource()
    {
        int Values(int dataSourceId) => stub.Count("dataValues", v => PelneNoState.Number(v, "dataSourceId") == dataSourceId);
        // DeleteAll returns true and removes every value of data source 80 while source 81 keeps
        // its one value; an unknown source gives false.
        Assert.True(await api.DataValues.DeleteAll(80));
        Assert.Equal((0, 1), (Values(80), Values(81)));
        Assert.False(await api.DataValues.DeleteAll(89));
    }
}
