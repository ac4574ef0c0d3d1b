using Avalonia.Interactivity;
using AvPurplePen.ViewModels;

namespace AvPurplePen;

public partial class MainWindow
{
    // Event > Punch Card Layout: the view model lives in this assembly, so the window (not MainWindowViewModel) runs the dialog.
    private async void PunchCardLayoutMenu_Click(object? sender, RoutedEventArgs e)
    {
        if (ViewModel.Event is not { } ev)
            return;
        var vm = new PunchCardLayoutDialogViewModel(ev);
        if (!await PurplePen.Services.DialogService.ShowDialogAsync(vm))
            return;
        vm.Apply(ev);
        ViewModel.EventChanged();
    }
}
