using System.Text.Json;
using System.Text.Json.Serialization;

namespace PurplePen;

public enum ControlKind { Start, Normal, Finish, MapExchange }
public enum DescriptionKind { Symbols, Text, SymbolsAndText }

/// <summary>A text line shown above or below a control's description.</summary>
public sealed class TextLine
{
    public string Text { get; set; } = "";
    public bool Above { get; set; }
}

public sealed class ControlPoint
{
    public int Id { get; set; }
    public ControlKind Kind { get; set; } = ControlKind.Normal;
    public string? Code { get; set; }
    /// <summary>Position on the map, in map millimetres.</summary>
    public double X { get; set; }
    public double Y { get; set; }
    /// <summary>Text lines shown for this control in all courses.</summary>
    public List<TextLine> TextLines { get; set; } = new();

    /// <summary>How the control is named in lists and dialogs.</summary>
    [JsonIgnore]
    public string Description => Kind switch
    {
        ControlKind.Start => MiscText.Start,
        ControlKind.Finish => MiscText.Finish,
        _ => Code ?? Id.ToString(),
    };
}

public sealed class Variation
{
    public string Name { get; set; } = "";
    public List<int> Controls { get; set; } = new();
}

/// <summary>A course's text line, shown only in this course, attached to one control.</summary>
public sealed class CourseTextLine
{
    public int ControlId { get; set; }
    public string Text { get; set; } = "";
    public bool Above { get; set; }
}

public enum VariationChoiceMode { AllVariations, ChosenVariations, ByTeam }

public sealed class Course
{
    public int Id { get; set; }
    public string Name { get; set; } = "";
    /// <summary>Expected number of competitors; null when not set.</summary>
    public int? Load { get; set; }
    public float PrintScale { get; set; } = 10000;
    public DescriptionKind DescKind { get; set; }
    public List<int> Controls { get; set; } = new();
    public List<CourseTextLine> TextLines { get; set; } = new();
    public List<Variation> Variations { get; set; } = new();
    /// <summary>Relay team numbers, when the course is a relay; null otherwise.</summary>
    public int? FirstTeam { get; set; }
    public int? LastTeam { get; set; }
    // The chosen variations to show or print.
    public VariationChoiceMode VariationChoice { get; set; }
    public List<string> ChosenVariations { get; set; } = new();
    public int? ChosenFirstTeam { get; set; }
    public int? ChosenLastTeam { get; set; }

    /// <summary>Every control id the course uses, in its main sequence or any variation.</summary>
    [JsonIgnore]
    public IEnumerable<int> AllControlIds => Controls.Concat(Variations.SelectMany(v => v.Controls));
}

/// <summary>CMYK colour, each ink 0 to 1.</summary>
public record struct CmykColor(float Cyan, float Magenta, float Yellow, float Black);

/// <summary>
/// The event: the program's document. Read from and written to a JSON file of our own schema.
/// </summary>
public sealed class EventModel
{
    public string Title { get; set; } = "";
    public string MapFile { get; set; } = "";
    public float MapScale { get; set; } = 10000;
    public float BitmapDpi { get; set; } = 200;
    public bool IgnoreMissingFonts { get; set; }
    public float AllControlsPrintScale { get; set; } = 10000;
    public DescriptionKind AllControlsDescKind { get; set; }
    public string MapStandard { get; set; } = "2017";
    public string DescriptionStandard { get; set; } = "2018";
    public int FirstCode { get; set; } = 31;
    public bool DisallowInvertibleCodes { get; set; }
    // Paper size and margins in hundredths of an inch.
    public int PaperWidth { get; set; } = 827;
    public int PaperHeight { get; set; } = 1169;
    public int MarginLeft { get; set; } = 25;
    public int MarginTop { get; set; } = 25;
    public int MarginRight { get; set; } = 25;
    public int MarginBottom { get; set; } = 25;
    public bool Landscape { get; set; }
    public int PunchBoxesAcross { get; set; } = 3;
    public int PunchBoxesDown { get; set; } = 8;
    public bool PunchLeftToRight { get; set; } = true;
    public bool PunchTopToBottom { get; set; } = true;
    public CmykColor PurpleColor { get; set; } = new(0.2f, 1, 0, 0.08f);
    public string DescriptionLanguage { get; set; } = "en";
    /// <summary>Customized symbol texts: symbol id to (language to text).</summary>
    public Dictionary<string, Dictionary<string, string>> CustomSymbolTexts { get; set; } = new();
    /// <summary>Symbols shown in the symbol key: symbol id to the name the key gives it.</summary>
    public Dictionary<string, string> CustomSymbolKey { get; set; } = new();
    public List<ControlPoint> Controls { get; set; } = new();
    public List<Course> Courses { get; set; } = new();

    private static readonly JsonSerializerOptions jsonOptions = new()
    {
        WriteIndented = true,
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        Converters = { new JsonStringEnumConverter() },
    };

    public static EventModel Load(string path)
    {
        using var stream = File.OpenRead(path);
        return JsonSerializer.Deserialize<EventModel>(stream, jsonOptions)
               ?? throw new InvalidDataException(path);
    }

    public void Save(string path)
    {
        File.WriteAllText(path, JsonSerializer.Serialize(this, jsonOptions));
    }

    public ControlPoint? FindControl(int id) => Controls.Find(c => c.Id == id);

    public int NextControlId() => Controls.Count == 0 ? 1 : Controls.Max(c => c.Id) + 1;

    /// <summary>The courses that use the control, in the main sequence or a variation.</summary>
    public IEnumerable<Course> CoursesUsing(int controlId) => Courses.Where(c => c.AllControlIds.Contains(controlId));
}
