using Avalonia.Interactivity;
using Avalonia.Controls;

namespace AvPurplePen.Views;

/// <summary>
/// Displays a modal dialog with a progress bar while a background conversion task is running.
/// </summary>
public partial class PdfConversionInProgressDialog : Window
{
    public PdfConversionInProgressDialog()
    {
        InitializeComponent();
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        // Returns false as the dialog result; Escape also reaches here through IsCancel.
        Close(false);
    }
}
