/*
 * Avalonia dialog window that shows exception details: its copy button puts the view model's
 * exception text on the clipboard, and its close button closes it with a result.
 */
using Avalonia.Controls;
using Avalonia.Input.Platform;
using Avalonia.Interactivity;
using AvPurplePen.ViewModels;


namespace AvPurplePen.Views;

public partial class ErrorDetailsDialog : Window
{
    public ErrorDetailsDialog()
    {
        InitializeComponent();
    }

    private async void CopyButton_Click(object? sender, RoutedEventArgs e)
    {
        // Copying does nothing unless the DataContext is the error-details view model.
        if (DataContext is not ErrorDetailsDialogViewModel vm)
            return;

        try
        {
            // The clipboard comes from the top-level hosting this window and may be absent.
            var clipboard = TopLevel.GetTopLevel(this)?.Clipboard;
            if (clipboard != null)
            {
                await clipboard.SetTextAsync(vm.ExceptionText);
            }
        }
        catch
        { 
            // Nothing to do
        }
    }

    private void CloseButton_Click(object? sender, RoutedEventArgs e)
    {
        // The value true becomes the result of the awaited ShowDialog call.
        Close(true);
    }
}
