using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

public partial class MainWindowViewModel
{
    [RelayCommand] private Task MoveAllControls() => Task.CompletedTask;
}
