/*
 * Two id-only base classes, one with an int key and one with a long key.
 */
using System.ComponentModel.DataAnnotations;

namespace Quavibex.PDS.Domain
{
    public class BaseEntityWithRegularId
    {

        public int Id { get; set; }
    }
    public class BaseEntityWithLongId
    {
        public long Id { get; set; }
    }
}
