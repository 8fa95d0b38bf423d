/*
 * Named group of UnitType values, used by a chart view model.
 */
using System.Collections.Generic;
using Quavibex.PDS.Domain.UnitSystem;

namespace Quavibex.PDS.Client.ViewModels.Charts.AddSeries
{
	public class UnitGroup
	{
		/// <summary>
		/// Starts UnitTypes as an empty list so items can be added straight away; the setter can
		/// still replace it.
		/// </summary>
		public UnitGroup(string name)
		{
			Name = name;
			UnitTypes = new List<UnitType>();
		}

		public string Name { get; set; }
		public IList<UnitType> UnitTypes { get; set; }
	}
}
