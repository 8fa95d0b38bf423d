// Stand-in for the Telerik spreadsheet API's workbook format provider interface (outside code no registry here serves):
// the member AnalysisReportGenerator (012) calls.
namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders;

public interface IWorkbookFormatProvider
{
    /// <summary>
    /// Only Export is declared here, unlike Telerik's interface, which also declares Import.
    /// </summary>
    void Export(Model.Workbook workbook, Stream output);
}
