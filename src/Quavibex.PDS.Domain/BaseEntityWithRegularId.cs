using System.ComponentModel.DataAnnotations;

namespace Quavibex.PDS.Domain
{
    public class BaseEntityWithRegularId
    {

        public int Id { get; set; }
    }
    public class BaseEntityWitLongId
    {
        public long Id { get; set; }
    }
}
