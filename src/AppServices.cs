using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using PurplePen.ViewModels;

namespace AvPurplePen;

/// <summary>Opens web pages with the desktop's URL opener.</summary>
public class WebsiteLauncherService : IWebsiteLauncher
{
    public Task ShowWebsite(string url)
    {
        Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        return Task.CompletedTask;
    }
}

/// <summary>Lists the UI languages this build has and saves the user's choice.</summary>
public class UILanguageService : IUILanguage
{
    public IReadOnlyList<LanguageItem> AvailableLanguages() => new[] { new LanguageItem("English", "en") };

    public void SaveLanguage(string code)
    {
        PurplePen.UserSettings.Current.UILanguage = code;
        PurplePen.UserSettings.Save();
    }
}

// Registered by Program for the view-model layer; nothing calls their members yet.
public class EventDispatcherService : IEventDispatcherService { }
public class ApplicationIdleServiceAdapter : IApplicationIdleService { }
