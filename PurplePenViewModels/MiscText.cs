using System.Globalization;
using System.Resources;

namespace PurplePen;

/// <summary>
/// The messages the view-model library shows, read from MiscText.resx so they are translated
/// like the program's UI texts.
/// </summary>
public static class MiscText
{
    private static readonly ResourceManager resourceManager = new("PurplePen.MiscText", typeof(MiscText).Assembly);

    /// <summary>Culture the messages are read in; null (the default) follows the current UI culture.</summary>
    public static CultureInfo? Culture { get; set; }

    public static string AllControls => resourceManager.GetString("AllControls", Culture)!;
    public static string AllParts => resourceManager.GetString("AllParts", Culture)!;
    public static string BadCodeCharacters => resourceManager.GetString("BadCodeCharacters", Culture)!;
    public static string BadLoad => resourceManager.GetString("BadLoad", Culture)!;
    public static string BadScale => resourceManager.GetString("BadScale", Culture)!;
    public static string CodeBelowFirstCode => resourceManager.GetString("CodeBelowFirstCode", Culture)!;
    public static string CodeTooLong => resourceManager.GetString("CodeTooLong", Culture)!;
    public static string ControlForMoveAllControls => resourceManager.GetString("ControlForMoveAllControls", Culture)!;
    public static string CannotLoadFile => resourceManager.GetString("CannotLoadFile", Culture)!;
    public static string ChooseMapFile => resourceManager.GetString("ChooseMapFile", Culture)!;
    public static string DownloadFailed => resourceManager.GetString("DownloadFailed", Culture)!;
    public static string DownloadedTo => resourceManager.GetString("DownloadedTo", Culture)!;
    public static string Downloading => resourceManager.GetString("Downloading", Culture)!;
    public static string DuplicateCode => resourceManager.GetString("DuplicateCode", Culture)!;
    public static string EmptyTextLine => resourceManager.GetString("EmptyTextLine", Culture)!;
    public static string EnterCode => resourceManager.GetString("EnterCode", Culture)!;
    public static string EnterSymbolText => resourceManager.GetString("EnterSymbolText", Culture)!;
    public static string FileAlreadyExists => resourceManager.GetString("FileAlreadyExists", Culture)!;
    public static string Finish => resourceManager.GetString("Finish", Culture)!;
    public static string InvertibleCode => resourceManager.GetString("InvertibleCode", Culture)!;
    public static string MapFileFilter => resourceManager.GetString("MapFileFilter", Culture)!;
    public static string MissingMapFile => resourceManager.GetString("MissingMapFile", Culture)!;
    public static string NewLocationForMoveAllControls => resourceManager.GetString("NewLocationForMoveAllControls", Culture)!;
    public static string NewVersionAvailable => resourceManager.GetString("NewVersionAvailable", Culture)!;
    public static string NoUnusedControls => resourceManager.GetString("NoUnusedControls", Culture)!;
    public static string PartXOfY => resourceManager.GetString("PartXOfY", Culture)!;
    public static string PdfConversionFailed => resourceManager.GetString("PdfConversionFailed", Culture)!;
    public static string PdfConverterNotFound => resourceManager.GetString("PdfConverterNotFound", Culture)!;
    public static string PdfResultNotReadable => resourceManager.GetString("PdfResultNotReadable", Culture)!;
    public static string SaveChanges => resourceManager.GetString("SaveChanges", Culture)!;
    public static string Start => resourceManager.GetString("Start", Culture)!;
}
