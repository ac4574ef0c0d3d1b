/*
 * Validates the edited control codes when OK is pressed and closes with true only if they pass.
 * The view model is asked first for an illegal code, then for a duplicate. On the first problem
 * found, that row is selected in the grid, an error box is shown and the dialog stays open.
 * Cancel, or a missing view model, closes with false.
 */
using System;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Media;
using PurplePen;
using static PurplePen.Services;
using PurplePen.ViewModels;

namespace AvPurplePen.Views;

public partial class ChangeAllCodesDialog : Window
{
    public ChangeAllCodesDialog()
    {
        InitializeComponent();
    }

    private async void OkButton_Click(object? sender, RoutedEventArgs e)
    {
        // Without this view model there is nothing to check, so the dialog closes as if cancelled.
        if (DataContext is not ChangeAllCodesDialogViewModel vm)
        {
            Close(false);
            return;
        }

        // Check for illegal codes
        CodeRow? illegalRow = vm.FindIllegalCode(out string? illegalError);
        // Returning here means a duplicate check runs only once every code is legal.
        if (illegalRow != null)
        {
            grid.SelectedItem = illegalRow;
            await ShowErrorAsync(illegalError ?? "");
            return;
        }

        // Check for duplicates
        CodeRow? duplicateRow = vm.FindDuplicateCode();
        if (duplicateRow != null)
        {
            grid.SelectedItem = duplicateRow;
            // The duplicate row's new code fills the placeholder in the message text.
            await ShowErrorAsync(string.Format(MiscText.DuplicateCode, duplicateRow.NewCode));
            return;
        }

        Close(true);
    }

    private void CancelButton_Click(object? sender, RoutedEventArgs e)
    {
        Close(false);
    }

    private static async Task ShowErrorAsync(string message)
    {
        var vm = new MessageBoxDialogViewModel
        {
            Message = message,
            Buttons = PurplePen.ViewModels.MessageBoxButtons.OK,
            DefaultButton = MessageBoxButton.OK,
            Icon = MessageBoxIcon.Error,
        };
        // The OK handler awaits this call, so it resumes only after the user dismisses the error
        // box.
        await DialogService.ShowDialogAsync(vm);
    }
}
