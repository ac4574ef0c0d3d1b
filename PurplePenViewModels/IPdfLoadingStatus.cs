namespace PurplePen.ViewModels;

/// <summary>Shows the progress of a PDF map conversion.</summary>
public interface IPdfLoadingStatus
{
}
