/*
 * Code-behind for a dialog window whose OK button closes it with result true and Cancel with
 * false, the value a caller awaiting ShowDialog receives.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;

namespace AvPurplePen.Views
{
    public partial class PunchCardLayoutDialog : Window
    {
        public PunchCardLayoutDialog()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object? sender, RoutedEventArgs e)
        {
            Close(true);
        }

        private void CancelButton_Click(object? sender, RoutedEventArgs e)
        {
            Close(false);
        }
    }
}
