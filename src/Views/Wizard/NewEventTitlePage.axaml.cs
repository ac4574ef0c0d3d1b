/*
 * Wizard page control whose constructor only loads the layout from its paired AXAML markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace AvPurplePen.Views.Wizard
{
    public partial class NewEventTitlePage : UserControl
    {
        public NewEventTitlePage()
        {
            InitializeComponent();
        }
    }
}
