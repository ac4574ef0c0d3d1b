/*
 * Code-behind for a modal window with a data grid. OK asks the view model for an invalid load; if
 * one exists it selects that row and shows an error, leaving the window open. Otherwise it closes
 * with true, and Cancel or a missing view model closes with false.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using PurplePen.ViewModels;
using System;
using System.Threading.Tasks;

namespace AvPurplePen.Views;

public partial class CourseLoadDialog : Window
{
    public CourseLoadDialog()
    {
        InitializeComponent();
    }

    private async void OkButton_Click(object? sender, RoutedEventArgs e)
    {
        var vm = DataContext as CourseLoadDialogViewModel;
        if (vm is null) {
            Close(false);
            return;
        }

        var badLoad = vm.FindInvalidLoad();
        if (badLoad is not null) {
            // Selecting the bad row points the user at it before the error appears.
            grid.SelectedItem = badLoad;
            await ShowErrorAsync(PurplePen.MiscText.BadLoad);
            return;
        }

        Close(true);
    }

    private void CancelButton_Click(object? sender, RoutedEventArgs e)
    {
        Close(false);
    }

    // Show an error message.
    private static async Task ShowErrorAsync(string message) {
        // The OK-only error box is awaited, so the caller resumes after it is dismissed.
        var mb = new MessageBoxDialogViewModel {
            Message = message,
            Buttons = MessageBoxButtons.OK,
            DefaultButton = MessageBoxButton.OK,
            Icon = MessageBoxIcon.Error
        };

        await PurplePen.Services.DialogService.ShowDialogAsync(mb);
    }
}
