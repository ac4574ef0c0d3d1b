/*
 * Avalonia user control whose constructor loads its XAML-defined layout through
 * InitializeComponent.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace AvPurplePen.Views.Wizard;

public partial class NewEventPrintScalePage : UserControl
{
    public NewEventPrintScalePage()
    {
        InitializeComponent();
    }
}
