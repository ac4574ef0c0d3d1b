using Microsoft.Extensions.DependencyInjection;
using PurplePen.Graphics2D;

namespace PurplePen;

public static class FontDesc
{
    /// <summary>Makes the fonts the program draws with known to the font loader.</summary>
    public static void InitializeFonts()
    {
        Services.ServiceProvider.GetRequiredService<IFontLoader>().LoadFonts();
    }
}
