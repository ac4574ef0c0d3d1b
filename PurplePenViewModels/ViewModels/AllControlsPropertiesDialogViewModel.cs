/*
 * Holds the print scale as text, the scales offered as choices, and the description kind for the
 * "All controls" properties dialog.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public partial class AllControlsPropertiesDialogViewModel : ObservableObject
{
    public IReadOnlyList<string> AvailablePrintScales { get; } =
        new[] { "4000", "5000", "7500", "10000", "12500", "15000", "20000" };

    [ObservableProperty] private string printScaleText = "10000";
    [ObservableProperty] private DescriptionKind descriptionKind;
}
