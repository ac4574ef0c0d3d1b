/*
 * Avalonia dialog window whose buttons close it, passing a boolean result back to the ShowDialog
 * caller.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using PurplePen;
using PurplePen.ViewModels;

namespace AvPurplePen.Views;

public partial class UnusedControlsDialog : Window
{
    public UnusedControlsDialog()
    {
        InitializeComponent();
    }

    private void OkButton_Click(object? sender, RoutedEventArgs e)
    {
        // True signals that the user confirmed; Cancel passes false instead.
        this.Close(true);
    }

    private void CancelButton_Click(object? sender, RoutedEventArgs e)
    {
        this.Close(false);
    }
}
