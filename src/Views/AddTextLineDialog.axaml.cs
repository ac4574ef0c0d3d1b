/*
 * Code-behind for a dialog window that closes with the result true when its OK button is clicked
 * and false when Cancel is clicked.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using AvUtil;
using PurplePen.ViewModels;

namespace AvPurplePen.Views;

public partial class AddTextLineDialog : Window
{
	public AddTextLineDialog()
	{
		InitializeComponent();
	}

    private void OkButton_Click(object sender, RoutedEventArgs e)
    {
        Close(true);
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        Close(false);
    }
}
