using Avalonia.Controls;

namespace AvPurplePen.Views.Wizard;

public partial class NewEventStandardsPage : UserControl
{
    public NewEventStandardsPage()
    {
        InitializeComponent();
    }
}
