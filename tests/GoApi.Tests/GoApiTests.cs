using GoApi.Core;
using GoApi.Core.Global;
using GoApi.Products;
using Microsoft.AspNetCore.Builder;
using PelneNo.Stubs;

namespace GoApi.Tests;

/// <summary>The stand-ins, with the accounting API, started in-process on a free loopback port.</summary>
public sealed class AccountingStub : IAsyncLifetime
{
    public const string ApplicationKey = "5b0e6c3a-2f1d-4a8e-9c7b-3d2e1f0a9b8c";
    public const string ClientKey = "e4d3c2b1-a0f9-4e8d-b7c6-5a4b3c2d1e0f";

    private WebApplication app;

    public async Task InitializeAsync()
    {
        // Port 0 lets the system pick a free port; after StartAsync, app.Urls holds the address
        // actually bound, which Connect hands to the client.
        app = StubApp.Build(["--urls", "http://127.0.0.1:0"]);
        await app.StartAsync();
    }

    public async Task DisposeAsync() => await app.DisposeAsync();

    /// <summary>
    /// Each call builds a new client. A store passed in lets a test read or pre-fill the token;
    /// otherwise a fresh in-memory store makes the client sign in anew.
    /// </summary>
    public Task<Go> Connect(string clientKey = ClientKey, ITokenStore store = null) => Go.CreateAsync(new AuthorizationSettings
    {
        ApplicationKey = ApplicationKey,
        ClientKey = clientKey,
        TokenStore = store ?? new BasicInMemoryTokenStore(),
        EndPointHost = new Settings.Host(Settings.EndPointMode.Debug, app.Urls.First()),
    });
}

public class GoApiTests(AccountingStub stub) : IClassFixture<AccountingStub>
{
    [Fact]
    public async Task Token_IsIssuedForTheKnownKeys_AndRefusedOtherwise()
    {
        var store = new BasicInMemoryTokenStore();
        var go = await stub.Connect(store: store);
        Assert.Equal(3, go.Employee.Get().ToList().Count);
        Assert.NotNull(store.GetToken(AccountingStub.ClientKey).AccessToken);

        // An unknown client key already fails inside Connect, so the client fetches its token
        // while it is created.
        await Assert.ThrowsAsync<HttpRequestException>(() => stub.Connect(clientKey: Guid.NewGuid().ToString()));

        var forged = new BasicInMemoryTokenStore();
        forged.SaveToken(AccountingStub.ClientKey, new Token { AccessToken = "forged", AccessTokenExpirationUtc = DateTime.UtcNow.AddHours(1) });
        var refused = await stub.Connect(store: forged);
        Assert.Throws<ApiAuthenticationException>(() => refused.Employee.Get().ToList());
    }

    [Fact]
    public async Task Product_IsSavedReadChangedAndDeleted()
    {
        var go = await stub.Connect();
        // The first save returns the product with its Id; saving it again with that Id changes it
        // instead of adding a copy.
        var saved = await go.Product.SaveAsync(new Product { Code = "T1", Name = "Test hour", SalesPrice = 990m });
        saved.SalesPrice = 1090m;
        await go.Product.SaveAsync(saved);

        var read = await go.Product.GetAsync(saved.Id!.Value);
        Assert.Equal(("T1", "Test hour", 1090m), (read.Code, read.Name, read.SalesPrice));
        Assert.True(await go.Product.DeleteAsync(read));
        // Once deleted, reading the same Id fails with an HTTP error.
        await Assert.ThrowsAsync<HttpRequestException>(() => go.Product.GetAsync(saved.Id.Value));
    }

    [Fact]
    public async Task Query_GetsTheItemsItsFilterOrderAndPageSelect()
    {
        var go = await stub.Connect();
        var managed = go.Project.Get().Where(p => p.ProjectManagerCode == 101).OrderByDescending(p => p.Code).ToList();
        // Two projects have manager 101, and descending code order puts P300 first.
        Assert.Equal(["P300", "P100"], managed.Select(p => p.Code));
        Assert.Equal("Ola", go.Employee.Get().FirstOrDefault(e => e.EmailAddress == "ola@home.example" || e.Code == 999).FirstName);

        // Skip(1) drops the lowest-Id match; two items remain, so exactly three transactions of
        // the last 30 days have more than 2 hours, and 5002 and 5004 are the two after the first.
        var longer = go.Reporting.TimeTransactions.Get(DateTime.Today.AddDays(-30), DateTime.Today).Where(t => t.Hours > 2m).OrderBy(t => t.Id).Skip(1).ToList();
        Assert.Equal([5002L, 5004L], longer.Select(t => t.Id!.Value));
    }

    [Fact]
    public async Task Save_OfADuplicateCode_ThrowsTheEnvelopesValidation()
    {
        var go = await stub.Connect();
        var error = await Assert.ThrowsAsync<ApiUniqueConstraintException>(() => go.Product.SaveAsync(new Product { Code = "H1", Name = "Copy" }));
        Assert.Equal("A product with code H1 already exists", error.Message);
        Assert.Equal(("code", "Must be unique"), (Assert.Single(error.ValidationInfo.FieldsErrors).FieldName, error.ValidationInfo.FieldsErrors[0].Message));
    }

    [Fact]
    public void Patch_FromADataObjectOfAnotherType_CopiesTheSharedProperties()
    {
        // Code, Name and SalesPrice come from the group by matching property names, while Gtin
        // keeps its value.
        var product = new Product { Code = "H1", Gtin = "7040000000001" };
        product.Patch(new ProductGroup { Code = "G1", Name = "Hours", SalesPrice = 990m });
        Assert.Equal(("G1", "Hours", 990m, "7040000000001"), (product.Code, product.Name, product.SalesPrice, product.Gtin));
    }

    [Fact]
    public void Serialize_OfADataObject_LeavesTheCallersSettingsCamelCased()
    {
        // The same settings are then used for an anonymous object, whose output must still be
        // camel-cased.
        var settings = JsonHelper.DefaultSettings;
        JsonHelper.Serialize(new Product { Code = "H1" }, settings);
        Assert.Equal("""{"firstName":"Ola"}""", JsonHelper.Serialize(new { FirstName = "Ola" }, settings));
    }

    [Fact]
    public void ApiResult_WithAStringHoldingAQuoteAndABackslash_DeserializesToThatString()
    {
        // The raw JSON escapes the quote and the backslash; deserializing Data must give the
        // unescaped text.
        var result = JsonHelper.GetApiResultObject("""{"success":true,"data":"6\" pipe, C:\\docs"}""");
        Assert.Equal("6\" pipe, C:\\docs", JsonHelper.Deserialize<string>(result.Data));
    }
}
