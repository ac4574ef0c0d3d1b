/*
 * Closes the window with true from OK or false from Cancel, so a caller awaiting the dialog can
 * tell which button was pressed.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace AvPurplePen.Views
{
    public partial class EventFileDialog : Window
    {
        public EventFileDialog()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // The argument becomes the result returned to a caller awaiting ShowDialog.
            Close(true);
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Close(false);
        }
    }
}
