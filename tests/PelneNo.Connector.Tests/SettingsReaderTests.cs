/*
 * Tests the connector's configuration getters, the job part config parser and several extension
 * helpers. Environment variables are process-wide, so every one a test sets is reset in a finally
 * block; otherwise it would leak into later tests.
 */
using Microsoft.Extensions.Configuration;
using PelneNo.Api.Model.V1;
using PelneNo.Connector.Common;
using PelneNo.Connector.Common.Extensions;
using PelneNo.Connector.Common.JobConfig;

namespace PelneNo.Connector.Tests;

/// <summary>002's settings readers (appsettings.json in the output folder, environment, command line), job part config parser and extensions.</summary>
public class SettingsReaderTests
{
    [Fact]
    public void Getters_ReadAppsettings_TheEnvironmentAndTheCommandLine()
    {
        var cordel = PelneNoConfigurationBuilder.GetCordelConfig();
        Assert.Equal(("http://127.0.0.1:5080/cordel/", 14), (cordel.BaseUrl, cordel.NumberOfDaysBackSync));

        // The double underscore maps to ":", so this variable becomes the key
        // ConnectionStrings:Reports. Both the single-name getter and the SQL config's list are
        // expected to see it.
        Environment.SetEnvironmentVariable("ConnectionStrings__Reports", "Server=127.0.0.1;Database=Reports");
        try
        {
            Assert.Equal("Server=127.0.0.1;Database=Reports", PelneNoConfigurationBuilder.GetConnectionString("Reports"));
            Assert.Contains(PelneNoConfigurationBuilder.GetSqlConfig().ConnectionStrings, c => c is { Name: "Reports", ConnectionString: "Server=127.0.0.1;Database=Reports" });
        }
        finally
        {
            Environment.SetEnvironmentVariable("ConnectionStrings__Reports", null);
        }

        // A command-line argument overrides that one key. Other keys, such as the client id, still
        // come from the settings files.
        var cmd = new ConfigurationBuilder().GetConfigCmd(["--Cordel:NumberOfDaysBackSync=3"]);
        Assert.Equal(("3", "connector-dev"), (cmd["Cordel:NumberOfDaysBackSync"], cmd["PelneNo:ApiClientId"]));

        // A new temporary folder holds its own settings files, so this check does not depend on
        // the output folder's appsettings.json.
        var folder = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(folder, "appsettings.json"), "{}");
        File.WriteAllText(Path.Combine(folder, "appsettings.Production.json"), """{"Cordel":{"NumberOfDaysBackSync":14}}""");
        Environment.SetEnvironmentVariable("ConfigPrefix_Cordel__NumberOfDaysBackSync", "5");
        try
        {
            // The expected "5" shows that the ConfigPrefix_ variable, with its prefix stripped,
            // takes precedence over the 14 written in the settings file.
            Assert.Equal("5", new ConfigurationBuilder().SetBasePath(folder).GetConfigCmd([])["Cordel:NumberOfDaysBackSync"]);
        }
        finally
        {
            Environment.SetEnvironmentVariable("ConfigPrefix_Cordel__NumberOfDaysBackSync", null);
        }
    }

    /// <summary>
    /// Empty or partial JSON and a non-boolean DryRun fall back to DryRun true. A rule counts only
    /// when it is listed and enabled, and an unknown rule name does not stop parsing.
    /// </summary>
    [Theory]
    [InlineData("""{"DryRun":false,"Rules":[{"Rule":"DisplayNameFirstWord","Enabled":true}]}""", false, true)]
    [InlineData("""{"Rules":[{"Rule":"DisplayNameFirstWord","Enabled":false},{"Rule":"NotSet","Enabled":true}]}""", true, false)]
    [InlineData("""{"DryRun":"maybe"}""", true, false)]
    [InlineData("", true, false)]
    public void ConfigParser_FallsBackToDefaults_AndOnlyAnEnabledRuleCounts(string json, bool dryRun, bool ruleEnabled)
    {
        var config = JobPartConfigParser.TryParseConfig<JobPartConfigBase>(json);
        Assert.Equal((dryRun, ruleEnabled), (config.DryRun, config.IsRuleEnabled(IntegrationRules.DisplayNameFirstWord)));
    }

    [Fact]
    public void Extensions_SpanWholeDays_ConvertTimeZones_AndCutStrings()
    {
        // Value dates of 1 March 08:30 and 2 March 15:00 give a period from the start of the
        // earliest day to midnight after the latest: 1 to 3 March.
        List<DataValue> values = [new() { ValueDate = new DateTime(2026, 3, 2, 15, 0, 0) }, new() { ValueDate = new DateTime(2026, 3, 1, 8, 30, 0) }];
        var period = values.CalcPeriodFromValueDates();
        Assert.Equal((new DateTime(2026, 3, 1), new DateTime(2026, 3, 3)), (period.From, period.To));
        // SetValue writes a property by name, and the int 26 is stored as the string "26".
        values[0].SetValue("Dimension", 26);
        Assert.Equal("26", values[0].Dimension);

        var summer = new DateTime(2026, 7, 1, 12, 0, 0);
        // Oslo is UTC+2 in July, so noon local is 10:00 UTC, and converting back gives noon again.
        Assert.Equal(summer.AddHours(-2), summer.ConvertToUtc("Europe/Oslo"));
        Assert.Equal(summer, summer.AddHours(-2).ConvertFromUtcToTimeZone("Europe/Oslo"));
        // Left takes the first n characters. The timestamp is a four-digit year through seconds,
        // with no separators.
        Assert.Equal(("Fjo", "Fjordverk", "20260701120000"), ("Fjordverk".Left(3), "fjordverk".FirstLetterToUpper(), summer.DateTimeToYyMmDdHhMmSs()));
    }
}
