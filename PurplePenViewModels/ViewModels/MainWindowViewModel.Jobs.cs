using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

// The menu's commands; each job fills in its own.
public partial class MainWindowViewModel
{
    [RelayCommand] private Task NewEvent() => Task.CompletedTask;
    [RelayCommand] private Task ChangeMapFile() => Task.CompletedTask;
    [RelayCommand] private Task PageSetup() => Task.CompletedTask;
    [RelayCommand] private Task ChangeCodes() => Task.CompletedTask;
    [RelayCommand] private Task CourseLoad() => Task.CompletedTask;
    [RelayCommand] private Task CustomizeDescriptions() => Task.CompletedTask;
    [RelayCommand] private Task CourseAppearance() => Task.CompletedTask;
    [RelayCommand] private Task MoveAllControls() => Task.CompletedTask;
    [RelayCommand] private Task RemoveUnusedControls() => Task.CompletedTask;
    [RelayCommand] private Task SelectVariations() => Task.CompletedTask;
    [RelayCommand] private Task AddTextLine() => Task.CompletedTask;
}
