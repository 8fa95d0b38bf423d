// Stand-in for the GoApi SDK's employee (not in this repository): the members 008's ProjectHandler and HourHandler read.
namespace GoApi.Party
{
    public class Employee : Core.DataObject
    {
        public long? Code { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailAddress { get; set; }
    }
}
