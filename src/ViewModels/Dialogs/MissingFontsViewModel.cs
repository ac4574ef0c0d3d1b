using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;

namespace AvPurplePen.ViewModels.Dialogs;

public partial class MissingFontsViewModel : ObservableObject
{
    public string MissingFontsMapName { get; init; } = "";
    public IReadOnlyList<string> MissingFontList { get; init; } = [];
    [ObservableProperty] private bool ignoreMissingFonts;
}
