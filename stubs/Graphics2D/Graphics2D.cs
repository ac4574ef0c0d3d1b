// Stand-in for the separate graphics library (PurplePen.Graphics2D): only the members the program
// calls, doing their work through SkiaSharp.
using SkiaSharp;

namespace PurplePen.Graphics2D;

/// <summary>A bitmap in memory.</summary>
public interface IGraphicsBitmap
{
    /// <summary>Resolution stored in the file, or null when it has none.</summary>
    float? Dpi { get; }
    /// <summary>The pixels as a PNG, for showing them on screen.</summary>
    byte[] EncodePng();
}

public interface IGraphicsBitmapLoader
{
    /// <summary>Reads a bitmap file; throws when the file can't be read as a picture.</summary>
    IGraphicsBitmap LoadBitmap(string fileName);
}

public interface IBitmapGraphicsTargetProvider
{
    /// <summary>A new bitmap of the given size, all white.</summary>
    IGraphicsBitmap CreateBlankBitmap(int width, int height);
}

public interface IFontLoader
{
    /// <summary>Makes the installed font families known, so they can be drawn with and checked.</summary>
    void LoadFonts();
    bool FontFamilyIsInstalled(string familyName);
}

// Registered by Program; the program calls none of their members.
public interface ITextMetrics { }
public interface IPdfWriter { }
public sealed class Skia_TextMetrics : ITextMetrics { }
public sealed class PdfWriter : IPdfWriter { }

public sealed class SkiaGraphicsBitmap : IGraphicsBitmap
{
    private readonly SKBitmap bitmap;

    public SkiaGraphicsBitmap(SKBitmap bitmap, float? dpi)
    {
        this.bitmap = bitmap;
        Dpi = dpi;
    }

    public float? Dpi { get; }

    public byte[] EncodePng()
    {
        using var data = bitmap.Encode(SKEncodedImageFormat.Png, 100);
        return data.ToArray();
    }
}

public sealed class SkiaBitmapGraphicsLoader : IGraphicsBitmapLoader
{
    public IGraphicsBitmap LoadBitmap(string fileName)
    {
        byte[] bytes = File.ReadAllBytes(fileName);
        // SKBitmap.Decode throws ArgumentNullException when no codec knows the data, so ask for the codec first.
        using SKCodec codec = SKCodec.Create(new SKMemoryStream(bytes)) ?? throw new InvalidDataException(fileName);
        SKBitmap bitmap = SKBitmap.Decode(codec) ?? throw new InvalidDataException(fileName);
        return new SkiaGraphicsBitmap(bitmap, PngDpi(bytes));
    }

    // A PNG keeps its resolution in the pHYs chunk (pixels per metre); other formats give none here.
    private static float? PngDpi(byte[] bytes)
    {
        for (int pos = 8; pos + 12 <= bytes.Length;)
        {
            int length = (bytes[pos] << 24) | (bytes[pos + 1] << 16) | (bytes[pos + 2] << 8) | bytes[pos + 3];
            string type = System.Text.Encoding.ASCII.GetString(bytes, pos + 4, 4);
            if (type == "pHYs" && length >= 9 && bytes[pos + 16] == 1)
            {
                int perMetre = (bytes[pos + 8] << 24) | (bytes[pos + 9] << 16) | (bytes[pos + 10] << 8) | bytes[pos + 11];
                return (float)Math.Round(perMetre * 0.0254);
            }
            if (type == "IDAT" || length < 0) break;
            pos += 12 + length;
        }
        return null;
    }
}

public sealed class SkiaBitmapGraphicsTargetProvider : IBitmapGraphicsTargetProvider
{
    public IGraphicsBitmap CreateBlankBitmap(int width, int height)
    {
        var bitmap = new SKBitmap(width, height);
        bitmap.Erase(SKColors.White);
        return new SkiaGraphicsBitmap(bitmap, null);
    }
}

public sealed class SkiaFontLoader : IFontLoader
{
    public static SkiaFontLoader Instance { get; } = new();
    private readonly HashSet<string> families = new(StringComparer.OrdinalIgnoreCase);

    public void LoadFonts()
    {
        lock (families)
            families.UnionWith(SKFontManager.Default.FontFamilies);
    }

    public bool FontFamilyIsInstalled(string familyName)
    {
        lock (families)
        {
            if (families.Count == 0)
                families.UnionWith(SKFontManager.Default.FontFamilies);
            return families.Contains(familyName);
        }
    }
}
