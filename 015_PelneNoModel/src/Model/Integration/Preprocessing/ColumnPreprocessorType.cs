namespace PelneNo.Model.Integration.Preprocessing
{
    public enum ColumnPreprocessorType
    {
        DaldevikTappingValueBitStatus,
        DaldevikTappingDataListBitStatus
    }
}
