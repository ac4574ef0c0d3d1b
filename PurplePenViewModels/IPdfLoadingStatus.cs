namespace PurplePen.ViewModels;

/// <summary>Shows the progress of a PDF map conversion.</summary>
public interface IPdfLoadingStatus
{
    /// <summary>Shows the progress; cancel is called when the user cancels before the conversion ends.</summary>
    void Show(Action cancel);

    /// <summary>The conversion succeeded: the progress goes away.</summary>
    void Close();

    /// <summary>The conversion failed: shows why, until the user closes it.</summary>
    Task ShowErrorAsync(string message);
}
