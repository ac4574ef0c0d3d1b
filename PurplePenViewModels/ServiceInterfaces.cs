namespace PurplePen.ViewModels;

/// <summary>Shows the window that belongs to a view model, modal over the active window.</summary>
public interface IDialogService
{
    /// <summary>True when the dialog was accepted (its window closed with true).</summary>
    Task<bool> ShowDialogAsync(object viewModel);

    /// <summary>Asks for a file to open; null when cancelled. Filter is "Name|*.ext;*.ext2|…".</summary>
    Task<string?> ShowOpenFileDialogAsync(string title, string filter);

    /// <summary>Warns that the map names fonts this machine lacks; true when the user asks not to be warned again.</summary>
    Task<bool> ShowMissingFontsAsync(string mapName, IReadOnlyList<string> missingFonts);
}

/// <summary>Opens a web page with the desktop's URL opener.</summary>
public interface IWebsiteLauncher
{
    Task ShowWebsite(string url);
}

/// <summary>The UI languages this build has, and the saved choice.</summary>
public interface IUILanguage
{
    IReadOnlyList<LanguageItem> AvailableLanguages();
    void SaveLanguage(string code);
}

// Registered by Program for the application's idle and dispatcher hooks; no caller uses members yet.
public interface IApplicationIdleService { }
public interface IEventDispatcherService { }
