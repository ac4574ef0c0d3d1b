/*
 * Holds the wizard's print-scale page: the map scale shown for reference, the offered print
 * scales, and the typed print scale.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public partial class NewEventPrintScaleViewModel : ObservableObject
{
    [ObservableProperty] private string mapScaleDisplay = "";
    /// <summary>
    /// Only suggestions; the wizard reads PrintScaleText, so a typed value outside this list is
    /// accepted if it parses.
    /// </summary>
    public IReadOnlyList<string> PrintScales { get; } = new[] { "4000", "5000", "7500", "10000", "15000" };
    [ObservableProperty] private string printScaleText = "10000";
}
