using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

public partial class MainWindowViewModel
{
    [RelayCommand] private Task ChangeCodes() => Task.CompletedTask;
    [RelayCommand] private Task CourseLoad() => Task.CompletedTask;
    [RelayCommand] private Task CourseAppearance() => Task.CompletedTask;
    [RelayCommand] private Task RemoveUnusedControls() => Task.CompletedTask;
    [RelayCommand] private Task SelectVariations() => Task.CompletedTask;
    [RelayCommand] private Task AddTextLine() => Task.CompletedTask;
}
