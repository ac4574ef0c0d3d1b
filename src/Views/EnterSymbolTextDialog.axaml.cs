using Avalonia.Controls;
using Avalonia.Interactivity;

namespace AvPurplePen.Views;

/// <summary>Asks for the text of one description symbol.</summary>
public partial class EnterSymbolTextDialog : Window
{
    public EnterSymbolTextDialog()
    {
        InitializeComponent();
    }

    private void OkButton_Click(object? sender, RoutedEventArgs e) => Close(true);

    private void CancelButton_Click(object? sender, RoutedEventArgs e) => Close(false);
}
