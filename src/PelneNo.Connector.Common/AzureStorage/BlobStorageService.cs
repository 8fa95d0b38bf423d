/*
 * Reads files from Azure Blob Storage, where each customer id maps to its own container through
 * GetContainerName. Listing follows the blob listing page by page and gathers every blob name into
 * one list. Downloading checks that the blob exists, then copies all of it into memory.
 */
using Azure.Storage.Blobs;
using PelneNo.Model.Exceptions;

namespace PelneNo.Connector.Common.AzureStorage
{
    public class BlobStorageService
    {
        private BlobServiceClient _serviceClient;

        public BlobStorageService(string connectionString)
        {
            _serviceClient = new BlobServiceClient(connectionString);
        }

        public async Task<List<string>> ListAllFiles(int customerId)
        {
            var filesList = new List<string>();
            string containerName = GetContainerName(customerId);

            await foreach (var blobPage in _serviceClient.GetBlobContainerClient(containerName).GetBlobsAsync().AsPages())
            {
                foreach (var blobItem in blobPage.Values)
                {
                    filesList.Add(blobItem.Name);
                }
            }

            return filesList;

        }

        public async Task<MemoryStream> DownloadFile(int customerId, string fileName)
        {
            string containerName = GetContainerName(customerId);

            var blobClient = _serviceClient.GetBlobContainerClient(containerName).GetBlobClient(fileName);

            // A missing blob becomes ItemNotFoundException rather than a storage error thrown
            // during the download.
            if (!blobClient.Exists())
            {
                throw new ItemNotFoundException($"Blob with name {fileName} does not exist");
            }

            var fileStream = new MemoryStream();
            await blobClient.DownloadToAsync(fileStream);
            // Rewinds to the start, because after DownloadToAsync the position sits at the end and
            // a caller reading straight away would get no bytes.
            fileStream.Seek(0, SeekOrigin.Begin);

            return fileStream;
        }

        private string GetContainerName(int customerId)
        {
            // For example, customer 42 uses the container "customer-42".
            return $"customer-{customerId}";
        }
    }
}
