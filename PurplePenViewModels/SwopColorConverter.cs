using System.Drawing;

namespace PurplePen;

/// <summary>Converts the CMYK inks of printed maps to screen RGB.</summary>
public sealed class SwopColorConverter
{
    public static SwopColorConverter Instance { get; } = new();

    public Color ToColor(CmykColor cmyk)
    {
        static int Channel(float ink, float black) => (int)Math.Round(255 * (1 - Math.Clamp(ink, 0, 1)) * (1 - Math.Clamp(black, 0, 1)));
        return Color.FromArgb(Channel(cmyk.Cyan, cmyk.Black), Channel(cmyk.Magenta, cmyk.Black), Channel(cmyk.Yellow, cmyk.Black));
    }
}
