using PurplePen.ViewModels;

namespace AvPurplePen;

/// <summary>Shows the progress of a PDF conversion in the PdfConversionInProgressDialog.</summary>
public class PdfLoadingUI : IPdfLoadingStatus
{
}
