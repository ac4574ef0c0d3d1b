using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

public partial class EventFileDialogViewModel : ObservableObject
{
    [ObservableProperty] private string mapFile = "";
    [ObservableProperty] private bool hasError;
    [ObservableProperty] private string errorMessageText = "";
    [ObservableProperty] private bool showScaleDpiPanel;
    [ObservableProperty] private bool showDpiRow;
    [ObservableProperty] private string scaleText = "";
    [ObservableProperty] private string dpiText = "";
    [ObservableProperty] private bool isOkEnabled;

    [RelayCommand]
    private Task ChooseMapFile() => Task.CompletedTask;
}
