using Avalonia.Controls;

namespace AvPurplePen.Views.Wizard;

/// <summary>Code-behind for NewEventMapFilePage.axaml.</summary>
public partial class NewEventMapFilePage : UserControl
{
    /// <summary>Initializes a new instance of the <see cref="NewEventMapFilePage"/> class.</summary>
    public NewEventMapFilePage()
    {
        // Loads the XAML; its bindings expect a NewEventMapFileViewModel DataContext.
        InitializeComponent();
    }
}
