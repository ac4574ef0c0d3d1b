/*
 * Lets a course choose which of its variations are used. The constructor fills the checkable list
 * and team range from the course, setting backing fields directly so no change handler runs until
 * UpdateShown makes one pass. Mode and checkbox changes call UpdateShown to toggle labels and
 * panels. Apply writes the mode, chosen variations and team range back to the course, falling back
 * to all variations when by-team is chosen but the course has no team numbers.
 */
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
    private readonly Course course;

    /// <summary>Shows the course's variations and its current choice of them.</summary>
    public SelectVariationsDialogViewModel(Course course)
    {
        // Variation names serve as both label and key, matching against ChosenVariations.
        this.course = course;
        foreach (Variation variation in course.Variations)
            AvailableVariations.Add(new VariationItem(variation.Name) { IsChecked = course.ChosenVariations.Contains(variation.Name) });
        // Backing fields are used so the generated change handlers stay silent until everything is
        // set.
        useIndividualVariations = course.ChosenVariations.Count > 0;
        if (course.FirstTeam is int first && course.LastTeam is int last)
        {
            firstTeamNumber = first;
            lastTeamNumber = last;
            // Counts both ends: teams 1 to 12 give 12.
            numberOfTeams = last - first + 1;
            // With no stored choice, the chosen range defaults to all teams.
            firstTeam = course.ChosenFirstTeam ?? first;
            lastTeam = course.ChosenLastTeam ?? last;
        }
        // Index equals the enum value, so the dialog's mode list must follow VariationChoiceMode
        // order.
        selectedModeIndex = (int)course.VariationChoice;
        UpdateShown();
    }

    // The chosen VariationChoiceMode, as an index into the dialog's list of modes.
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

    /// <summary>
    /// By-team needs both ends of the team range on the course.
    /// </summary>
    private bool HasTeams => course.FirstTeam != null && course.LastTeam != null;

    partial void OnSelectedModeIndexChanged(int value) => UpdateShown();
    partial void OnUseIndividualVariationsChanged(bool value) => UpdateShown();

    /// <summary>Shows the label and panel of the chosen mode; by team needs the course's team numbers.</summary>
    private void UpdateShown()
    {
        // Recomputes each visibility flag from the mode, so exactly one of the four labels is
        // shown.
        var mode = (VariationChoiceMode)SelectedModeIndex;
        ShowAllVariationsLabel = mode == VariationChoiceMode.AllVariations;
        ShowSeparateVariationsLabel = ShowVariationPanel = mode == VariationChoiceMode.ChosenVariations;
        ShowIndividualVariationList = ShowVariationPanel && UseIndividualVariations;
        ShowByLegLabel = ShowTeamPanel = mode == VariationChoiceMode.ByTeam && HasTeams;
        ShowByLegNotAvailableLabel = mode == VariationChoiceMode.ByTeam && !HasTeams;
    }

    /// <summary>Keeps the choice on the course; the team range is limited to the course's team numbers.</summary>
    internal void Apply()
    {
        var mode = (VariationChoiceMode)SelectedModeIndex;
        // By-team cannot apply without team numbers, so all variations are kept instead.
        if (mode == VariationChoiceMode.ByTeam && !HasTeams)
            mode = VariationChoiceMode.AllVariations;
        course.VariationChoice = mode;
        // Without individual selection, an empty list is stored.
        course.ChosenVariations = mode == VariationChoiceMode.ChosenVariations && UseIndividualVariations
            ? AvailableVariations.Where(v => v.IsChecked).Select(v => v.CodeString).ToList() : new();
        // First is clamped into the course's range, then last into [first, end], so first never
        // exceeds last: with teams 1 to 12, a first of 15 and a last of 3 give 12 and 12.
        decimal first = Math.Clamp(FirstTeam ?? FirstTeamNumber, FirstTeamNumber, LastTeamNumber);
        decimal last = Math.Clamp(LastTeam ?? LastTeamNumber, first, LastTeamNumber);
        // Outside by-team mode the chosen team range is cleared.
        course.ChosenFirstTeam = mode == VariationChoiceMode.ByTeam ? (int)first : null;
        course.ChosenLastTeam = mode == VariationChoiceMode.ByTeam ? (int)last : null;
    }
}
