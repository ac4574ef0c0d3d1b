using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;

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

    public Task SendReportAsync(TimeSpan timeout) => Task.CompletedTask;
}
