/*
 * Entity with lot, number, package id, weight, date and time values; Produksjonsstreng defaults to
 * 1.
 */
using System;

namespace Quavibex.PDS.Data.Services.Interfaces
{
	public class MicrodenseBag : Quavibex.PDS.Domain.BaseEntityWithRegularId
	{
		public MicrodenseBag()
		{
			// New instances start at 1 rather than 0. An object initializer runs after this
			// constructor and can override the value.
			Produksjonsstreng = 1;
		}

		public int Lott { get; set; }
		public int SekkNummer { get; set; }
		public int Produksjonsstreng { get; set; }
		public int PakkeId { get; set; }
		public double Vekt { get; set; }
		public DateTime Dato { get; set; }
		public DateTime Tidspunkt { get; set; }
	}
}
