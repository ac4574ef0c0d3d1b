using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using PurplePen.ViewModels;

namespace PurplePen;

/// <summary>At start: asks the web site for the newest version and offers it when it is newer than this program.</summary>
public static class UpdateChecker
{
    private sealed record VersionInfo(string Version, string ReleaseMessage, string DownloadUrl);

    /// <summary>Runs once after the main window shows; nothing is shown without a URL, an answer or a newer version.</summary>
    public static async Task CheckAndShowAsync()
    {
        UpdateAvailableViewModel? viewModel = await CheckAsync(UserSettings.Current.WebServiceUrl, TimeSpan.FromSeconds(20));
        if (viewModel == null)
            return;
        await Services.DialogService.ShowDialogAsync(viewModel);
        // The dialog closes on Cancel while downloading; that stops the download.
        viewModel.DownloadCommand.Cancel();
    }

    /// <summary>The dialog's view model when the web site announces a newer version, else null.</summary>
    internal static async Task<UpdateAvailableViewModel?> CheckAsync(string baseUrl, TimeSpan timeout)
    {
        if (UserSettings.WebServicePage(Services.ServiceProvider.GetRequiredService<IHttpClientFactory>(), "version", timeout, baseUrl) is not var (client, page))
            return null;
        try
        {
            using HttpClient disposeClient = client;
            VersionInfo? info = await client.GetFromJsonAsync<VersionInfo>(page, JsonSerializerOptions.Web);
            string current = StatisticsReporter.ProgramVersion;
            if (info == null || !Version.TryParse(info.Version, out Version? newest) || newest <= Version.Parse(current))
                return null;
            return new UpdateAvailableViewModel
            {
                Message = string.Format(MiscText.NewVersionAvailable, info.Version, current),
                ReleaseMessage = info.ReleaseMessage,
                DownloadUrl = info.DownloadUrl,
                DownloadFolder = DownloadFolder(),
            };
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or JsonException or UriFormatException)
        {
            return null;
        }
    }

    /// <summary>The desktop's download folder (XDG user dirs), else ~/Downloads.</summary>
    private static string DownloadFolder()
    {
        string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME") is { Length: > 0 } dir ? dir : Path.Combine(home, ".config");
        string userDirs = Path.Combine(config, "user-dirs.dirs");
        string? line = File.Exists(userDirs) ? File.ReadLines(userDirs).FirstOrDefault(l => l.StartsWith("XDG_DOWNLOAD_DIR=")) : null;
        return line != null ? line["XDG_DOWNLOAD_DIR=".Length..].Trim('"').Replace("$HOME", home) : Path.Combine(home, "Downloads");
    }
}
