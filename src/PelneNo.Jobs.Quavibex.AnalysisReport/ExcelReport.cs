/*
 * Carries the generated workbook's attachment name and the disk path MailSender reads it from.
 */
using Telerik.Documents.Spreadsheet;
using Telerik.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;

namespace PelneNo.Jobs.Quavibex.AnalysisReport;

public class ExcelReport
{
    public string FileName { get; set; }
    public string FullFilePath { get; set; }
}
