/*
 * Holds a Bormonster row with theoretical and actual tonnes per metre, each for Malm and for Berg,
 * plus an ErAktiv flag.
 */
namespace Quavibex.PDS.Domain
{
    public class Boremonster : BaseEntityWithRegularId
    {
        public string Bormonster { get; set; }
        public string Hulldimensjon { get; set; }
        public string Bergart { get; set; }
        public double TeoretiskTonnPerBoremeterMalm { get; set; }
        public double FaktiskTonnPerBoremeterMalm { get; set; }
        public double TeoretiskTonnPerBoremeterBerg { get; set; }
        public double FaktiskTonnPerBoremeterBerg { get; set; }
        public bool ErAktiv { get; set; }

    }
}
