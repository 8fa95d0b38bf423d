/*
 * Reads invoice data for date ranges and updates customer billing details under /v0/invoices.
 * Every method follows the same pattern: send the request, read a typed body on success, otherwise
 * await HandleError(response, true) and return null or false.
 */
using PelneNo.Api.Model.Clients;
using PelneNo.Model.Customers.Invoicing;
using Microsoft.Extensions.Logging;
using PelneNo.Model.Extensions;
using PelneNo.Api.Model.Extensions;

namespace PelneNo.Api.Client.Internal
{
    public class InvoicingApi : ApiEndpointBase
    {
        public InvoicingApi(HttpClient client, ILogger logger) : base(client, logger, "/v0/invoices")
        {
        }

        public async Task<InvoiceSummary> GetInvoiceSummaryForPeriod(DateTime from, DateTime to)
        {
            // Both bounds go into the query string through ConvertToUtcString. The summary and the
            // two list methods differ only in their route and result type.
            var response = await Client.GetAsync($"{BasePath}/GetInvoiceSummaryForPeriod?from={from.ConvertToUtcString()}&to={to.ConvertToUtcString()}");

            if (response.IsSuccessStatusCode)
                return await DeserializePayload<InvoiceSummary>(response);
            await HandleError(response, true);
            return null;
        }

        public async Task<List<InvoiceInfo>> GetInvoicesForTimePeriod(DateTime from, DateTime to)
        {
            var response = await Client.GetAsync($"{BasePath}/GetInvoicesForPeriod?from={from.ConvertToUtcString()}&to={to.ConvertToUtcString()}");

            if (response.IsSuccessStatusCode)
                return await DeserializePayload<List<InvoiceInfo>>(response);
            await HandleError(response, true);
            return null;
        }

        public async Task<List<CustomerOrderSummary>> GetLicenseOrdersForPeriod(DateTime from, DateTime to)
        {
            var response = await Client.GetAsync($"{BasePath}/GetLicenseOrdersForPeriod?from={from.ConvertToUtcString()}&to={to.ConvertToUtcString()}");

            if (response.IsSuccessStatusCode)
                return await DeserializePayload<List<CustomerOrderSummary>>(response);
            await HandleError(response, true);
            return null;
        }

        /// <summary>
        /// Takes no arguments and returns the payment info for whatever the server resolves from
        /// the request.
        /// </summary>
        public async Task<PelneNo.Model.Customers.Invoicing.CustomerPaymentInfoData?> GetCustomerPaymentInfo()
        {
            var response = await Client.GetAsync($"{BasePath}/GetCustomerPaymentInfo");
            if (response.IsSuccessStatusCode)
                return await DeserializePayload<CustomerPaymentInfoData>(response);
            await HandleError(response, true);
            return null;
        }

        public async Task<bool> UpdateCustomerNumber(int customerId, string customerNumber)
        {
            var path = $"{BasePath}/UpdateCustomerNumber/{customerId}";
            // The customer number is sent as a JSON body, and the bool result comes from the
            // response body. A success status with a false body therefore also returns false.
            var response = await Client.PutAsync(path, customerNumber.AsJson());
            if (response.IsSuccessStatusCode)
                return await DeserializePayload<bool>(response);
            await HandleError(response, true);
            return false;
        }

        public async Task<PelneNo.Model.CustomerPaymentDetails> UpdatePaymentDetails(string customerNumber, PelneNo.Model.CustomerPaymentDetails paymentDetails)
        {
            // The customer number is placed in the path without escaping.
            var path = $"{BasePath}/UpdatePaymentDetails/{customerNumber}";
            var response = await Client.PutAsync(path, paymentDetails.AsJson());
            if (response.IsSuccessStatusCode)
                return await DeserializePayload<PelneNo.Model.CustomerPaymentDetails?>(response);
            await HandleError(response, true);
            return null;
        }
    }
}
