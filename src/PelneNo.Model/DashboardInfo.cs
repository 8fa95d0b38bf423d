/*
 * Holds only a dashboard's Id.
 */
namespace PelneNo.Model
{
    public class DashboardInfo
    {
        public int Id { get; set; }
    }
}
