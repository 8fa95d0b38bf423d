/*
 * Quartz job that reads time-series attributes from a REST service wrapped by PiService and
 * mirrors them into a SQL table. Execute takes its collaborators from the job data map and builds
 * an HttpClient from the job's Source and Filter1. LoadData then walks asset servers and
 * databases, and BuildElementTree walks the element tree recursively, with every step appending to
 * one shared attribute list. WriteAttributesToDb replaces the table with that list, and the
 * attribute count is written as a data value. Failures are logged through JobLogger and not
 * rethrown.
 */
using System.ComponentModel.Composition;
using System.Data;
using System.Net.Http.Headers;
using Dapper;
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.Interfaces;
using PelneNo.Model.Jobs;
using PIAdmin.Model;
using Quartz;
using Quartz.Util;
using ElementList = PIAdmin.Model.ElementList;
using DataValue = PelneNo.Api.Model.V1.DataValue;

namespace PelneNo.Jobs.Quavibex.AttributeExport;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Configuration;
using System.Linq;
using PelneNo.Api.Client.Internal.Abstractions;

/// <summary>
/// The export attribute makes the class discoverable through MEF as an IPelneNoJob implementation.
/// </summary>
[Export(typeof(IPelneNoJob))]
public class AttributeExportJob : IPelneNoJob
{
    private ILogger? logger;
    private readonly string ConnectionString;
    private JobLogger _jobLogger;

    public Job JobDetails { get; set; }
    public IPelneNoService PelneNoService { get; set; }
    public DateTime StartTime { get; set; }

    /// <summary>
    /// The "PdsContext" connection string is read once at construction and is used only by
    /// WriteAttributesToDb.
    /// </summary>
    public AttributeExportJob()
    {
        var config = PelneNoConfigurationBuilder.GetConfig();
        ConnectionString = config.GetConnectionString("PdsContext");
    }
    
    public async Task Execute(IJobExecutionContext context)
    {
 
        // The data map must hold "loggerFactory", "service", "startTime" and "job" with these
        // types. A missing key or wrong type throws before the try block, so JobLogger records
        // nothing.
        var factory = (ILoggerFactory)context.JobDetail.JobDataMap["loggerFactory"];
        logger = factory.CreateLogger("AttributeExportJob");
        logger.LogInformation("AttributeExportJob execute");

        PelneNoService = (IPelneNoService)context.JobDetail.JobDataMap["service"];
        StartTime = (DateTime)context.JobDetail.JobDataMap["startTime"];
        JobDetails = (Job)context.JobDetail.JobDataMap["job"];

        _jobLogger = new JobLogger(PelneNoService.ApiInternalClient.Internal.Analytics, JobDetails.ConnectorId, JobDetails.Id, logger);

        try
        {
            await _jobLogger.Started();
            logger.LogDebug("Exporting Pi attributes");
            
            var attributes = new List<PiAttribute>();

            using var httpClientHandler = new HttpClientHandler();

            // The callback accepts a certificate only when there are no policy errors. It takes
            // effect only when Filter1 is set, because the handler is otherwise never given to the
            // client.
            httpClientHandler.ServerCertificateCustomValidationCallback = (HttpRequestMessage sender, X509Certificate2 cert, X509Chain chain, SslPolicyErrors sslPolicyErrors) =>
            {
                return sslPolicyErrors == SslPolicyErrors.None;
            };

            // Filter1 is read as "user,password,domain" with all spaces stripped. With fewer than
            // three parts, the indexing throws, and the catch below logs it as a failed export.
            if (!string.IsNullOrEmpty(JobDetails.Filter1))
            {
                string[]? creds = JobDetails.Filter1.Replace(" ", "").Split(',');

                httpClientHandler.Credentials = new System.Net.NetworkCredential(creds[0], creds[1], creds[2]);
            }


            using var client = string.IsNullOrEmpty(JobDetails.Filter1)
                ? new HttpClient() : new HttpClient(httpClientHandler);
            client.BaseAddress = string.IsNullOrEmpty(JobDetails.Source) ? null : new Uri(JobDetails.Source);
            client.DefaultRequestHeaders.Accept.Clear();

            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // An empty Source, or one containing that substring, replaces the base address with a
            // fixed endpoint and adds a basic authorization header. As a result, BaseAddress is
            // never null when its Host is read below.
            if (string.IsNullOrEmpty(JobDetails.Source) || JobDetails.Source.Contains("osisoft"))
            {
                client.BaseAddress = new Uri("https://devdata.osisoft.com/piwebapi/");
                client.DefaultRequestHeaders.Add("Authorization",
                    "Basic <BASE64_CREDENTIALS>");
            }

            // This assignment changes certificate validation for the whole process, not just this
            // client.
            System.Net.ServicePointManager.ServerCertificateValidationCallback =
                (s, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

            var piService = new PiService(client);

            logger.LogDebug($"Exporting Pi Attributes from {client.BaseAddress}");
            // The host name of the base address is what LoadData matches against asset server
            // names.
            LoadData(piService, ref attributes, client.BaseAddress.Host);
            logger.LogDebug($"Retrived {attributes.Count} attributes to be saved to db.");
            WriteAttributesToDb(ref attributes);

            // The check runs after the table has already been rewritten. A job without
            // DataSourceId therefore still replaces the stored attributes but is reported as
            // failed.
            if (!JobDetails.DataSourceId.HasValue)
            {
                throw new ArgumentNullException("DataSourceId is not set");
            }

            var dataValue = new DataValue()
            {
                Value = attributes.Count,
                ValueDate = DateTime.UtcNow
            };

            await PelneNoService.ApiClient.Version1.DataValues.WriteDataValue(dataValue, JobDetails.DataSourceId.Value);
        }
        catch (Exception exc)
        {
            var errMsg = "Failed to export Pi Attributes to PDS database.";
            await _jobLogger.Error(errMsg, exc);
            await _jobLogger.Failed();
        }

        // Finished runs on both paths, and after Failed when an error occurred.
        await _jobLogger.Finished();
    }

    /// <summary>
    /// The delete and every insert share one transaction. If any insert throws, the transaction is
    /// disposed without Commit and rolls back, and the previous rows stay in place. The
    /// interpolated strings turn null properties into empty strings.
    /// </summary>
    private void WriteAttributesToDb(ref List<PiAttribute> attributes)
    {
        using (IDbConnection connection = new SqlConnection(ConnectionString))
        {
            connection.Open();
            using var transaction = connection.BeginTransaction();
            connection.Execute("DELETE FROM PiAttributeEksport", transaction: transaction);
            logger.LogDebug("Deleted all old attributes.");
            foreach (var attribute in attributes)
            {
                connection.Execute(
                    "INSERT INTO PiAttributeEksport (WebId, Name, Description, Path, Type, DefaultUnitsName,DataReferencePlugin) VALUES (@WebId, @Name, @Description, @Path, @Type, @DefaultUnitsName, @DataReferencePlugIn)",
                    new
                    {
                        WebId = $"{attribute.WebId}",
                        Name = $"{attribute.Name}",
                        Description = $"{attribute.Description}",
                        Path = $"{attribute.Path}",
                        Type = $"{attribute.Type}",
                        DefaultUnitsName = $"{attribute.DefaultUnitsName}",
                        DataReferencePlugIn = $"{attribute.DataReferencePlugIn}"
                    }, transaction);
            }
            transaction.Commit();

            logger.LogDebug($"{attributes.Count} attributes written to database.");
        }
    }

    /// <summary>
    /// Each service call blocks on .Result. A server is taken when its name equals the host
    /// case-insensitively or is exactly "PISRV1". Its databases are kept only when the name matches
    /// Filter2 case-insensitively, so Filter2 must be non-null.
    /// </summary>
    private void LoadData(PiService piService, ref List<PiAttribute> attributes, string host)
    {
        var breadCrumbs = new List<object>();
        logger.LogDebug("Host: " + host);
        foreach (var assetServer in piService.GetAssetList().Result.Items)
        {
            logger.LogDebug("Asset server: " + assetServer.Name);
            if (assetServer.Name.ToUpper() == host.ToUpper() || assetServer.Name == "PISRV1")
            {
                logger.LogDebug("Adding asset server: " + assetServer.Name);
                breadCrumbs.Add(assetServer);
                //get pds asset databases and traverse them.
                foreach (var assetDatabase in piService.GetAssetDatabases(assetServer.WebId).Result.Items.Where(i =>
                             i.Name.ToUpper() == JobDetails.Filter2.ToUpper()))
                {
                    logger.LogDebug("Database name: " + assetDatabase.Name);
                    breadCrumbs.Add(assetDatabase);
                    // The breadcrumb and Databases lists only build an in-memory tree; only the
                    // attributes list is persisted.
                    assetServer.Databases.Add(assetDatabase);

                    ElementList element = piService.GetAssetDatabaseElements(assetDatabase.WebId).Result;
                    logger.LogDebug($"Database items: {element.Items.Count}");

                    foreach (var nextElement in element.Items)
                    {
                        logger.LogDebug("Adding Pi element " + nextElement.Name);
                        assetDatabase.Elements.Add(nextElement);
                        AttributeList attributeResult = piService.GetAttributesForElement(nextElement.WebId).Result;
                        // Only attributes whose CategoryNames include exactly "Tidsserier" are
                        // kept; the match is case-sensitive.
                        nextElement.Attributes = attributeResult.Items.Where(a => a.CategoryNames!=null && a.CategoryNames.Any(c=>c=="Tidsserier")).ToList();
                        AddAttributes(nextElement.Attributes, ref attributes);
                        BuildElementTree(nextElement, piService,ref attributes);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Appends in order without removing duplicates, so an attribute returned under two elements is
    /// stored twice.
    /// </summary>
    private void AddAttributes(IList<PiAttribute> attributeList, ref List<PiAttribute> attributes)
    {
        foreach (var att in attributeList)
        {
            attributes.Add(att);
        }
    }

    /// <summary>
    /// The walk is depth-first and pre-order: each child's attributes are added before those of its
    /// own children, and that sets the insert order. Elements with HasChildren false end the
    /// recursion without a service call.
    /// </summary>
    private void BuildElementTree(PiElement parent, PiService piService, ref List<PiAttribute> attributes)
    {
        if (parent.HasChildren)
        {
            var elementResult = piService.GetElements(parent.WebId).Result;
            foreach (var element in elementResult.Items)
            {
                AttributeList attributeResult = piService.GetAttributesForElement(element.WebId).Result;
                element.Attributes = attributeResult.Items.Where(a => a.CategoryNames != null && a.CategoryNames.Any(c=>c=="Tidsserier")).ToList();
                AddAttributes(element.Attributes, ref attributes);
                parent.Elements.Add(element);
                BuildElementTree(element, piService,ref attributes);
            }
        }
    }
}
