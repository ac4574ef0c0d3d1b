using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

public partial class NewEventMapFileViewModel : ObservableObject
{
    [ObservableProperty] private string mapFileName = "";
    [ObservableProperty] private bool showMapInfo;
    [ObservableProperty] private bool hasMapError;
    [ObservableProperty] private string mapErrorMessage = "";

    [RelayCommand]
    private Task ChooseMapFile() => Task.CompletedTask;
}
