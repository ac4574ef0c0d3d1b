// Stand-in for the separate map library (PurplePen.MapModel): only what the program calls. It reads
// vector maps in a plain text format of its own instead of the real library's map files:
//   vectormap 1
//   scale 15000
//   textsymbol 901 Some Font Name      (symbol id, then the font the text symbol draws with)
namespace PurplePen.MapModel;

// Registered by Program; the program calls none of its members.
public interface IFileLoaderProvider { }
public sealed class SkiaFileLoaderProvider : IFileLoaderProvider { }

/// <summary>A vector map: its scale and the font names its text symbols use.</summary>
public sealed class VectorMap
{
    public float Scale { get; private init; }
    public IReadOnlyList<string> FontNames { get; private init; } = [];

    /// <summary>Reads a vector map; throws InvalidDataException when the file isn't one.</summary>
    public static VectorMap Load(string fileName)
    {
        string[] lines = File.ReadAllLines(fileName);
        if (lines.Length == 0 || lines[0].Trim() != "vectormap 1")
            throw new InvalidDataException(fileName);
        float scale = 0;
        var fonts = new List<string>();
        foreach (string line in lines.Skip(1).Select(l => l.Trim()).Where(l => l.Length > 0))
        {
            string[] parts = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts[0] == "scale" && parts.Length == 2 && float.TryParse(parts[1], System.Globalization.CultureInfo.InvariantCulture, out float s) && s > 0)
                scale = s;
            else if (parts[0] == "textsymbol" && parts.Length == 3)
            {
                if (!fonts.Contains(parts[2]))
                    fonts.Add(parts[2]);
            }
            else
                throw new InvalidDataException(fileName + ": " + line);
        }
        if (scale <= 0)
            throw new InvalidDataException(fileName);
        return new VectorMap { Scale = scale, FontNames = fonts };
    }
}
