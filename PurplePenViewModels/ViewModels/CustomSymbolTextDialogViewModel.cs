using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using PurplePen.Graphics2D;

namespace PurplePen.ViewModels;

public partial class CustomSymbolItemViewModel : ObservableObject
{
    [ObservableProperty] private string name = "";
    [ObservableProperty] private IGraphicsBitmap? symbolImage;
    [ObservableProperty] private bool isCustomized;
}

public partial class CustomSymbolTextDialogViewModel : ObservableObject
{
    public ObservableCollection<string> Languages { get; } = new();
    [ObservableProperty] private string? selectedLanguage;
    [ObservableProperty] private bool useAsDefaultLanguage;
    public ObservableCollection<CustomSymbolItemViewModel> Symbols { get; } = new();
    [ObservableProperty] private CustomSymbolItemViewModel? selectedSymbol;
    [ObservableProperty] private string currentText = "";
    [ObservableProperty] private bool isTextCustomizedForSelected;
    [ObservableProperty] private bool resetEnabled;
    [ObservableProperty] private bool showKeyEnabled;
    [ObservableProperty] private bool showKeyChecked;
    [ObservableProperty] private bool showSymbolNameEditor;
    [ObservableProperty] private string symbolNameText = "";
    [ObservableProperty] private bool showCustomizeControls = true;

    [RelayCommand]
    private void ResetToStandard() { }

    [RelayCommand]
    private Task ChangeText() => Task.CompletedTask;

    /// <summary>Writes the edits made in the dialog into the event; called by OK.</summary>
    public void CommitCurrentEdits() { }
}
