using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using PurplePen;

namespace AvPurplePen.ViewModels;

public enum CrashDialogResult { ContinueRunning, SendAndContinue, Restart }

public partial class CrashDialogViewModel : ObservableObject
{
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(DescriptionOpacity))] private bool sendErrorReport = true;
    [ObservableProperty] private string userDescription = "";
    [ObservableProperty] private bool canContinue = true;
    [ObservableProperty] private bool hasRecoverableChanges;
    [ObservableProperty] private bool isSending;
    public string ExceptionText { get; init; } = "";
    public CrashDialogResult Result { get; set; } = CrashDialogResult.ContinueRunning;

    /// <summary>The description box fades while no report is to be sent.</summary>
    public double DescriptionOpacity => SendErrorReport ? 1.0 : 0.5;

    /// <summary>Posts the report to the web site; false when there is no web site, no answer within the timeout, or an error.</summary>
    public async Task<bool> SendReportAsync(TimeSpan timeout)
    {
        if (UserSettings.WebServicePage(Services.ServiceProvider.GetRequiredService<IHttpClientFactory>(), "crashreport", timeout) is not var (client, page))
            return false;
        IsSending = true;
        try
        {
            using HttpClient disposeClient = client;
            // The description goes before the long exception text, so a log that shortens bodies still shows it.
            var report = new { version = StatisticsReporter.ProgramVersion, description = UserDescription, exception = ExceptionText };
            using HttpResponseMessage response = await client.PostAsJsonAsync(page, report);
            return response.IsSuccessStatusCode;
        }
        catch (Exception)
        {
            // The program is already failing; a report that can't go out must not add a second failure.
            return false;
        }
        finally
        {
            IsSending = false;
        }
    }
}
