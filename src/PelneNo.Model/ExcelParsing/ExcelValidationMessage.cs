/*
 * Wraps the text of one validation message, which is given at construction.
 */
namespace PelneNo.Model.ExcelParsing
{
    public class ExcelValidationMessage
    {
        public ExcelValidationMessage(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
    }
}
