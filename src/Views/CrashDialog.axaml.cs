/*
 * Code-behind for a crash window that turns button clicks into a CrashDialogResult stored on the
 * bound CrashDialogViewModel, then closes itself. The restart path may await a report send before
 * closing, and the Closing handler cancels any close while the view model reports IsSending. A
 * details button opens a nested modal window with the exception text.
 */
using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using AvPurplePen.ViewModels;

namespace AvPurplePen.Views
{
    public partial class CrashDialog : Window
    {
        /// <summary>
        /// Passed as the timeout to SendReportAsync, only on the restart path.
        /// </summary>
        private static readonly TimeSpan sendReportTimeout = TimeSpan.FromSeconds(15);

        public CrashDialog()
        {
            InitializeComponent();
            Closing += CrashDialog_Closing;
        }

        private void CrashDialog_Closing(object? sender, WindowClosingEventArgs e)
        {
            // Prevent closing (X button / Alt+F4) while awaiting the network send.
            if (DataContext is CrashDialogViewModel vm && vm.IsSending)
            {
                e.Cancel = true;
            }
        }

        private void ContinueButton_Click(object? sender, RoutedEventArgs e)
        {
            if (DataContext is CrashDialogViewModel vm)
            {
                // The report is not sent here, unlike restart; only the choice is recorded in
                // Result.
                vm.Result = vm.SendErrorReport ? CrashDialogResult.SendAndContinue : CrashDialogResult.ContinueRunning;
            }
            Close();
        }

        private async void RestartButton_Click(object? sender, RoutedEventArgs e)
        {
            if (DataContext is not CrashDialogViewModel vm)
            {
                Close();
                return;
            }

            // Set before the await, so Result already reads Restart while the send runs.
            vm.Result = CrashDialogResult.Restart;

            if (vm.SendErrorReport)
            {
                await vm.SendReportAsync(sendReportTimeout);
            }

            // If IsSending is still true here, the Closing handler cancels this close.
            Close();
        }

        private async void ViewDetailsButton_Click(object? sender, RoutedEventArgs e)
        {
            if (DataContext is not CrashDialogViewModel vm) return;
            try
            {
                var detailsWindow = new ErrorDetailsDialog
                {
                    DataContext = new ErrorDetailsDialogViewModel
                    {
                        ExceptionText = vm.ExceptionText
                    }
                };
                // Owned by this dialog, so it is modal over the crash window.
                await detailsWindow.ShowDialog(this);
            }
            catch
            {
                // Never let a failure here mask the crash report.
            }
        }
    }
}
