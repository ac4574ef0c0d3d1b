/*
 * A dialog window whose close result reports the choice: true when OK is clicked or a language
 * entry is double-tapped, false when Cancel is clicked.
 */
using AvUtil;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace AvPurplePen.Views;

public partial class SwitchLanguageDialog : Window
{
    public SwitchLanguageDialog()
    {
        InitializeComponent();
    }

    private void OkButton_Click(object sender, RoutedEventArgs e)
    {
        // The value passed to Close becomes the result returned to the caller awaiting ShowDialog.
        Close(true);
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        Close(false);
    }

    private void LanguageListBox_DoubleTapped(object sender, TappedEventArgs e)
    {
        Close(true);
    }
}
