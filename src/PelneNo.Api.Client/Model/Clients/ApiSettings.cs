namespace PelneNo.Api.Model.Clients
{
    public class ApiSettings
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }

        /// <summary>
        /// The API and token URLs of a mode. Debug is the PelneNo API stand-in on this machine,
        /// at http://localhost:5080 unless the environment variable PELNENO_API_URL names another.
        /// </summary>
        public static (string apiUrl, string authUrl) Resolve(ApiMode mode)
        {
            var apiUrl = mode switch
            {
                ApiMode.Debug => Environment.GetEnvironmentVariable("PELNENO_API_URL") ?? "http://localhost:5080",
                ApiMode.Test => "https://api-test.pelneno.example",
                _ => "https://api.pelneno.example",
            };
            // Trimming avoids a double slash before "/connect/token" when the URL ends with '/'.
            apiUrl = apiUrl.TrimEnd('/');
            return (apiUrl, apiUrl + "/connect/token");
        }
    }
}
