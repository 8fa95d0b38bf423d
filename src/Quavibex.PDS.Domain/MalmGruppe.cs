using System.ComponentModel.DataAnnotations;

namespace Quavibex.PDS.Domain
{
    public class MalmGruppe: BaseEntityWithRegularId
    {
        /// <summary>
        /// Gruppe is a free string, and nothing here enforces uniqueness.
        /// </summary>
        public string Gruppe { get; set; }
    }
}
