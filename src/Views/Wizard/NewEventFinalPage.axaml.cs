using Avalonia.Controls;

namespace AvPurplePen.Views.Wizard;

public partial class NewEventFinalPage : UserControl
{
    public NewEventFinalPage()
    {
        InitializeComponent();
    }
}
