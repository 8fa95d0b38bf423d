/*
 * Green and red operator-value pairs plus an indicator. The indicator starts empty, and RedValue
 * may be null while GreenValue always holds a number.
 */
namespace PelneNo.Model.KPI
{
    public class TargetResult
    {
        public TargetResult()
        {
            TargetIndicator="";
        }
        public string GreenOperator { get; set; }
        public double GreenValue { get; set; }
        public string RedOperator { get; set; }
        public double? RedValue { get; set; }
        public string TargetIndicator { get; set; }
    }
}
