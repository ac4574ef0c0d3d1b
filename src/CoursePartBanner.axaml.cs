using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using AvUtil;

namespace AvPurplePen;

/// <summary>
/// the banner that displays the variation and selected parts.
/// </summary>
public partial class CoursePartBanner : UserControl
{
    public CoursePartBanner()
    {
        // Loads the XAML; all behavior comes through bindings to CoursePartBannerViewModel.
        InitializeComponent();
    }
}
