/*
 * Plain record numbered by ReferanseNummer, with text fields, optional dates, one Skipning and a
 * collection of OppdragsProve items. Unlike most types here it has no base entity class. Skipning
 * links back through its own Oppdrag property, and each side must be set separately.
 */
using System;
using System.Collections.Generic;

namespace Quavibex.PDS.Domain;

public class Oppdrag{
	public int ReferanseNummer { get; set; }
	public string OppdragetsArt { get; set; }
	public string Kategori { get; set; }
	public string Anmerkninger { get; set; }
	public string Rekvirent { get; set; }
	public string Rapp_Til { get; set; }
	public string FraAvdeling { get; set; } 
	public string Analyser { get; set; }
	public DateTime? Innlevert { get; set; }
	public DateTime? RapportDato { get; set; }
	public DateTime? RegDato { get; set; }
	public DateTime? OppbevTil { get; set; }
	public int? OppbevaringsIntervallId { get; set; }
	public Skipning Skipning { get; set; }
	public ICollection<OppdragsProve> Prover { get; set; }
}
