using Microsoft.Extensions.DependencyInjection;
using PurplePen.Graphics2D;
using PurplePen.MapModel;

namespace PurplePen;

public enum MapKind { Bitmap, Pdf, Vector }

/// <summary>What a readable map file holds: its kind, the scale and dpi it gives (if any), the fonts it names.</summary>
public sealed record MapFileInfo(MapKind Kind, float? Scale, float? Dpi, IReadOnlyList<string> FontNames);

/// <summary>
/// The one check of a chosen map file, shared by Change Map File and the New Event wizard: a bitmap is read
/// through the bitmap loader, a PDF is converted to a bitmap first, a vector map is read by the map library.
/// </summary>
public static class MapFileChecker
{
    /// <summary>Where the bitmap converted from a PDF map lives: in the given folder (the event's), named after the PDF.</summary>
    public static string PdfBitmapFile(string pdfFile, string folder) => Path.Combine(folder, Path.GetFileName(pdfFile) + ".png");

    public static bool IsPdf(string fileName) => Path.GetExtension(fileName).Equals(".pdf", StringComparison.OrdinalIgnoreCase);
    public static bool IsVector(string fileName) => Path.GetExtension(fileName).Equals(".ocd", StringComparison.OrdinalIgnoreCase);

    /// <summary>Asks for a map file; null when cancelled.</summary>
    public static Task<string?> ChooseAsync() => Services.DialogService.ShowOpenFileDialogAsync(MiscText.ChooseMapFile, MiscText.MapFileFilter);

    /// <summary>
    /// Checks the map file; a PDF is converted into bitmapFolder unless its bitmap there is up to date.
    /// Returns the map's info, or the error; both null when the user cancelled the conversion.
    /// </summary>
    public static async Task<(MapFileInfo? Info, string? Error)> CheckAsync(string fileName, string bitmapFolder)
    {
        if (!File.Exists(fileName))
            return (null, MiscText.MissingMapFile);
        try
        {
            if (IsPdf(fileName))
            {
                string png = PdfBitmapFile(fileName, bitmapFolder);
                if (!File.Exists(png) || File.GetLastWriteTimeUtc(png) < File.GetLastWriteTimeUtc(fileName))
                {
                    string? error = await PdfConverter.ConvertAsync(fileName, png);
                    if (error != null)
                        return (null, error.Length == 0 ? null : error);
                }
                return (new MapFileInfo(MapKind.Pdf, null, PdfConverter.Dpi, []), null);
            }
            if (IsVector(fileName))
            {
                VectorMap map = VectorMap.Load(fileName);
                return (new MapFileInfo(MapKind.Vector, map.Scale, null, map.FontNames), null);
            }
            IGraphicsBitmap bitmap = Services.ServiceProvider.GetRequiredService<IGraphicsBitmapLoader>().LoadBitmap(fileName);
            return (new MapFileInfo(MapKind.Bitmap, null, bitmap.Dpi, []), null);
        }
        catch (Exception ex) when (ex is IOException or InvalidDataException or UnauthorizedAccessException)
        {
            return (null, string.Format(MiscText.CannotLoadFile, Path.GetFileName(fileName), ex.Message));
        }
    }

    /// <summary>The fonts the map names that this machine lacks.</summary>
    public static List<string> MissingFonts(MapFileInfo info)
    {
        IFontLoader fonts = Services.ServiceProvider.GetRequiredService<IFontLoader>();
        return info.FontNames.Where(f => !fonts.FontFamilyIsInstalled(f)).ToList();
    }

    /// <summary>A positive number typed in a box, or null.</summary>
    public static float? PositiveNumber(string text) =>
        float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out float value) && value > 0 ? value : null;
}
