// Part of the stand-in for the Telerik spreadsheet API (outside code no registry here serves): what a cell holds.
namespace Telerik.Windows.Documents.Spreadsheet.Model;

internal class Cell
{
    /// <summary>A string, double or DateTime.</summary>
    public object Value { get; set; }
    public bool IsBold { get; set; }
    public double? FontSize { get; set; }
    public CellValueFormat Format { get; set; }
}
