/*
 * Builds a one-sheet Excel summary for a day pair and saves it as an xlsx file in a "reports"
 * folder next to the running assembly. Generate loads the data through AnalysisReportService,
 * writes a title, then lays out four tables top to bottom: tonnage, daily samples, night samples
 * and spot samples. Each Print helper takes a start row and returns the next free row, and
 * Generate chains those returns to stack the tables. The one computed figure, the ore yield, comes
 * from GetMalmUtvinning and is placed beside the tonnage table.
 */
using System.Reflection;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Quavibex.PDS.Domain;
using Workbook = Telerik.Windows.Documents.Spreadsheet.Model.Workbook;

namespace PelneNo.Jobs.Quavibex.AnalysisReport;

public class AnalysisReportGenerator
{
    
    /// <summary>
    /// Returns an ExcelReport that carries only the file name and full path; the workbook itself
    /// exists only as the file written before returning.
    /// </summary>
    public async Task<ExcelReport> Generate(string fileName, Driftsdgn yesterday, Driftsdgn today, string connectionString) {
        
        // The output folder is resolved from the executing assembly's location, so reports land
        // under the deployed binaries. CreateDirectory does nothing when the folder already
        // exists.
        var folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        folder = Path.Combine(folder, "reports");
        Directory.CreateDirectory(folder);

        // All data is fetched before any cell is written, so a failing query leaves no file
        // behind.
        var reportData = await new AnalysisReportService(connectionString).GetData(yesterday, today);
        
        var report = new ExcelReport() {
            FileName = fileName,
            FullFilePath = Path.Combine(folder, fileName)
        };

        IWorkbookFormatProvider formatProvider = new XlsxFormatProvider();
        Workbook workbook = new Workbook();
        workbook.Sheets.Add(SheetType.Worksheet);
        Worksheet sheet = workbook.ActiveWorksheet;
        sheet.Name = "Oppsummering";

        // The title goes in cell A1 (row 0), using the date from the loaded data for "today".
        var line = $"Døgntall: {reportData.Today.Dato:dd.MM.yyyy}";

        sheet.Cells[0,0].SetValue(line);
        sheet.Cells[0,0].SetFontSize(16);
        sheet.Cells[0,0].SetIsBold(true);

        // The tonnage table header starts at row 3, which leaves rows 1 and 2 empty. The call
        // returns the row just below the last tonnage item.
        var row = PrintTonnTall(sheet, 3, reportData);
        // Each row++ before a section title leaves one blank row between tables.
        row++;
        
        sheet.Cells[row, 0].SetValue($"Døgnprøver: {reportData.Yesterday.Dato:dd.MM.yyyy}");
        sheet.Cells[row, 0].SetIsBold(true);
        // The pre-increment puts the table header directly under the section title. The returned
        // row is the first free row after the last sample.
        row = PrintProver(sheet, ++row, reportData.DognProver);
        
        row++;
        sheet.Cells[row, 0].SetValue($"Nattprøver: {today.Dato:dd.MM.yyyy}");
        sheet.Cells[row, 0].SetIsBold(true);
        row = PrintProver(sheet, ++row, reportData.NattProver);
        
        row++;
        sheet.Cells[row, 0].SetValue($"Stikkprøver: {reportData.Yesterday.Dato:dd.MM.yyyy}, {today.Dato:dd.MM.yyyy}");
        sheet.Cells[row, 0].SetIsBold(true);
        // This is the last table, so the row it returns is not needed.
        PrintStikkProver(sheet, ++row, reportData.StikkProver);

        // FileMode.Create overwrites any existing report with the same file name.
        var fs = new FileStream(report.FullFilePath, FileMode.Create);
        try {
            formatProvider.Export(workbook, fs);
        }
        finally {
            // Closing in finally releases the file handle even if Export throws.
            fs.Close();
        }

        return report;

    }
    
    
    /// <summary>
    /// Writes a 12-column spot-sample table: a bold header at startRow, then one row per item. It
    /// returns the row after the last item, or startRow + 1 when data is empty.
    /// </summary>
    private int PrintStikkProver(Worksheet sheet, int startRow, IList<StikkProve> data) {
        int row = startRow;

        sheet.Cells[startRow, 0].SetValue("Navn");
        sheet.Cells[startRow, 0].SetIsBold(true);

        sheet.Cells[startRow, 1].SetValue("Dato");
        sheet.Cells[startRow, 1].SetIsBold(true);
        
        sheet.Cells[startRow, 2].SetValue("Klokken");
        sheet.Cells[startRow, 2].SetIsBold(true);

        sheet.Cells[startRow, 3].SetValue("% TiO2");
        sheet.Cells[startRow, 3].SetIsBold(true);
        
        sheet.Cells[startRow, 4].SetValue("% P2O5");
        sheet.Cells[startRow, 4].SetIsBold(true);
        
        sheet.Cells[startRow, 5].SetValue("% S");
        sheet.Cells[startRow, 5].SetIsBold(true);
        
        sheet.Cells[startRow, 6].SetValue("% Cr2O3");
        sheet.Cells[startRow, 6].SetIsBold(true);
        
        sheet.Cells[startRow, 7].SetValue("% Fe");
        sheet.Cells[startRow, 7].SetIsBold(true);
        
        sheet.Cells[startRow, 8].SetValue("% SiO2");
        sheet.Cells[startRow, 8].SetIsBold(true);
        
        sheet.Cells[startRow, 9].SetValue("% CaO");
        sheet.Cells[startRow, 9].SetIsBold(true);
        
        sheet.Cells[startRow, 10].SetValue("% MgO");
        sheet.Cells[startRow, 10].SetIsBold(true);
        
        sheet.Cells[startRow, 11].SetValue("% Al2O3");
        sheet.Cells[startRow, 11].SetIsBold(true);

        row++;
        
        foreach (var item in data) {
            // Rows whose PrKode is C6 are bolded across all 12 columns, header width included.
            if (item.PrKode == PrKoder.C6) {
                sheet.Cells[row, 0, row, 11].SetIsBold(true);
            }
            sheet.Cells[row, 0].SetValue(item.Bruksnavn);
            // When Tidspunkt is null, the date and time cells stay empty, but the analysis columns
            // are still filled.
            if (item.Tidspunkt is not null) {
                sheet.Cells[row, 1].SetValue(item.Tidspunkt.Value);
                // The same DateTime goes into two cells; only the number format differs, so one
                // cell shows the date and the other the clock time.
                sheet.Cells[row, 1].SetFormat(new CellValueFormat("dd.MM.yyyy"));
                sheet.Cells[row, 2].SetValue(item.Tidspunkt.Value);
                sheet.Cells[row, 2].SetFormat(new CellValueFormat("HH:mm"));    
            }
            // Missing analyses are written as 0, so a 0 in the sheet can mean either "no value" or
            // a real zero.
            sheet.Cells[row, 3].SetValue(item.TiO2 ?? 0);
            sheet.Cells[row, 3].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 4].SetValue(item.P2O5 ?? 0);
            sheet.Cells[row, 4].SetFormat(new CellValueFormat("0.000"));
            sheet.Cells[row, 5].SetValue(item.S ?? 0);
            sheet.Cells[row, 5].SetFormat(new CellValueFormat("0.000"));
            sheet.Cells[row, 6].SetValue(item.Cr2O3 ?? 0);
            sheet.Cells[row, 6].SetFormat(new CellValueFormat("0.000"));
            sheet.Cells[row, 7].SetValue(item.Fe ?? 0);
            sheet.Cells[row, 7].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 8].SetValue(item.SiO2 ?? 0);
            sheet.Cells[row, 8].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 9].SetValue(item.CaO ?? 0);
            sheet.Cells[row, 9].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 10].SetValue(item.MgO ?? 0);
            sheet.Cells[row, 10].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 11].SetValue(item.Al2O3 ?? 0);
            sheet.Cells[row, 11].SetFormat(new CellValueFormat("0.00"));
            
            row++;
        }

        return row;
    }

    
    /// <summary>
    /// Lays out the daily and night sample tables: a bold 15-column header at startRow, then one
    /// row per item. C6 rows are bolded, and null values are written as 0. It returns the row after
    /// the last item.
    /// </summary>
    private int PrintProver(Worksheet sheet, int startRow, IList<DognProve> data) {
        int row = startRow;
        
        sheet.Cells[startRow, 0].SetValue("Navn");
        sheet.Cells[startRow, 0].SetIsBold(true);

        sheet.Cells[startRow, 1].SetValue("% TiO2");
        sheet.Cells[startRow, 1].SetIsBold(true);
        
        sheet.Cells[startRow, 2].SetValue("% P2O5");
        sheet.Cells[startRow, 2].SetIsBold(true);
        
        sheet.Cells[startRow, 3].SetValue("% S");
        sheet.Cells[startRow, 3].SetIsBold(true);
        
        sheet.Cells[startRow, 4].SetValue("% Cr2O3");
        sheet.Cells[startRow, 4].SetIsBold(true);
        
        sheet.Cells[startRow, 5].SetValue("% Fe");
        sheet.Cells[startRow, 5].SetIsBold(true);
        
        sheet.Cells[startRow, 6].SetValue("% SiO2");
        sheet.Cells[startRow, 6].SetIsBold(true);
        
        sheet.Cells[startRow, 7].SetValue("% CaO");
        sheet.Cells[startRow, 7].SetIsBold(true);
        
        sheet.Cells[startRow, 8].SetValue("% MgO");
        sheet.Cells[startRow, 8].SetIsBold(true);
        
        sheet.Cells[startRow, 9].SetValue("% Al2O3");
        sheet.Cells[startRow, 9].SetIsBold(true);
        
        sheet.Cells[startRow, 10].SetValue("% Magn");
        sheet.Cells[startRow, 10].SetIsBold(true);
        
        sheet.Cells[startRow, 11].SetValue("Sp.V");
        sheet.Cells[startRow, 11].SetIsBold(true);
        
        sheet.Cells[startRow, 12].SetValue("% H2O");
        sheet.Cells[startRow, 12].SetIsBold(true);
        
        sheet.Cells[startRow, 13].SetValue("212µm");
        sheet.Cells[startRow, 13].SetIsBold(true);
        
        sheet.Cells[startRow, 14].SetValue("45µm");
        sheet.Cells[startRow, 14].SetIsBold(true);
        

        row++;
        
        foreach (var item in data) {
            if (item.PrKode == PrKoder.C6) {
                sheet.Cells[row, 0, row, 14].SetIsBold(true);
            }
            sheet.Cells[row, 0].SetValue(item.Bruksnavn);
            
            sheet.Cells[row, 1].SetValue(item.TiO2 ?? 0);
            sheet.Cells[row, 1].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 2].SetValue(item.P2O5 ?? 0);
            sheet.Cells[row, 2].SetFormat(new CellValueFormat("0.000"));
            sheet.Cells[row, 3].SetValue(item.S ?? 0);
            sheet.Cells[row, 3].SetFormat(new CellValueFormat("0.000"));
            sheet.Cells[row, 4].SetValue(item.Cr2O3 ?? 0);
            sheet.Cells[row, 4].SetFormat(new CellValueFormat("0.000"));
            sheet.Cells[row, 5].SetValue(item.Fe ?? 0);
            sheet.Cells[row, 5].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 6].SetValue(item.SiO2 ?? 0);
            sheet.Cells[row, 6].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 7].SetValue(item.CaO ?? 0);
            sheet.Cells[row, 7].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 8].SetValue(item.MgO ?? 0);
            sheet.Cells[row, 8].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 9].SetValue(item.Al2O3 ?? 0);
            sheet.Cells[row, 9].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 10].SetValue(item.Magn ?? 0);
            sheet.Cells[row, 10].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 11].SetValue(item.SpVekt ?? 0);
            sheet.Cells[row, 11].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 12].SetValue(item.H2O ?? 0);
            sheet.Cells[row, 12].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 13].SetValue(item.CUM_0212 ?? 0);
            sheet.Cells[row, 13].SetFormat(new CellValueFormat("0.00"));
            sheet.Cells[row, 14].SetValue(item.CUM_0045 ?? 0);
            sheet.Cells[row, 14].SetFormat(new CellValueFormat("0.00"));
            
            row++;
        }

        return row;
    }
    
    
    /// <summary>
    /// Writes the tonnage table (name, ore type, wet tonnes) from startRow and puts the ore yield
    /// header and value in column 4. It returns the row after the last tonnage item.
    /// </summary>
    private int PrintTonnTall(Worksheet sheet, int startRow, AnalysisReportData data) {
        int row = startRow;

        sheet.Cells[startRow, 0].SetValue("Navn");
        sheet.Cells[startRow, 0].SetIsBold(true);

        sheet.Cells[startRow, 1].SetValue("Malmtype");
        sheet.Cells[startRow, 1].SetIsBold(true);
        
        sheet.Cells[startRow, 2].SetValue("Fuktige tonn");
        sheet.Cells[startRow, 2].SetIsBold(true);
        
        
        // Column 3 is left empty, which separates the yield figure from the tonnage columns.
        sheet.Cells[startRow, 4].SetValue("Utbytte malm");
        sheet.Cells[startRow, 4].SetIsBold(true);
        
        double? malmUtvinning = GetMalmUtvinning(data);
        
        // The yield value sits one row below its header, on the same row as the first tonnage
        // item. When no yield can be computed it shows 0.
        sheet.Cells[startRow+1, 4].SetValue(malmUtvinning ?? 0);
        sheet.Cells[row+1, 4].SetFormat(new CellValueFormat("0.00"));
        
        row++;
        
        foreach (var item in data.Tonn) {
            sheet.Cells[row, 0].SetValue(item.Bruksnavn);
            sheet.Cells[row, 1].SetValue(item.Forkortelse);
            sheet.Cells[row, 2].SetValue(item.Tonn ?? 0);
            
            row++;
        }

        return row;
    }
    
    /// <summary>
    /// Computes ore yield as the TiO2 tonnage in concentrate divided by the TiO2 tonnage in feed,
    /// in percent. It returns null if a needed sample, TiO2 value or tonnage sum is missing or
    /// zero. Example: feed 1000 t at 40 % TiO2 gives (1000 − 20) × 0.40 = 392. Concentrate 300 t
    /// with 3.6 % H2O at 45 % TiO2 gives 289.2 × 0.45 = 130.14. The result is 130.14 × 100 / 392 ≈
    /// 33.2.
    /// </summary>
    private double? GetMalmUtvinning(AnalysisReportData data) {
    
        double? result = null;
    
        List<string> konsKoder = new List<string>() {
            PrKoder.F1,
            PrKoder.F2,
            PrKoder.F4
        };
        List<string> paagangKoder = new List<string>() {
            PrKoder.Molle1,
            PrKoder.Molle2,
            PrKoder.Molle3,
            PrKoder.Molle4
        };
        
        
        
        // If several daily samples share a code, only the first one in list order is used.
        var dognMalm = data.DognProver.Where(p => p.PrKode == PrKoder.Paagang).FirstOrDefault();
        var dognKons = data.DognProver.Where(p => p.PrKode == PrKoder.C6).FirstOrDefault();
        
        if (dognMalm is null || dognKons is null) return result;
        if (dognMalm.TiO2 is null || dognKons.TiO2 is null) return result;
        
        
        // A missing or zero H2O value on the concentrate sample falls back to 3.6.
        var h2O = dognKons.H2O == null || dognKons.H2O == 0 ? 3.6 : dognKons.H2O;
        // Sum over nullable values skips nulls and yields 0 for no matches, so tonnes that are
        // absent or all null are caught by the zero check below.
        var paaGangTonn = data.Tonn.Where(t => paagangKoder.Contains(t.PrKode)).Sum(t => t.Tonn);

        if (paaGangTonn == 0 || paaGangTonn is null) return result;
        
        var konsTonn = data.Tonn.Where(t => konsKoder.Contains(t.PrKode)).Sum(t => t.Tonn);
        if (konsTonn == 0 || konsTonn == null) return result;

        
        // Feed tonnage is reduced by a fixed 2 percent before the TiO2 fraction is applied.
        // Concentrate tonnage is reduced by its H2O percentage.
        var tinInPaaGang = (paaGangTonn - paaGangTonn * ((double)2/100)) * (dognMalm.TiO2 / 100);
        var tinInKons = (konsTonn - konsTonn * (h2O / 100)) * (dognKons.TiO2 / 100);
    
        // tinInPaaGang is non-null here, because the tonnage and TiO2 values behind it were
        // checked above.
        return (tinInKons * 100 / tinInPaaGang.Value);
    }
}
