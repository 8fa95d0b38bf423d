// Stand-in for the Telerik spreadsheet API's .xlsx format provider (outside code no registry here serves):
// Export writes the workbook as an .xlsx through DocumentFormat.OpenXml.
using Telerik.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;

public class XlsxFormatProvider : IWorkbookFormatProvider
{
    public void Export(Workbook workbook, Stream output)
    {
        XlsxWriter.Write(workbook, output);
    }
}
