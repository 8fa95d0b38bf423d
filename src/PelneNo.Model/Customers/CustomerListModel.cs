/*
 * Copies a Customer's id, name and paying flag into a list row. ToString shows the name and then
 * the id in brackets.
 */
namespace PelneNo.Model.Customers
{
    public class CustomerListModel
    {
        public CustomerListModel(Customer db)
        {
            Id = db.Id;
            Name = db.Name;
						IsPaying = db.IsPaying;
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsPaying { get; set; }

        public override string ToString()
        {
            // For example, Name "North Depot" and Id 7 give "North Depot (7)".
            return $"{Name} ({Id})";
        }
    }
}
