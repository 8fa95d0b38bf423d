/*
 * Holds one name string, Navn, which stays null until set.
 */
namespace Quavibex.PDS.Domain
{
    public class FinknuserRegistrerer
    {
        public string Navn { get; set; }
    }
}
