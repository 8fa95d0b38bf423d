/*
 * Entity holding a subject string and a date.
 */
using System;

namespace Quavibex.PDS.Data.Services.Configurations
{
	public class MailGruppe : Quavibex.PDS.Domain.BaseEntityWithRegularId
	{
		public string Subject { get; set; }
		public DateTime Dato { get; set; }
	}
}
