/*
 * Builds one log row for a data operation done by a person. The parameterless constructor stamps
 * Tidspunkt with local time. The second constructor chains to it, then copies the user, table,
 * action, id and text from the operation, plus sample fields when the operation is an analysis or
 * an assignment.
 */
using System;
using Quavibex.PDS.Domain.DataOperations.Assignment;

namespace Quavibex.PDS.Domain;

public class DataLoggElement : BaseEntityWithLongId{
	public DataLoggElement(){
		Tidspunkt = DateTime.Now;
	}

	public DataLoggElement(Person person, DataOperations.DataOperationBase dataOperation, string version):this(){
		Versjon = version;
		Brukernavn = person.BrukerNavn;
		Tabell = dataOperation.DatabaseTable.ToString();
		Handling = dataOperation.Action.ToString();
		TabellId = (int)dataOperation.Id;
		
		// A blank or whitespace description is written back onto the operation itself as action
		// then table, so the caller's object changes and Tekst below takes that text.
		if (string.IsNullOrWhiteSpace(dataOperation.Description)){
			dataOperation.Description = $"{dataOperation.Action} {dataOperation.DatabaseTable}";
		}

		if (dataOperation is DataOperations.DataOperationAnalysis){
			var analysisChange = (DataOperations.DataOperationAnalysis)dataOperation;
			PrKode = analysisChange.PrCode;
			ProveType = analysisChange.PrType;
			ProveNr = analysisChange.PrNumber;
		}

		// Runs after the analysis block, so an operation of both types ends with the assignment's
		// SampleNumber in ProveNr.
		if (dataOperation is AssignmentOperation) {
			var assignmentChange = (AssignmentOperation)dataOperation;
			Referanse = assignmentChange.ReferenceNumber;
			this.ProveNr = assignmentChange.SampleNumber;
		}

		Tekst = dataOperation.Description;
		ProveTidspunkt = dataOperation.DateUpdated;
	}
	
	/// <summary>
	/// Drops the time of day: a Tidspunkt of 14:35 gives midnight of the same date.
	/// </summary>
	public DateTime Dato => Tidspunkt.Date;

	public DateTime Tidspunkt { get; set; }
	public DateTime? ProveTidspunkt { get; set; }
	public string PrKode { get; set; }
	public string ProveType { get; set; }
	public int? ProveNr { get; set; }
	public int? Fraksjon { get; set; }
	public string Handling { get; set; }
	public string Tabell { get; set; }
	public int? TabellId { get; set; }
	public bool? DgnGodkjenning { get; set; }
	public string Brukernavn { get; set; }
	public string Tekst { get; set; }
	public int? Referanse { get; set; }
	public string Versjon { get; set; }
}
