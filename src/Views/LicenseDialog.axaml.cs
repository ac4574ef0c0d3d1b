/*
 * Avalonia window for the license dialog: clicking the BSD link opens its URL, read from the view
 * model, and OK closes the window.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using PurplePen.ViewModels;
using static PurplePen.Services;

namespace AvPurplePen.Views
{
    public partial class LicenseDialog : Window
    {
        public LicenseDialog()
        {
            InitializeComponent();
        }

        private async void BsdLicenseLink_Click(object? sender, RoutedEventArgs e)
        {
            LicenseDialogViewModel? viewModel = this.DataContext as LicenseDialogViewModel;
            // Without a LicenseDialogViewModel as DataContext, the click does nothing.
            if (viewModel == null)
                return;

            await WebsiteLauncher.ShowWebsite(viewModel.BsdLicenseUrl);
        }

        private void OkButton_Click(object? sender, RoutedEventArgs e)
        {
            // The caller awaiting this dialog receives true as its result.
            Close(true);
        }
    }
}
