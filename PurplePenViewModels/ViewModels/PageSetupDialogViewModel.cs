using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

/// <summary>Paper size and margins in hundredths of an inch.</summary>
public partial class PageSetupDialogViewModel : ObservableObject
{
    [ObservableProperty] private int paperWidth;
    [ObservableProperty] private int paperHeight;
    [ObservableProperty] private int paperMarginTop;
    [ObservableProperty] private int paperMarginBottom;
    [ObservableProperty] private int paperMarginLeft;
    [ObservableProperty] private int paperMarginRight;
    [ObservableProperty] private bool landscape;
}
