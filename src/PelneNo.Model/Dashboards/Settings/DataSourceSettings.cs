/*
 * Describes where a widget reads its values from: source id, object source, time unit, the value
 * element's unit, and a list of targets.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace PelneNo.Model.Dashboards.Settings
{
	public class DataSourceSettings
	{
		public string Id { get; set; }
		public string ObjectSource { get; set; }
		public string UnitOfTime { get; set; }
		public DataSourceValueElementSettings ValueElement { get; set; }
		public List<DataValueTargetSettings> Targets { get; set; }
	}
}
