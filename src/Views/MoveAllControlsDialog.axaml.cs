/*
 * A dialog window that closes with true when OK is clicked and false when Cancel is clicked.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;

namespace AvPurplePen.Views;

public partial class MoveAllControlsDialog : Window
{
    public MoveAllControlsDialog()
    {
        InitializeComponent();
    }

    private void OkButton_Click(object? sender, RoutedEventArgs e)
    {
        // The value given to Close becomes the result that ShowDialog returns.
        Close(true);
    }

    private void CancelButton_Click(object? sender, RoutedEventArgs e)
    {
        Close(false);
    }
}
