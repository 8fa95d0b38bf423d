/*
 * Links a customer to a project id and an external id, and checks whether that external id is a
 * number.
 */
namespace PelneNo.Model.Customers.Invoicing
{
    public class CustomerWithProjectInfo
    {
        public Customer Customer { get; set; }
        public int ProjectId { get; set; }
        public string ExternalId { get; set; }

        /// <summary>
        /// Returns true only when ExternalId parses as an Int32. Null, empty, "12a" or a value
        /// beyond int range give false.
        /// </summary>
        public bool HasValidNumericExternalId()
        {
            bool validNumeric = int.TryParse(this.ExternalId, out _);
            return validNumeric;
        }
    }
}
