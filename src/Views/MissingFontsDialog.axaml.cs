/*
 * Avalonia window whose OK button closes it, returning true as the dialog result.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using AvPurplePen.ViewModels.Dialogs;

namespace AvPurplePen.Views;

public partial class MissingFontsDialog : Window
{
    public MissingFontsDialog()
    {
        // Loads the XAML layout; its controls exist only after this call.
        InitializeComponent();
    }

    private void OkButton_Click(object sender, RoutedEventArgs e)
    {
        Close(true);
    }
}
