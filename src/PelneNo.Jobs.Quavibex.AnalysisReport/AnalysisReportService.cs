/*
 * Loads the data for the analysis report for a pair of production-day rows, using Dapper on a
 * single SqlConnection. Tonnage and day samples use yesterday's id, night samples use today's id,
 * and spot samples cover the dates from yesterday to today. The queries run one after another, and
 * each list is stored on the returned AnalysisReportData. Both rows must be non-null, since their
 * Id and Dato are read directly.
 */
using System.Linq;
using System.Threading.Tasks;
using Dapper;
using Microsoft.Data.SqlClient;
using Quavibex.PDS.Domain;
using Quavibex.PDS.Utilities;

namespace PelneNo.Jobs.Quavibex.AnalysisReport;
public class AnalysisReportService
{
    private readonly string ConnectionString;

    public AnalysisReportService(string connectionString)
    {
        this.ConnectionString = connectionString;
    }

    public async Task<AnalysisReportData> GetData(Driftsdgn yesterDay, Driftsdgn today)
    {
        var data = new AnalysisReportData
        {
            Yesterday = yesterDay,
            Today = today
        };
        using SqlConnection connection = new(this.ConnectionString);
    
        // Only the listed product codes are returned, and the left join on Malmtype keeps tonnage
        // rows that have no ore type.
        string sqlTonn = @"SELECT Bruksnavn, Forkortelse, Tonn, PrKode FROM Tonn t JOIN Driftsdgn d ON d.id = t.dgnid JOIN PrIdent p ON p.KODE = t.PRKODE LEFT JOIN Malmtype m On t.Malmid = m.Mid WHERE DgnId = @DgnId AND PrKode IN('3011', '3021', '3031', '3041', '5110', '5120', '5140', '6201', '7001')";
        var tonn = await connection.QueryAsync<TonnForDogn>(sqlTonn, new { DgnId = data.Yesterday.Id });
        data.Tonn = tonn.ToList();

        // Each report code of type 'D' with Helg = 1 yields a row even without measurements,
        // because XRF, chemistry and sieve data are left-joined; such rows carry nulls. Rows
        // follow sorteringsnummer.
        string SQLdognProver = @" SELECT p.Kode as PrKode, Bruksnavn, TiO2, P2O5, S, Cr2O3, Fe, SiO2, CaO, MgO, Al2O3, Magnupulv As Magn, SpVekt, H2O, CUM_0212, CUM_0045 FROM prident p, rapportkoder r LEFT JOIN driftxrf m ON r.prkode = m.prkode AND m.dgnid = @DgnId AND type = m.prtype LEFT JOIN driftkjem k ON r.prkode = k.prkode AND k.dgnid = @DgnId AND type = k.prtype LEFT JOIN driftsikt l ON r.prkode = l.prkode AND l.dgnid = @DgnId AND type = l.prtype WHERE Helg = 1 AND p.kode = r.prkode AND r.Type = 'D' ORDER BY sorteringsnummer ";
        var dogn = await connection.QueryAsync<DognProve>(SQLdognProver, new { DgnId = data.Yesterday.Id });
        data.DognProver = dogn.ToList();

        // Same shape as the day query, but for type 'N' codes and today's day id.
        string SQLnattProver = @"SELECT  p.Kode as PrKode, Bruksnavn, TiO2, P2O5, S, Cr2O3, Fe, SiO2, CaO, MgO, Al2O3, Magnupulv As Magn, SpVekt, H2O, CUM_0212, CUM_0045 FROM prident p, rapportkoder r LEFT JOIN driftxrf m ON r.prkode = m.prkode AND m.dgnid = @DgnId AND type = m.prtype LEFT JOIN driftkjem k ON r.prkode = k.prkode AND k.dgnid = @DgnId AND type = k.prtype LEFT JOIN driftsikt l ON r.prkode = l.prkode AND l.dgnid = @DgnId AND type = l.prtype WHERE Helg = 1 AND p.kode = r.prkode AND r.Type = 'N' ORDER BY sorteringsnummer ";
        var natt = await connection.QueryAsync<DognProve>(SQLnattProver, new { DgnId = data.Today.Id });
        data.NattProver = natt.ToList();

        // BETWEEN includes both ends, so spot samples from both days are returned, sorted by time
        // and then by product code.
        string sqlStikkProve = " SELECT * , (SELECT bruksnavn FROM prident WHERE kode = prkode) AS bruksnavn FROM DriftXrf x, Driftsdgn WHERE  PrType = 'S' AND id = dgnid AND Dato BETWEEN @FromDate AND @ToDate ORDER BY Tidspunkt, Prkode ";
        var stikk = await connection.QueryAsync<StikkProve>(sqlStikkProve, new { FromDate = Dates.SqlDate(data.Yesterday.Dato), ToDate = Dates.SqlDate(data.Today.Dato) });
        data.StikkProver = stikk.ToList();

        return data;
    }
}
