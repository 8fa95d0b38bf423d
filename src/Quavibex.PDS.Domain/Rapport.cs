/*
 * Report entity with a file, name, optional type and level, module links, one Avdeling and an
 * optional Deaktivert date. Nothing here filters on that date.
 */
using System;
using System.Collections.Generic;

namespace Quavibex.PDS.Domain;

public class Rapport : BaseEntityWithRegularId{
	public string Fil { get; set; }
	public string Navn { get; set; }
	public string Beskrivelse { get; set; }
	public int? Type { get; set; }
	public int? Nivaa { get; set; }
	public IList<Modul> Moduler { get; set; }

	public Avdeling Avdeling { get; set; }

	public DateTime? Deaktivert { get; set; }

}
