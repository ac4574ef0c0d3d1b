using System;
using System.Threading.Tasks;
using Avalonia.Controls;
using PurplePen.ViewModels;

namespace AvPurplePen;

/// <summary>Shows the progress of a PDF conversion in the PdfConversionInProgressDialog.</summary>
public class PdfLoadingUI : IPdfLoadingStatus
{
    private readonly PdfConversionInProgressViewModel viewModel = new();
    private readonly TaskCompletionSource closed = new();
    private Window? window;
    // Set once the conversion has ended, so closing the window no longer means cancel.
    private bool finished;

    public void Show(Action cancel)
    {
        // Made here rather than through ShowDialogAsync, because the conversion closes it when done.
        window = DialogService.CreateWindow(viewModel);
        window.Closed += (_, _) =>
        {
            if (!finished)
                cancel();
            closed.TrySetResult();
        };
        Window? owner = DialogService.ActiveWindow();
        if (owner is { IsVisible: true })
            _ = window.ShowDialog(owner);
        else
            window.Show();
    }

    public void Close()
    {
        finished = true;
        window?.Close();
    }

    public Task ShowErrorAsync(string message)
    {
        finished = true;
        viewModel.IsIndeterminate = false;
        viewModel.ErrorMessage = message;
        viewModel.HasError = true;
        return closed.Task;
    }
}
