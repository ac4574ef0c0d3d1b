using CommunityToolkit.Mvvm.ComponentModel;

namespace AvPurplePen.ViewModels;

public partial class PunchCardLayoutDialogViewModel : ObservableObject
{
    [ObservableProperty] private decimal? boxesAcross = 3;
    [ObservableProperty] private decimal? boxesDown = 8;
    [ObservableProperty] private bool isOrderLRBT;
    [ObservableProperty] private bool isOrderRLBT;
    [ObservableProperty] private bool isOrderLRTB = true;
    [ObservableProperty] private bool isOrderRLTB;
}
