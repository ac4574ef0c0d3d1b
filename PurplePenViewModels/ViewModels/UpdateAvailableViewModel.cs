using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

public partial class UpdateAvailableViewModel : ObservableObject
{
    [ObservableProperty] private string message = "";
    [ObservableProperty] private string releaseMessage = "";
    [ObservableProperty] private bool isAskingToDownload = true;
    [ObservableProperty] private bool isDownloading;
    [ObservableProperty] private bool isMessageOnly;
    [ObservableProperty] private double progressValue;
    [ObservableProperty] private bool isIndeterminate;
    [ObservableProperty] private string statusText = "";

    [RelayCommand]
    private Task Download() => Task.CompletedTask;
}
