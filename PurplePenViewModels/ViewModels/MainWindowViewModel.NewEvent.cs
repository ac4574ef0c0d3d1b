using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

public partial class MainWindowViewModel
{
    [RelayCommand] private Task NewEvent() => Task.CompletedTask;
    [RelayCommand] private Task PageSetup() => Task.CompletedTask;
}
