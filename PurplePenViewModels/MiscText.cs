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
    public static string CreatePdf => resourceManager.GetString("CreatePdf", Culture)!;
    public static string CreatingFile => resourceManager.GetString("CreatingFile", Culture)!;
    public static string CtrlY => resourceManager.GetString("CtrlY", Culture)!;
    public static string CtrlZ => resourceManager.GetString("CtrlZ", Culture)!;
    public static string CustomColor => resourceManager.GetString("CustomColor", Culture)!;
    public static string DarkBlue => resourceManager.GetString("DarkBlue", Culture)!;
    public static string DeleteControlFromAllControls => resourceManager.GetString("DeleteControlFromAllControls", Culture)!;
    public static string DeleteControlFromControlsCollection => resourceManager.GetString("DeleteControlFromControlsCollection", Culture)!;
    public static string DeleteMultipleControlsFromControlsCollection => resourceManager.GetString("DeleteMultipleControlsFromControlsCollection", Culture)!;
    public static string DownloadFailed => resourceManager.GetString("DownloadFailed", Culture)!;
    public static string DownloadedTo => resourceManager.GetString("DownloadedTo", Culture)!;
    public static string Downloading => resourceManager.GetString("Downloading", Culture)!;
    public static string DuplicateCode => resourceManager.GetString("DuplicateCode", Culture)!;
    public static string DuplicateCourseTitle => resourceManager.GetString("DuplicateCourseTitle", Culture)!;
    public static string EmptyTextLine => resourceManager.GetString("EmptyTextLine", Culture)!;
    public static string EnterClimb => resourceManager.GetString("EnterClimb", Culture)!;
    public static string EnterCode => resourceManager.GetString("EnterCode", Culture)!;
    public static string EnterCourseName => resourceManager.GetString("EnterCourseName", Culture)!;
    public static string EnterDimensions => resourceManager.GetString("EnterDimensions", Culture)!;
    public static string EnterEventTitle => resourceManager.GetString("EnterEventTitle", Culture)!;
    public static string EnterLength => resourceManager.GetString("EnterLength", Culture)!;
    public static string EnterScore => resourceManager.GetString("EnterScore", Culture)!;
    public static string EnterSecondaryTitle => resourceManager.GetString("EnterSecondaryTitle", Culture)!;
    public static string EnterSymbolText => resourceManager.GetString("EnterSymbolText", Culture)!;
    public static string EnterTextLine => resourceManager.GetString("EnterTextLine", Culture)!;
    public static string Esc => resourceManager.GetString("Esc", Culture)!;
    public static string FileAlreadyExists => resourceManager.GetString("FileAlreadyExists", Culture)!;
    public static string Finish => resourceManager.GetString("Finish", Culture)!;
    public static string FinishButtonText => resourceManager.GetString("FinishButtonText", Culture)!;
    public static string Finish_Short => resourceManager.GetString("Finish_Short", Culture)!;
    public static string ForkSummary => resourceManager.GetString("ForkSummary", Culture)!;
    public static string GpxMustBeOcadMap => resourceManager.GetString("GpxMustBeOcadMap", Culture)!;
    public static string GpxMustHaveCoordSystem => resourceManager.GetString("GpxMustHaveCoordSystem", Culture)!;
    public static string GpxMustHaveRealWorldCoord => resourceManager.GetString("GpxMustHaveRealWorldCoord", Culture)!;
    public static string GpxReprojectFailure => resourceManager.GetString("GpxReprojectFailure", Culture)!;
    public static string GpxUnsupportedCoordSystem => resourceManager.GetString("GpxUnsupportedCoordSystem", Culture)!;
    public static string Green => resourceManager.GetString("Green", Culture)!;
    public static string HelpFileNotFound => resourceManager.GetString("HelpFileNotFound", Culture)!;
    public static string ImagesMayAppearBadlyLayeredInOcad10Below => resourceManager.GetString("ImagesMayAppearBadlyLayeredInOcad10Below", Culture)!;
    public static string InvertibleCode => resourceManager.GetString("InvertibleCode", Culture)!;
    public static string Landscape => resourceManager.GetString("Landscape", Culture)!;
    public static string LegAssignedOuterBranch => resourceManager.GetString("LegAssignedOuterBranch", Culture)!;
    public static string LegNotAssigned => resourceManager.GetString("LegNotAssigned", Culture)!;
    public static string LegUsedTwice => resourceManager.GetString("LegUsedTwice", Culture)!;
    public static string LightBlue => resourceManager.GetString("LightBlue", Culture)!;
    public static string LoopSummary => resourceManager.GetString("LoopSummary", Culture)!;
    public static string LowerPurple => resourceManager.GetString("LowerPurple", Culture)!;
    public static string MandCrossing_Long => resourceManager.GetString("MandCrossing_Long", Culture)!;
    public static string MandCrossing_Medium => resourceManager.GetString("MandCrossing_Medium", Culture)!;
    public static string MandCrossing_Short => resourceManager.GetString("MandCrossing_Short", Culture)!;
    public static string MapExchange_Long => resourceManager.GetString("MapExchange_Long", Culture)!;
    public static string MapExchange_Medium => resourceManager.GetString("MapExchange_Medium", Culture)!;
    public static string MapExchange_Short => resourceManager.GetString("MapExchange_Short", Culture)!;
    public static string MapFileChanged => resourceManager.GetString("MapFileChanged", Culture)!;
    public static string MapFileDeleted => resourceManager.GetString("MapFileDeleted", Culture)!;
    public static string MapFileFilter => resourceManager.GetString("MapFileFilter", Culture)!;
    public static string MapIssue_Long => resourceManager.GetString("MapIssue_Long", Culture)!;
    public static string MapIssue_Medium => resourceManager.GetString("MapIssue_Medium", Culture)!;
    public static string MapIssue_Short => resourceManager.GetString("MapIssue_Short", Culture)!;
    public static string Margins_All => resourceManager.GetString("Margins_All", Culture)!;
    public static string Margins_LRTB => resourceManager.GetString("Margins_LRTB", Culture)!;
    public static string MissingMapFile => resourceManager.GetString("MissingMapFile", Culture)!;
    public static string NewLocationForMoveAllControls => resourceManager.GetString("NewLocationForMoveAllControls", Culture)!;
    public static string NewVersionAvailable => resourceManager.GetString("NewVersionAvailable", Culture)!;
    public static string NewerVersionAvailable => resourceManager.GetString("NewerVersionAvailable", Culture)!;
    public static string NextButtonText => resourceManager.GetString("NextButtonText", Culture)!;
    public static string NoCoursesSelected => resourceManager.GetString("NoCoursesSelected", Culture)!;
    public static string NoSymbol => resourceManager.GetString("NoSymbol", Culture)!;
    public static string NoUnusedControls => resourceManager.GetString("NoUnusedControls", Culture)!;
    public static string OCAD => resourceManager.GetString("OCAD", Culture)!;
    public static string OpenLastEvent => resourceManager.GetString("OpenLastEvent", Culture)!;
    public static string OpenOrienteeringMapper => resourceManager.GetString("OpenOrienteeringMapper", Culture)!;
    public static string PageTooSmall => resourceManager.GetString("PageTooSmall", Culture)!;
    public static string PartN => resourceManager.GetString("PartN", Culture)!;
    public static string PartXOfY => resourceManager.GetString("PartXOfY", Culture)!;
    public static string PausePrinting => resourceManager.GetString("PausePrinting", Culture)!;
    public static string PdfConversionFailed => resourceManager.GetString("PdfConversionFailed", Culture)!;
    public static string PdfConverterNotFound => resourceManager.GetString("PdfConverterNotFound", Culture)!;
    public static string PdfFilter => resourceManager.GetString("PdfFilter", Culture)!;
    public static string PdfMapSize => resourceManager.GetString("PdfMapSize", Culture)!;
    public static string PdfResultNotReadable => resourceManager.GetString("PdfResultNotReadable", Culture)!;
    public static string Plural => resourceManager.GetString("Plural", Culture)!;
    public static string Portrait => resourceManager.GetString("Portrait", Culture)!;
    public static string PrintingPage => resourceManager.GetString("PrintingPage", Culture)!;
    public static string Purple => resourceManager.GetString("Purple", Culture)!;
    public static string Red => resourceManager.GetString("Red", Culture)!;
    public static string Redo => resourceManager.GetString("Redo", Culture)!;
    public static string RedoWithShortcut => resourceManager.GetString("RedoWithShortcut", Culture)!;
    public static string RequireStar => resourceManager.GetString("RequireStar", Culture)!;
    public static string RobotoFontsInstallFailed => resourceManager.GetString("RobotoFontsInstallFailed", Culture)!;
    public static string SaveChanges => resourceManager.GetString("SaveChanges", Culture)!;
    public static string Singular => resourceManager.GetString("Singular", Culture)!;
    public static string Start => resourceManager.GetString("Start", Culture)!;
    public static string Start_Short => resourceManager.GetString("Start_Short", Culture)!;
    public static string TooManyVariations => resourceManager.GetString("TooManyVariations", Culture)!;
    public static string TranslatedHelpWebSite => resourceManager.GetString("TranslatedHelpWebSite", Culture)!;
    public static string Undo => resourceManager.GetString("Undo", Culture)!;
    public static string UndoWithShortcut => resourceManager.GetString("UndoWithShortcut", Culture)!;
    public static string UninstallNonStoreVersion => resourceManager.GetString("UninstallNonStoreVersion", Culture)!;
    public static string UserDefined => resourceManager.GetString("UserDefined", Culture)!;
    public static string VariationAlreadyExists => resourceManager.GetString("VariationAlreadyExists", Culture)!;
    public static string VariationMustSelectControl => resourceManager.GetString("VariationMustSelectControl", Culture)!;
    public static string VariationNotFinish => resourceManager.GetString("VariationNotFinish", Culture)!;
    public static string VariationNotInAllControls => resourceManager.GetString("VariationNotInAllControls", Culture)!;
    public static string VariationNotInScoreCourse => resourceManager.GetString("VariationNotInScoreCourse", Culture)!;
    public static string VariationNotLastControl => resourceManager.GetString("VariationNotLastControl", Culture)!;
    public static string VersionLabel => resourceManager.GetString("VersionLabel", Culture)!;
    public static string Version_Alpha => resourceManager.GetString("Version_Alpha", Culture)!;
    public static string Version_Beta => resourceManager.GetString("Version_Beta", Culture)!;
    public static string Version_RC => resourceManager.GetString("Version_RC", Culture)!;
    public static string Yellow => resourceManager.GetString("Yellow", Culture)!;
    public static string Zoom => resourceManager.GetString("Zoom", Culture)!;
}
