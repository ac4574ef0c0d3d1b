/*
 * Gives the view-model code its user-facing texts: each property looks its key up in the resource
 * set on every read, so texts follow the UI culture in force at that moment, and callers fill the
 * format ones with string.Format.
 */
using System.Resources;

namespace PurplePen;

/// <summary>
/// The messages the view-model library shows, read from MiscText.resx so they are translated
/// like the program's UI texts.
/// </summary>
public static class MiscText
{
    // GetString without a culture reads the current UI culture's text.
    private static readonly ResourceManager resourceManager = new("PurplePen.MiscText", typeof(MiscText).Assembly);

    public static string AllControls => resourceManager.GetString("AllControls")!;
    public static string AllParts => resourceManager.GetString("AllParts")!;
    public static string BadCodeCharacters => resourceManager.GetString("BadCodeCharacters")!;
    public static string BadLoad => resourceManager.GetString("BadLoad")!;
    public static string BadScale => resourceManager.GetString("BadScale")!;
    public static string CodeBelowFirstCode => resourceManager.GetString("CodeBelowFirstCode")!;
    public static string CodeTooLong => resourceManager.GetString("CodeTooLong")!;
    public static string ControlForMoveAllControls => resourceManager.GetString("ControlForMoveAllControls")!;
    /// <summary>
    /// MapFileChecker passes the map's file name and the exception's message as the two format
    /// arguments.
    /// </summary>
    public static string CannotLoadFile => resourceManager.GetString("CannotLoadFile")!;
    public static string ChooseMapFile => resourceManager.GetString("ChooseMapFile")!;
    public static string DownloadFailed => resourceManager.GetString("DownloadFailed")!;
    public static string DownloadedTo => resourceManager.GetString("DownloadedTo")!;
    public static string Downloading => resourceManager.GetString("Downloading")!;
    public static string DuplicateCode => resourceManager.GetString("DuplicateCode")!;
    public static string EmptyTextLine => resourceManager.GetString("EmptyTextLine")!;
    public static string EnterCode => resourceManager.GetString("EnterCode")!;
    public static string EnterSymbolText => resourceManager.GetString("EnterSymbolText")!;
    public static string FileAlreadyExists => resourceManager.GetString("FileAlreadyExists")!;
    /// <summary>
    /// Finish and Start name those controls in lists and dialogs in place of a code or id.
    /// </summary>
    public static string Finish => resourceManager.GetString("Finish")!;
    public static string InvertibleCode => resourceManager.GetString("InvertibleCode")!;
    /// <summary>
    /// Passed as the open dialog's filter, so the translated text must keep the "Name|*.ext;*.ext2"
    /// form the dialog service expects.
    /// </summary>
    public static string MapFileFilter => resourceManager.GetString("MapFileFilter")!;
    /// <summary>
    /// CheckAsync returns this before any reading when the chosen map file does not exist.
    /// </summary>
    public static string MissingMapFile => resourceManager.GetString("MissingMapFile")!;
    public static string NewLocationForMoveAllControls => resourceManager.GetString("NewLocationForMoveAllControls")!;
    /// <summary>
    /// Formatted with the newest version announced by the web site first and this program's version
    /// second.
    /// </summary>
    public static string NewVersionAvailable => resourceManager.GetString("NewVersionAvailable")!;
    public static string NoUnusedControls => resourceManager.GetString("NoUnusedControls")!;
    public static string PartXOfY => resourceManager.GetString("PartXOfY")!;
    public static string PdfConversionFailed => resourceManager.GetString("PdfConversionFailed")!;
    /// <summary>
    /// PdfConverter follows this text with a line break and then the looked-for path or the launch
    /// error's message.
    /// </summary>
    public static string PdfConverterNotFound => resourceManager.GetString("PdfConverterNotFound")!;
    public static string PdfResultNotReadable => resourceManager.GetString("PdfResultNotReadable")!;
    public static string SaveChanges => resourceManager.GetString("SaveChanges")!;
    public static string Start => resourceManager.GetString("Start")!;
}
