/*
 * Declares a settings type that has no members to set or read.
 */
namespace PelneNo.Connector.Common.JobConfig;

public class GraphClientSettings
{
}
