/*
 * Rules a job can apply; NotSet is the default value, zero.
 */
namespace PelneNo.Connector.Common.JobConfig
{
    public enum IntegrationRules
    {
        NotSet,
        DisplayNameFirstWord
    }
}
