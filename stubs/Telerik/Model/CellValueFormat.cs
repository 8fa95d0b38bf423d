// Stand-in for the Telerik spreadsheet API's cell value format (outside code no registry here serves): an Excel number format.
namespace Telerik.Windows.Documents.Spreadsheet.Model;

public class CellValueFormat
{
    public CellValueFormat(string formatString)
    {
        FormatString = formatString;
    }

    public string FormatString { get; }
}
