/*
 * Page setup window whose OK and Cancel buttons close it, handing true or false back to
 * ShowDialog's caller.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;

namespace AvPurplePen.Views;

public partial class PageSetupDialog : Window
{
    public PageSetupDialog()
    {
        InitializeComponent();
    }

    private void OkButton_Click(object? sender, RoutedEventArgs e) => Close(true);

    private void CancelButton_Click(object? sender, RoutedEventArgs e) => Close(false);
}
