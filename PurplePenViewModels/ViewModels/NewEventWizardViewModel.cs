/*
 * Drives the new-event wizard as one page index moved by Back and Next. The index is checked
 * against the page's own rule before Next advances. The map-file, print-scale and paper-size pages
 * are separate view models, and any change in them or in this object reruns Update. Update
 * recomputes the page flags and CanProceed under a reentrancy guard. On the final page, Next
 * builds an EventModel from every page, copies a PDF map's bitmap into the event folder when
 * needed, saves the event as JSON named from the title, and raises RequestClose(true).
 */
using System.ComponentModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

public partial class NewEventWizardViewModel : ObservableObject
{
    /// <summary>Raised with the dialog result when the wizard finishes or is cancelled.</summary>
    public event Action<bool>? RequestClose;

    /// <summary>
    /// Child pages raise their own PropertyChanged; the constructor hooks them so their changes
    /// also reach Update.
    /// </summary>
    public NewEventMapFileViewModel MapFilePage { get; } = new();
    public NewEventPrintScaleViewModel PrintScalePage { get; } = new();
    /// <summary>The paper-size page's values, the defaults of a new event.</summary>
    public PageSetupDialogViewModel PaperSize { get; } = PageSetupDialogViewModel.FromEvent(new EventModel());

    [ObservableProperty] private string titleText = "";
    [ObservableProperty] private bool useMapDirectory = true;
    [ObservableProperty] private bool useOtherFolder;
    [ObservableProperty] private string directoryName = "";
    [ObservableProperty] private bool showDirectoryName;
    // Bitmap scale page.
    [ObservableProperty] private string mapScaleText = "10000";
    /// <summary>
    /// Used only for a bitmap map; a PDF takes its resolution from the converter in FinishAsync.
    /// </summary>
    [ObservableProperty] private string dpiText = "200";
    [ObservableProperty] private bool isPdfMap;
    [ObservableProperty] private bool isBitmapMap;
    // Standards page.
    [ObservableProperty] private bool mapStandard2000;
    [ObservableProperty] private bool mapStandard2017 = true;
    [ObservableProperty] private bool mapStandardSpr2019;
    [ObservableProperty] private bool descriptionStandard2004;
    [ObservableProperty] private bool descriptionStandard2018 = true;
    // Numbering page.
    [ObservableProperty] private string firstCodeText = "31";
    [ObservableProperty] private bool disallowInvertibleCodes;

    /// <summary>
    /// Update keeps exactly one of these page flags true, matching the private page field; the view
    /// shows the page whose flag is set.
    /// </summary>
    [ObservableProperty] private bool isTitlePage = true;
    [ObservableProperty] private bool isMapFilePage;
    [ObservableProperty] private bool isBitmapScalePage;
    [ObservableProperty] private bool isPrintScalePage;
    [ObservableProperty] private bool isPaperSizePage;
    [ObservableProperty] private bool isDirectoryPage;
    [ObservableProperty] private bool isStandardsPage;
    [ObservableProperty] private bool isNumberingPage;
    [ObservableProperty] private bool isFinalPage;
    [ObservableProperty] private bool isLastPage;
    [ObservableProperty] private bool canGoBack;
    [ObservableProperty] private bool canProceed;

    /// <summary>The event file Finish wrote; null until then.</summary>
    public string? CreatedFileName { get; private set; }

    /// <summary>
    /// Declaration order is the wizard's order; Pages, Back and Next walk this order.
    /// </summary>
    private enum Page { Title, MapFile, BitmapScale, PrintScale, PaperSize, Directory, Standards, Numbering, Final }
    /// <summary>
    /// Starts as Title, the enum's first value.
    /// </summary>
    private Page page;

    /// <summary>
    /// Wires every source of input to Update so CanProceed follows each keystroke or choice.
    /// </summary>
    public NewEventWizardViewModel()
    {
        // Any input change may make the current page valid or invalid.
        PropertyChanged += (_, e) => { if (e.PropertyName is not (nameof(CanProceed) or nameof(CanGoBack))) Update(); };
        MapFilePage.PropertyChanged += (_, e) =>
        {
            // A bitmap that knows its resolution fills in the bitmap scale page.
            if (e.PropertyName == nameof(MapFilePage.MapInfo) && MapFilePage.MapInfo?.Dpi is float dpi)
                DpiText = dpi.ToString(CultureInfo.CurrentCulture);
            Update();
        };
        PrintScalePage.PropertyChanged += (_, _) => Update();
        PaperSize.PropertyChanged += (_, _) => Update();
    }

    /// <summary>The pages in order; the bitmap scale page only for a bitmap or PDF map.</summary>
    private List<Page> Pages => Enum.GetValues<Page>().Where(p => p != Page.BitmapScale || MapFilePage.MapInfo?.Kind is MapKind.Bitmap or MapKind.Pdf).ToList();

    /// <summary>
    /// The map's own scale wins; MapScaleText is used only when the map gives none.
    /// </summary>
    private float? MapScale => MapFilePage.MapInfo?.Scale ?? MapFileChecker.PositiveNumber(MapScaleText);

    /// <summary>
    /// Accepts 100 to 100000 inclusive in the current culture: "10000" gives 10000, while "50" or
    /// "200000" give null, which blocks Next on the print-scale page.
    /// </summary>
    private float? PrintScale => float.TryParse(PrintScalePage.PrintScaleText, NumberStyles.Float, CultureInfo.CurrentCulture, out float s) && s >= 100 && s <= 100000 ? s : null;

    /// <summary>
    /// Accepts 1 to 999: "31" gives 31, while "0" or "1000" give null.
    /// </summary>
    private int? FirstCode => int.TryParse(FirstCodeText, out int code) && code > 0 && code < 1000 ? code : null;

    /// <summary>
    /// Uses the map's own folder unless another folder was chosen.
    /// </summary>
    private string EventFolder => UseMapDirectory ? Path.GetDirectoryName(Path.GetFullPath(MapFilePage.MapFileName))! : DirectoryName;

    /// <summary>
    /// Only the page that is currently shown is checked; Standards and Final always pass.
    /// </summary>
    private bool PageIsValid() => page switch
    {
        Page.Title => TitleText.Trim().Length > 0,
        Page.MapFile => MapFilePage.MapInfo != null,
        Page.BitmapScale => MapScale != null && (!IsBitmapMap || MapFileChecker.PositiveNumber(DpiText) != null),
        Page.PrintScale => PrintScale != null,
        Page.PaperSize => PaperSize.PaperWidth > 0 && PaperSize.PaperHeight > 0,
        Page.Directory => UseMapDirectory || Directory.Exists(DirectoryName),
        Page.Numbering => FirstCode != null,
        _ => true,
    };

    /// <summary>
    /// Set while Update runs, so the property changes Update makes cannot call it again.
    /// </summary>
    private bool updating;

    /// <summary>
    /// Recomputes every derived flag from the current page and inputs.
    /// </summary>
    private void Update()
    {
        if (updating)
            return;
        updating = true;
        IsPdfMap = MapFilePage.MapInfo?.Kind == MapKind.Pdf;
        IsBitmapMap = MapFilePage.MapInfo?.Kind == MapKind.Bitmap;
        ShowDirectoryName = UseOtherFolder;
        (IsTitlePage, IsMapFilePage, IsBitmapScalePage) = (page == Page.Title, page == Page.MapFile, page == Page.BitmapScale);
        (IsPrintScalePage, IsPaperSizePage, IsDirectoryPage) = (page == Page.PrintScale, page == Page.PaperSize, page == Page.Directory);
        (IsStandardsPage, IsNumberingPage, IsFinalPage) = (page == Page.Standards, page == Page.Numbering, page == Page.Final);
        IsLastPage = page == Page.Final;
        // Only the first page has nowhere to go back to.
        CanGoBack = page != Page.Title;
        CanProceed = PageIsValid();
        updating = false;
    }

    [RelayCommand]
    private void Back()
    {
        List<Page> pages = Pages;
        // On Title the index is 0, so 0 - 1 is clamped to 0 and Back stays there.
        page = pages[Math.Max(0, pages.IndexOf(page) - 1)];
        Update();
    }

    [RelayCommand]
    private async Task Next()
    {
        // Guards against a command run that bypasses the disabled button.
        if (!PageIsValid())
            return;
        // Final is the last page, so handling it here keeps the +1 below inside the list.
        if (page == Page.Final)
        {
            await FinishAsync();
            return;
        }
        List<Page> pages = Pages;
        page = pages[pages.IndexOf(page) + 1];
        // The print-scale page shows the map scale, which is settled by now, either from the map
        // or from the bitmap scale page.
        if (page == Page.PrintScale)
            PrintScalePage.MapScaleDisplay = MapScale!.Value.ToString(CultureInfo.CurrentCulture);
        Update();
    }

    /// <summary>
    /// Closes with false; nothing is written.
    /// </summary>
    [RelayCommand] private void Cancel() => RequestClose?.Invoke(false);

    /// <summary>Writes the new event, named from its title, into the chosen folder; an existing file is not overwritten.</summary>
    private async Task FinishAsync()
    {
        // Builds the file name from the title, replacing each invalid file-name character with
        // '_': "Spring/Relay" becomes "Spring_Relay.json".
        string folder = EventFolder;
        string name = string.Concat(TitleText.Trim().Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
        string fileName = Path.Combine(folder, name + ".json");
        // The wizard stays open so the title or folder can be changed.
        if (File.Exists(fileName))
        {
            await MessageBoxDialogViewModel.ShowAsync(MiscText.FileAlreadyExists, MessageBoxIcon.Error);
            return;
        }
        MapFileInfo map = MapFilePage.MapInfo!;
        // MapFile is stored relative to the event folder, so the event resolves it from its own
        // location.
        var ev = new EventModel
        {
            Title = TitleText.Trim(),
            MapFile = Path.GetRelativePath(folder, Path.GetFullPath(MapFilePage.MapFileName)),
            MapScale = MapScale!.Value,
            BitmapDpi = map.Kind == MapKind.Pdf ? PdfConverter.Dpi : map.Kind == MapKind.Bitmap ? MapFileChecker.PositiveNumber(DpiText)!.Value : new EventModel().BitmapDpi,
            AllControlsPrintScale = PrintScale!.Value,
            MapStandard = MapStandard2000 ? "2000" : MapStandardSpr2019 ? "Spr2019" : "2017",
            DescriptionStandard = DescriptionStandard2004 ? "2004" : "2018",
            FirstCode = FirstCode!.Value,
            DisallowInvertibleCodes = DisallowInvertibleCodes,
        };
        // Paper size and margins come from the paper-size page, in hundredths of an inch.
        PaperSize.ApplyTo(ev);
        try
        {
            // The PDF's bitmap was made next to the map; the event looks for it next to itself.
            string pdfBitmap = MapFileChecker.PdfBitmapFile(MapFilePage.MapFileName, Path.GetDirectoryName(Path.GetFullPath(MapFilePage.MapFileName))!);
            // The copy is skipped when a bitmap already exists in the event folder.
            if (map.Kind == MapKind.Pdf && !File.Exists(MapFileChecker.PdfBitmapFile(MapFilePage.MapFileName, folder)))
                File.Copy(pdfBitmap, MapFileChecker.PdfBitmapFile(MapFilePage.MapFileName, folder));
            ev.Save(fileName);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            await MessageBoxDialogViewModel.ShowAsync(ex.Message, MessageBoxIcon.Error);
            return;
        }
        // Set only after a successful save, so callers can open the new event.
        CreatedFileName = fileName;
        RequestClose?.Invoke(true);
    }
}
