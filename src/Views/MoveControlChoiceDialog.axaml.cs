/*
 * Dialog window whose three buttons each store a MoveControlChoice on the view model and then
 * close the window, with a result of true unless the choice is Cancel.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Interactivity;
using PurplePen.ViewModels;

namespace AvPurplePen.Views;

public partial class MoveControlChoiceDialog : Window
{
    public MoveControlChoiceDialog()
    {
        InitializeComponent();
    }

    private void MoveButton_Click(object? sender, RoutedEventArgs e)
    {
        SetChoiceAndClose(MoveControlChoice.MoveToNewPosition);
    }

    private void DuplicateButton_Click(object? sender, RoutedEventArgs e)
    {
        SetChoiceAndClose(MoveControlChoice.AddAtNewPosition);
    }

    private void CancelButton_Click(object? sender, RoutedEventArgs e)
    {
        SetChoiceAndClose(MoveControlChoice.Cancel);
    }

    private void SetChoiceAndClose(MoveControlChoice choice)
    {
        // Without this view model as DataContext, the choice is not stored, but the window still
        // closes.
        if (DataContext is MoveControlChoiceDialogViewModel viewModel)
            viewModel.Choice = choice;
        // Move and duplicate both give true, so only the stored Choice tells them apart.
        Close(choice != MoveControlChoice.Cancel);
    }
}
