using System.Globalization;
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

    /// <summary>The folder a PDF map's bitmap is written to: the event's.</summary>
    public string BitmapFolder { get; init; } = "";

    /// <summary>The checked map; null while no readable map is chosen.</summary>
    public MapFileInfo? MapInfo { get; private set; }

    [RelayCommand]
    private async Task ChooseMapFile()
    {
        if (await MapFileChecker.ChooseAsync() is { } file)
            await SetMapFileAsync(file, true);
    }

    /// <summary>Checks the map file and shows what it needs; the scale and dpi the file gives replace the boxes' when takeFileValues.</summary>
    public async Task SetMapFileAsync(string fileName, bool takeFileValues)
    {
        var (info, error) = await MapFileChecker.CheckAsync(fileName, BitmapFolder);
        if (info == null && error == null)
            return;     // conversion cancelled: the previous choice stays
        MapInfo = info;
        MapFile = fileName;
        HasError = error != null;
        ErrorMessageText = error ?? "";
        ShowScaleDpiPanel = info?.Kind is MapKind.Bitmap or MapKind.Pdf;
        ShowDpiRow = info?.Kind == MapKind.Bitmap;
        if (takeFileValues && info?.Scale is float scale)
            ScaleText = scale.ToString(CultureInfo.CurrentCulture);
        if (takeFileValues && info?.Dpi is float dpi)
            DpiText = dpi.ToString(CultureInfo.CurrentCulture);
        UpdateOk();
    }

    partial void OnScaleTextChanged(string value) => UpdateOk();
    partial void OnDpiTextChanged(string value) => UpdateOk();

    private void UpdateOk() => IsOkEnabled = MapInfo != null
        && (!ShowScaleDpiPanel || MapFileChecker.PositiveNumber(ScaleText) != null)
        && (!ShowDpiRow || MapFileChecker.PositiveNumber(DpiText) != null);
}
