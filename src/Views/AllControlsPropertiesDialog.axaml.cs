/*
 * Code-behind for a modal window whose OK button closes it with true only when the view model's
 * print scale text is a number from 100 to 100000; otherwise it shows a warning and stays open,
 * while Cancel closes it with false.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using PurplePen;
using PurplePen.ViewModels;

namespace AvPurplePen.Views;

public partial class AllControlsPropertiesDialog : Window
{
    public AllControlsPropertiesDialog()
    {
        InitializeComponent();
    }

    private async void OkButton_Click(object? sender, RoutedEventArgs e)
    {
        // Check scale.
        if (DataContext is not AllControlsPropertiesDialogViewModel viewModel)
            return;
        // Both bounds are inclusive: "100" passes, while "99" or unparseable text shows the
        // warning.
        if (!float.TryParse(viewModel.PrintScaleText, out float scale) || scale  < 100 || scale > 100000)
        {
            var messageViewModel = new MessageBoxDialogViewModel()
            {
                Message = MiscText.BadScale,
                Icon = MessageBoxIcon.Warning,
                Buttons = MessageBoxButtons.OK,
                DefaultButton = MessageBoxButton.OK
            };
            var dialog = new MessageBoxDialog()
            {
                DataContext = messageViewModel
            };
            await dialog.ShowDialog(this);
            // Runs after the warning closes, so the user can correct the scale.
            scaleCombo.Focus();
            return;
        }
        // True becomes the result of the caller's ShowDialog.
        Close(true);
    }

    private void CancelButton_Click(object? sender, RoutedEventArgs e)
    {
        Close(false);
    }
}
