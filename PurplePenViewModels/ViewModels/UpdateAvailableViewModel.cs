/*
 * Runs the update dialog through three states: asking, downloading, then showing a final message.
 * Download streams the file at DownloadUrl into DownloadFolder, updating progress when the length
 * is known. On failure it deletes the partial file and shows the error. On cancellation it returns
 * without setting a message.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;

namespace PurplePen.ViewModels;

public partial class UpdateAvailableViewModel : ObservableObject
{
    [ObservableProperty] private string message = "";
    [ObservableProperty] private string releaseMessage = "";
    /// <summary>
    /// Exactly one of asking, downloading and message-only is meant to be true; Download moves
    /// between them.
    /// </summary>
    [ObservableProperty] private bool isAskingToDownload = true;
    [ObservableProperty] private bool isDownloading;
    [ObservableProperty] private bool isMessageOnly;
    [ObservableProperty] private double progressValue;
    [ObservableProperty] private bool isIndeterminate;
    [ObservableProperty] private string statusText = "";

    public string DownloadUrl { get; init; } = "";
    /// <summary>Where the downloaded file is saved.</summary>
    public string DownloadFolder { get; init; } = "";

    /// <summary>Fetches the new version into the download folder; ends with a message saying where it went or why it failed.</summary>
    [RelayCommand]
    private async Task Download(CancellationToken cancel)
    {
        IsAskingToDownload = false;
        IsDownloading = true;
        IsIndeterminate = true;
        string? target = null;
        try
        {
            // LocalPath excludes the query, so ".../setup.exe?x=1" gives "setup.exe".
            string name = Path.GetFileName(new Uri(DownloadUrl).LocalPath);
            StatusText = string.Format(MiscText.Downloading, name);
            using HttpClient client = Services.ServiceProvider.GetRequiredService<IHttpClientFactory>().CreateClient();
            // The file may be large; Cancel (closing the dialog) is what stops a slow download.
            client.Timeout = Timeout.InfiniteTimeSpan;
            using HttpResponseMessage response = await client.GetAsync(DownloadUrl, HttpCompletionOption.ResponseHeadersRead, cancel);
            response.EnsureSuccessStatusCode();
            // With no Content-Length the length is 0, so progress stays indeterminate.
            long length = response.Content.Headers.ContentLength ?? 0;
            IsIndeterminate = length <= 0;
            Directory.CreateDirectory(DownloadFolder);
            // Set before the file is created, so the catch deletes only a file this call started.
            target = Path.Combine(DownloadFolder, name);
            await using (Stream input = await response.Content.ReadAsStreamAsync(cancel))
            await using (FileStream output = File.Create(target))
            {
                byte[] buffer = new byte[81920];
                long done = 0;
                int count;
                while ((count = await input.ReadAsync(buffer, cancel)) > 0)
                {
                    await output.WriteAsync(buffer.AsMemory(0, count), cancel);
                    done += count;
                    if (length > 0)
                        ProgressValue = (double)done / length;
                }
            }
            Message = string.Format(MiscText.DownloadedTo, target);
        }
        catch (Exception ex)
        {
            // A partial file is no use to anyone.
            if (target != null)
                File.Delete(target);
            // A cancelled download leaves no message, since the dialog is closing.
            if (cancel.IsCancellationRequested)
                return;
            Message = string.Format(MiscText.DownloadFailed, ex.Message);
        }
        IsDownloading = false;
        IsMessageOnly = true;
    }
}
