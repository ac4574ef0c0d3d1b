/*
 * Carries an event's paper size, margins and orientation in both directions. FromEvent copies them
 * from an EventModel into editable properties, and ApplyTo writes them back. The wizard seeds it
 * from a fresh EventModel and applies it to the event it creates.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

/// <summary>Paper size and margins in hundredths of an inch.</summary>
public partial class PageSetupDialogViewModel : ObservableObject
{
    [ObservableProperty] private int paperWidth;
    [ObservableProperty] private int paperHeight;
    [ObservableProperty] private int paperMarginTop;
    [ObservableProperty] private int paperMarginBottom;
    [ObservableProperty] private int paperMarginLeft;
    [ObservableProperty] private int paperMarginRight;
    [ObservableProperty] private bool landscape;

    /// <summary>The event's paper settings (Page Setup, and the wizard's defaults from a new event).</summary>
    public static PageSetupDialogViewModel FromEvent(EventModel ev) => new()
    {
        PaperWidth = ev.PaperWidth, PaperHeight = ev.PaperHeight, PaperMarginTop = ev.MarginTop, PaperMarginBottom = ev.MarginBottom,
        PaperMarginLeft = ev.MarginLeft, PaperMarginRight = ev.MarginRight, Landscape = ev.Landscape,
    };

    /// <summary>
    /// Writes every field back, overwriting the event's paper settings with no range checks.
    /// </summary>
    public void ApplyTo(EventModel ev)
    {
        (ev.PaperWidth, ev.PaperHeight, ev.Landscape) = (PaperWidth, PaperHeight, Landscape);
        (ev.MarginTop, ev.MarginBottom, ev.MarginLeft, ev.MarginRight) = (PaperMarginTop, PaperMarginBottom, PaperMarginLeft, PaperMarginRight);
    }
}
