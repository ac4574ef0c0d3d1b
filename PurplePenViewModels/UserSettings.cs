using System.Text.Json;

namespace PurplePen;

/// <summary>The user's settings, kept in a JSON file that is created when absent.</summary>
public sealed class UserSettings
{
    private static string? settingsPath;
    public static UserSettings Current { get; private set; } = new();

    /// <summary>UI language code (e.g. "de"); null or empty keeps the system's.</summary>
    public string? UILanguage { get; set; }
    /// <summary>Base URL of the program's web site (statistics, updates, crash reports); empty: those calls are skipped.</summary>
    public string WebServiceUrl { get; set; } = "";
    /// <summary>The PDF converter program; empty: pdftoppm found on PATH.</summary>
    public string PdfConverterPath { get; set; } = "";

    /// <summary>
    /// A client for one page of the web site (statistics, version, crash report) and the page's address;
    /// null when no web site is set. The base URL is the setting unless given.
    /// </summary>
    public static (HttpClient Client, Uri Page)? WebServicePage(IHttpClientFactory factory, string page, TimeSpan timeout, string? baseUrl = null)
    {
        baseUrl ??= Current.WebServiceUrl;
        if (string.IsNullOrEmpty(baseUrl))
            return null;
        HttpClient client = factory.CreateClient();
        client.Timeout = timeout;
        return (client, new Uri(new Uri(baseUrl), page));
    }

    private static readonly JsonSerializerOptions jsonOptions = new() { WriteIndented = true };

    public static void Initialize(string path)
    {
        settingsPath = path;
        if (File.Exists(path))
        {
            try
            {
                Current = JsonSerializer.Deserialize<UserSettings>(File.ReadAllText(path)) ?? new UserSettings();
                return;
            }
            catch (JsonException)
            {
                // A damaged file is replaced by the defaults below.
            }
        }
        Current = new UserSettings();
        Save();
    }

    public static void Save()
    {
        if (settingsPath == null)
            return;
        Directory.CreateDirectory(Path.GetDirectoryName(settingsPath)!);
        File.WriteAllText(settingsPath, JsonSerializer.Serialize(Current, jsonOptions));
    }
}
