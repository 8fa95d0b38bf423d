// Stand-in for the Telerik spreadsheet API's worksheet (outside code no registry here serves): its name and cells.
namespace Telerik.Windows.Documents.Spreadsheet.Model;

public class Worksheet
{
    public Worksheet()
    {
        Cells = new Cells(this);
    }

    public string Name { get; set; }

    public Cells Cells { get; }

    /// <summary>The cells set so far, by 0-based row and column, in row order.</summary>
    internal SortedDictionary<(int Row, int Column), Cell> Values { get; } = new();
}
