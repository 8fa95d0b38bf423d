/*
 * Checks BlobStorageService against a live Azurite blob endpoint. The test seeds a customer
 * container directly with the Azure SDK, then reads it back through the service by customer
 * number, and AzuriteFactAttribute skips it when no connection string is set.
 */
using Azure.Storage.Blobs;
using PelneNo.Connector.Common.AzureStorage;
using PelneNo.Model.Exceptions;

namespace PelneNo.Connector.Tests;

/// <summary>Runs where the Azure Storage emulator Azurite is up and AZURITE_CONNECTION_STRING names it (.ci/run does both).</summary>
public sealed class AzuriteFactAttribute : FactAttribute
{
    public AzuriteFactAttribute()
    {
        // Setting Skip in the constructor makes xUnit report each marked test as skipped instead
        // of letting it fail on a null connection string.
        if (string.IsNullOrEmpty(BlobStorageServiceTests.Connection))
            Skip = "AZURITE_CONNECTION_STRING is not set: start Azurite as the README says";
    }
}

public class BlobStorageServiceTests
{
    public static readonly string Connection = Environment.GetEnvironmentVariable("AZURITE_CONNECTION_STRING");

    [AzuriteFact]
    public async Task CustomersFiles_AreListedAndDownloaded_AndAMissingOneIsReported()
    {
        // The service is expected to find customer 80's files in the container named customer-80,
        // so the seed goes there.
        var container = new BlobServiceClient(Connection).GetBlobContainerClient("customer-80");
        await container.CreateIfNotExistsAsync();
        // Overwrite is true so a rerun against an emulator that kept earlier blobs does not fail
        // on the existing names.
        await container.GetBlobClient("reports/2026-01.csv").UploadAsync(BinaryData.FromString("day;value\n1;4"), true);
        await container.GetBlobClient("reports/2026-02.csv").UploadAsync(BinaryData.FromString("day;value\n1;7"), true);
        var service = new BlobStorageService(Connection);

        Assert.Equal(["reports/2026-01.csv", "reports/2026-02.csv"], await service.ListAllFiles(80));
        using var file = await service.DownloadFile(80, "reports/2026-02.csv");
        Assert.Equal("day;value\n1;7", new StreamReader(file).ReadToEnd());
        var missing = await Assert.ThrowsAsync<ItemNotFoundException>(() => service.DownloadFile(80, "reports/2026-03.csv"));
        Assert.Equal("Blob with name reports/2026-03.csv does not exist", missing.Message);
    }
}
