using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public partial class VariationItem : ObservableObject
{
    public VariationItem(string codeString) => CodeString = codeString;
    public string CodeString { get; }
    [ObservableProperty] private bool isChecked;
}

public partial class SelectVariationsDialogViewModel : ObservableObject
{
    // 0: all variations, 1: chosen variations, 2: by relay team.
    [ObservableProperty] private int selectedModeIndex;
    [ObservableProperty] private bool showSeparateVariationsLabel;
    [ObservableProperty] private bool showByLegLabel;
    [ObservableProperty] private bool showByLegNotAvailableLabel;
    [ObservableProperty] private bool showAllVariationsLabel = true;
    [ObservableProperty] private bool showVariationPanel;
    [ObservableProperty] private bool useIndividualVariations;
    [ObservableProperty] private bool showIndividualVariationList;
    [ObservableProperty] private bool showTeamPanel;
    public ObservableCollection<VariationItem> AvailableVariations { get; } = new();
    [ObservableProperty] private int numberOfTeams;
    [ObservableProperty] private decimal? firstTeam;
    [ObservableProperty] private decimal? lastTeam;
    [ObservableProperty] private decimal firstTeamNumber;
    [ObservableProperty] private decimal lastTeamNumber;
}
