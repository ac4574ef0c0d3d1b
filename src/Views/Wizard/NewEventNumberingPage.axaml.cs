using Avalonia.Controls;

namespace AvPurplePen.Views.Wizard;

public partial class NewEventNumberingPage : UserControl
{
    public NewEventNumberingPage()
    {
        InitializeComponent();
    }
}
