/*
 * Pairs a named entity with a static catalogue of eight instances built once by the static
 * constructor; All exposes that list and Get picks one entry by Id.
 */
using System.Collections.Generic;
using System.Linq;

namespace Quavibex.PDS.Domain
{
    public class Avdeling : BaseEntityWithRegularId
    {
        public string Navn { get; set; }
    }

    public class Avdelinger
    {
        private static readonly List<Avdeling> _avdelinger;

        static Avdelinger()
        {
            // Listed out of Id order (2 before 1), with 6 and 8 absent, and All keeps this order.
            _avdelinger = new List<Avdeling>
                {
                    new Avdeling {Id = 2, Navn = "Gruve"},
                    new Avdeling {Id = 1, Navn = "Oppredning"},
                    new Avdeling {Id = 3, Navn = "Lab"},
                    new Avdeling {Id = 4, Navn = "Salg"},
                    new Avdeling {Id = 5, Navn = "Ledelse"},
                    new Avdeling {Id = 7, Navn = "Vedlikehold"},
                    new Avdeling {Id = 9, Navn = "IT"},
                    new Avdeling {Id = 10, Navn = "Utvikling"}
                };
        }

        public static IList<Avdeling> All
        {
            get { return _avdelinger; }
        }

        public static Avdeling Get(int departmentId)
        {
            // First throws InvalidOperationException for an Id that is not listed, e.g. Get(6).
            return _avdelinger.First(a => a.Id == departmentId);
        }

    }
}
