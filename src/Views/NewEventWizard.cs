/*
 * Closes the window with a bool result whenever its current NewEventWizardViewModel data context
 * raises RequestClose, moving that subscription whenever the data context changes.
 */
using System;
using Avalonia.Controls;
using PurplePen.ViewModels;

namespace AvPurplePen.Views;

public partial class NewEventWizard : Window
{
    public NewEventWizard()
    {
        InitializeComponent();
        this.DataContextChanged += OnDataContextChanged;
    }

    private NewEventWizardViewModel? subscribedViewModel;

    private void OnDataContextChanged(object? sender, EventArgs e)
    {
        // Unsubscribing first stops a replaced view model from still closing this window.
        if (subscribedViewModel != null)
            subscribedViewModel.RequestClose -= OnRequestClose;

        // A null or other-typed data context leaves no subscription.
        subscribedViewModel = DataContext as NewEventWizardViewModel;

        if (subscribedViewModel != null)
            subscribedViewModel.RequestClose += OnRequestClose;
    }

    private void OnRequestClose(bool result)
    {
        // The result is passed to Close as the dialog result.
        Close(result);
    }
}
