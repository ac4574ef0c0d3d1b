/*
 * Dialog window whose OK and Cancel handlers close it, yielding true or false as the result.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;

namespace AvPurplePen.Views;

public partial class SelectVariationsDialog : Window
{
    public SelectVariationsDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Close's argument becomes the value returned by ShowDialog to the caller.
    /// </summary>
    private void OkButton_Click(object? sender, RoutedEventArgs e) => Close(true);
    private void CancelButton_Click(object? sender, RoutedEventArgs e) => Close(false);
}
