using Avalonia.Controls;

namespace AvPurplePen.Views.Wizard;

public partial class NewEventPaperSizePage : UserControl
{
    public NewEventPaperSizePage()
    {
        InitializeComponent();
    }
}
