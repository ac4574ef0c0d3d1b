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

    internal async Task<bool> PostAsync()
    {
        string baseUrl = UserSettings.Current.WebServiceUrl;
        if (string.IsNullOrEmpty(baseUrl))
            return false;
        try {
            using HttpClient client = httpClientFactory.CreateClient();
            client.Timeout = TimeSpan.FromSeconds(20);
            var data = new { version = ProgramVersion, language = CultureInfo.CurrentUICulture.Name, os = RuntimeInformation.OSDescription };
            using HttpResponseMessage response = await client.PostAsJsonAsync(new Uri(new Uri(baseUrl), "statistics"), data);
            return response.IsSuccessStatusCode;
        }
        catch (Exception) {
            return false;
        }
    }
}
