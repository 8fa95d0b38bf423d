/*
 * Defines one target for a data source. It has a start of validity, green and red operator-value
 * pairs, a yellow description, a style class, and an optional numeric target with its operator.
 */
namespace PelneNo.Model.Dashboards.Settings
{
    public class DataValueTargetSettings
    {
			
			public string DataSourceId { get; set; }

      /// <summary>
      /// ValidFrom and the threshold values are stored as strings, so parsing them falls to the
      /// code that reads them.
      /// </summary>
      public string ValidFrom { get; set; }
			public string GreenOperator { get; set; }
			public string GreenValue { get; set; }
			public string RedOperator { get; set; }
			public string RedValue { get; set; }

      public string YellowDescription { get; set; }
			public string ColorStyleClass { get; set; }

			public int? targetValue { get; set; }
			public TargetOperator Operator { get; set; }
	}

    
}
