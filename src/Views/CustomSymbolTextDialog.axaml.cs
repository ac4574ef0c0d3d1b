/*
 * Code-behind for a dialog window that closes with true on OK, after committing view-model edits,
 * and false on Cancel.
 */
using Avalonia.Controls;
using PurplePen.ViewModels;
using Avalonia.Interactivity;

namespace AvPurplePen.Views;

public partial class CustomSymbolTextDialog : Window
{
    public CustomSymbolTextDialog()
    {
        InitializeComponent();
    }


    void OkButton_Click(object sender, RoutedEventArgs e)
    {
        CustomSymbolTextDialogViewModel vm = this.DataContext as CustomSymbolTextDialogViewModel;
        // Unfinished edits are committed before closing, so the view model is current when the
        // dialog returns true.
        if (vm != null) vm.CommitCurrentEdits();

        this.Close(true);
    }

    void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        this.Close(false);
    }
}
