using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

public partial class NewEventWizardViewModel : ObservableObject
{
    /// <summary>Raised with the dialog result when the wizard finishes or is cancelled.</summary>
    public event Action<bool>? RequestClose;

    public NewEventMapFileViewModel MapFilePage { get; } = new();
    public NewEventPrintScaleViewModel PrintScalePage { get; } = new();

    [ObservableProperty] private string titleText = "";
    [ObservableProperty] private bool useMapDirectory = true;
    [ObservableProperty] private bool useOtherFolder;
    [ObservableProperty] private string directoryName = "";
    [ObservableProperty] private bool showDirectoryName;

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

    [RelayCommand] private void Back() { }
    [RelayCommand] private void Next() { }
    [RelayCommand] private void Cancel() => RequestClose?.Invoke(false);
}
