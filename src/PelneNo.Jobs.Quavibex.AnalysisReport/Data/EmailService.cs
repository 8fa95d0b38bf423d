/*
 * Fetches the members of one mail group with their primary and alternative addresses, and maps the
 * aliased columns onto MailBruker by name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using Microsoft.Data.SqlClient;
using Quavibex.PDS.Data.Services;
using Quavibex.PDS.Domain;

namespace PelneNo.Jobs.Quavibex.AnalysisReport.Data
{
    public class EmailService
    {
        private readonly string ConnectionString;

        public EmailService(string connectionString)
        {
            ConnectionString = connectionString;
        }

        
        public async Task<IList<MailBruker>> GetRecipientsForMailGroup(int groupId)
        {

            using SqlConnection connection = new(ConnectionString);
           
            // A row passes when either address is non-empty. Whitespace-only addresses still pass,
            // which is why the job filters them out, and the aliases must match MailBruker's
            // property names for Dapper to fill them.
            string sqlRecipients = "SELECT Fulltnavn as Name, Brukernavn as UserName, Email, AlternativMail as OtherMail FROM Mailbruker m, Bruker b WHERE m.Brukerid = b.Brid AND gruppeid = @GroupId AND(email <> '' OR AlternativMail <> '')";
            var recipients = await connection.QueryAsync<MailBruker>(sqlRecipients, new { GroupId = groupId });
            return recipients.ToList();
            

        }
    }

    public class MailBruker
    {
        public string Name { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string OtherMail { get; set; }
    }

}
