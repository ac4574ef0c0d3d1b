using Avalonia.Controls;

namespace AvPurplePen.Views.Wizard;

public partial class NewEventBitmapScalePage : UserControl
{
    public NewEventBitmapScalePage()
    {
        InitializeComponent();
    }
}
