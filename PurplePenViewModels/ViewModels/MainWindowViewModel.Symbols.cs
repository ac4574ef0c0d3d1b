/*
 * Shows the symbol text dialog for the open event and on OK marks the event changed. No edits are
 * applied here.
 */
using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

public partial class MainWindowViewModel
{
    [RelayCommand]
    private async Task CustomizeDescriptions()
    {
        if (Event != null && await Services.DialogService.ShowDialogAsync(new CustomSymbolTextDialogViewModel(Event)))
            EventChanged();
    }
}
