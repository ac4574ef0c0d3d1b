/*
 * Dialog window whose remind-later and cancel handlers both close it with false as the dialog
 * result, so the awaiting caller does not update.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace AvPurplePen.Views;

public partial class UpdateAvailableDialog : Window
{
    public UpdateAvailableDialog()
    {
        InitializeComponent(true);
    }

    private void RemindLaterButton_Click(object? sender, RoutedEventArgs e)
    {
        Close(false);  // Don't update
    }

    private void CancelButton_Click(object? sender, RoutedEventArgs e)
    {
        Close(false);  // Don't update
    }
}
