/*
 * Holds the state shown while a PDF map is converted: progress, whether it is indeterminate, and
 * any error.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public partial class PdfConversionInProgressViewModel : ObservableObject
{
    [ObservableProperty] private double progressValue;
    [ObservableProperty] private bool isIndeterminate = true;
    [ObservableProperty] private bool hasError;
    [ObservableProperty] private string errorMessage = "";
}
