using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

public partial class NewEventMapFileViewModel : ObservableObject
{
    [ObservableProperty] private string mapFileName = "";
    [ObservableProperty] private bool showMapInfo;
    [ObservableProperty] private bool hasMapError;
    [ObservableProperty] private string mapErrorMessage = "";
    /// <summary>The checked map; null while no readable map is chosen.</summary>
    [ObservableProperty] private MapFileInfo? mapInfo;

    [RelayCommand]
    private async Task ChooseMapFile()
    {
        if (await MapFileChecker.ChooseAsync() is { } file)
            await SetMapFileAsync(file);
    }

    /// <summary>Checks the map file the way Change Map File does; a PDF's bitmap goes next to it.</summary>
    public async Task SetMapFileAsync(string fileName)
    {
        var (info, error) = await MapFileChecker.CheckAsync(fileName, Path.GetDirectoryName(Path.GetFullPath(fileName))!);
        if (info == null && error == null)
            return;     // conversion cancelled: the previous choice stays
        MapFileName = fileName;
        MapInfo = info;
        ShowMapInfo = info != null;
        HasMapError = error != null;
        MapErrorMessage = error ?? "";
    }
}
