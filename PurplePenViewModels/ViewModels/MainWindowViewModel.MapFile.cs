/*
 * Changes the event's map file and warns about fonts the map needs but this machine lacks. The
 * dialog opens with the event's scale and dpi already in its boxes. On OK, the map path is stored
 * relative to the event folder, and then the scale and dpi are stored.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

public partial class MainWindowViewModel
{
    /// <summary>The event's folder, which relative map paths start from.</summary>
    private string EventFolder => Path.GetDirectoryName(FileName) ?? "";

    // File > Change Map File.
    [RelayCommand]
    private async Task ChangeMapFile()
    {
        if (Event == null)
            return;
        var vm = new EventFileDialogViewModel
        {
            BitmapFolder = EventFolder,
            ScaleText = Event.MapScale.ToString(CultureInfo.CurrentCulture),
            DpiText = Event.BitmapDpi.ToString(CultureInfo.CurrentCulture),
        };
        // Checks the current map without taking its file values, so the event's own scale and dpi
        // stay in the boxes.
        if (Event.MapFile.Length > 0)
            await vm.SetMapFileAsync(Path.Combine(EventFolder, Event.MapFile), false);
        if (!await Services.DialogService.ShowDialogAsync(vm) || vm.MapInfo is not { } info)
            return;
        // Relative to the event folder, so the event still finds its map when the folder is moved
        // as a whole.
        Event.MapFile = Path.GetRelativePath(EventFolder, vm.MapFile);
        // A scale given by the map file wins over the typed one.
        Event.MapScale = info.Scale ?? MapFileChecker.PositiveNumber(vm.ScaleText)!.Value;
        // Vector maps keep the stored dpi; PDFs use the converter's fixed dpi; bitmaps use the
        // typed dpi.
        if (info.Kind != MapKind.Vector)
            Event.BitmapDpi = info.Kind == MapKind.Pdf ? PdfConverter.Dpi : MapFileChecker.PositiveNumber(vm.DpiText)!.Value;
        EventChanged();
        await WarnMissingFontsAsync(info);
    }

    /// <summary>After a map is accepted: names the fonts it uses that this machine lacks, unless the event ignores them.</summary>
    private async Task WarnMissingFontsAsync(MapFileInfo info)
    {
        if (Event == null || Event.IgnoreMissingFonts)
            return;
        List<string> missing = MapFileChecker.MissingFonts(info);
        // A true answer sets IgnoreMissingFonts, which stops this warning for later map changes.
        if (missing.Count > 0 && await Services.DialogService.ShowMissingFontsAsync(Path.GetFileName(Event.MapFile), missing))
        {
            Event.IgnoreMissingFonts = true;
            EventChanged();
        }
    }
}
