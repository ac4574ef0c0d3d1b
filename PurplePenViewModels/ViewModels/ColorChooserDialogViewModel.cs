/*
 * Edits a CMYK color as four percentages: the constructor turns each ink fraction into a
 * percentage rounded to one decimal, and Color divides the current values back by 100, so every
 * ink edit also notifies Color.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

/// <summary>The four inks as percentages (0-100); Color is the CMYK value they make.</summary>
public partial class ColorChooserDialogViewModel : ObservableObject
{
    /// <summary>
    /// For example, an ink of 0.123 starts as 12.3 in its box.
    /// </summary>
    public ColorChooserDialogViewModel(CmykColor color)
    {
        cyan = Percent(color.Cyan);
        magenta = Percent(color.Magenta);
        yellow = Percent(color.Yellow);
        black = Percent(color.Black);
    }

    [ObservableProperty] [NotifyPropertyChangedFor(nameof(Color))] private decimal? cyan;
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(Color))] private decimal? magenta;
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(Color))] private decimal? yellow;
    [ObservableProperty] [NotifyPropertyChangedFor(nameof(Color))] private decimal? black;

    /// <summary>
    /// An empty box (null) counts as 0; for example, Cyan 45.5 gives an ink of about 0.455.
    /// </summary>
    public CmykColor Color => new((float)(Cyan ?? 0) / 100, (float)(Magenta ?? 0) / 100, (float)(Yellow ?? 0) / 100, (float)(Black ?? 0) / 100);

    // The view shows one decimal.
    private static decimal Percent(float ink) => Math.Round((decimal)ink * 100, 1);
}
