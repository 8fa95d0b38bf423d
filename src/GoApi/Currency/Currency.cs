/*
 * Holds one currency's code, notation and active flag, all read-only outside the assembly.
 */
using GoApi.Core;

namespace GoApi.Currency
{
    public class Currency : DataObject
    {
        public string Code { get; internal set; }
        public string Notation { get; internal set; }
        public bool IsActive { get; internal set; }
    }
}
