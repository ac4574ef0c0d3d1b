using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using PurplePen.ViewModels;

namespace AvPurplePen.Views;

/// <summary>A message with OK, OK/Cancel, Yes/No or Yes/No/Cancel buttons; the view model gets the button chosen.</summary>
public partial class MessageBoxDialog : Window
{
    public MessageBoxDialog()
    {
        InitializeComponent();
        DataContextChanged += (_, _) =>
        {
            if (DataContext is MessageBoxDialogViewModel vm)
                iconText.Text = vm.Icon switch
                {
                    MessageBoxIcon.Error => "✖",
                    MessageBoxIcon.Warning => "⚠",
                    MessageBoxIcon.Question => "?",
                    MessageBoxIcon.Information => "ℹ",
                    _ => "",
                };
        };
    }

    private void Button_Click(object? sender, RoutedEventArgs e)
    {
        var button = (MessageBoxButton)((Button)sender!).Tag!;
        if (DataContext is MessageBoxDialogViewModel vm)
            vm.Result = button;
        Close(button is MessageBoxButton.OK or MessageBoxButton.Yes);
    }
}
