using System.Globalization;
using System.Net.Http.Json;
using System.Runtime.InteropServices;

namespace PurplePen;

/// <summary>Posts the program version, UI language and OS to the web site, in the background.</summary>
public sealed class StatisticsReporter(IHttpClientFactory httpClientFactory)
{
    public static string ProgramVersion =>
        System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version?.ToString(3) ?? "0.0.0";

    public void ReportStatistics()
    {
        // Fire and forget: statistics must never block or fail the start.
        _ = PostAsync();
    }

    private async Task PostAsync()
    {
        if (UserSettings.WebServicePage(httpClientFactory, "statistics", TimeSpan.FromSeconds(20)) is not var (client, page))
            return;
        try
        {
            var data = new { version = ProgramVersion, language = CultureInfo.CurrentUICulture.Name, os = RuntimeInformation.OSDescription };
            using HttpResponseMessage response = await client.PostAsJsonAsync(page, data);
        }
        catch (Exception)
        {
            // No answer: nothing to report to anyone.
        }
        finally
        {
            client.Dispose();
        }
    }
}
