using System;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Interactivity;
using PurplePen;
using PurplePen.ViewModels;

namespace AvPurplePen;

/// <summary>
/// The main window: course list, banner, map pane, control list, status line and the menu.
/// </summary>
public partial class MainWindow : Window
{
    private bool closeConfirmed;

    public MainWindow()
    {
        InitializeComponent();
        DataContext = ViewModel;
        mapPane.ViewModel = ViewModel;
        ViewModel.StatusText = UIText.StatusBarText_DefaultStatus;
        Closing += MainWindow_Closing;
    }

    public MainWindowViewModel ViewModel { get; } = new();

    /// <summary>Opens the event file named on the command line, once the window shows.</summary>
    public async Task StartAsync(string? fileName)
    {
        // Unsaved work of a crashed run comes first.
        if (CrashHandler.OpenRecoveredEvent(ViewModel))
            return;
        if (fileName == null)
            return;
        string? error = ViewModel.OpenFile(fileName);
        if (error != null)
            await MessageBoxDialogViewModel.ShowAsync(string.Format(PurplePen.MiscText.CannotLoadFile, fileName, error), MessageBoxIcon.Error);
    }

    private async void MainWindow_Closing(object? sender, WindowClosingEventArgs e)
    {
        if (closeConfirmed || !ViewModel.IsDirty)
            return;
        // Ask after the close is refused, because the question is asked asynchronously.
        e.Cancel = true;
        if (await ViewModel.ConfirmCloseAsync())
        {
            closeConfirmed = true;
            Close();
        }
    }

    private void ExitMenu_Click(object? sender, RoutedEventArgs e) => Close();
}
