using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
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
    /// <summary>Neutral English (the built-in texts), then each culture with a UIText satellite assembly next to the program.</summary>
    public IReadOnlyList<LanguageItem> AvailableLanguages()
    {
        var languages = new List<LanguageItem> { new("English", "en") };
        string satellite = typeof(UIText).Assembly.GetName().Name + ".resources.dll";
        foreach (string directory in Directory.GetDirectories(AppContext.BaseDirectory))
        {
            if (!File.Exists(Path.Combine(directory, satellite)))
                continue;
            try
            {
                CultureInfo culture = CultureInfo.GetCultureInfo(Path.GetFileName(directory));
                if (culture.Name != "en" && UIText.ResourceManager.GetResourceSet(culture, true, false) != null)
                    languages.Add(new LanguageItem(culture.NativeName, culture.Name));
            }
            catch (CultureNotFoundException)
            {
                // A folder that is not named after a culture.
            }
        }
        return languages;
    }

    public void SaveLanguage(string code)
    {
        PurplePen.UserSettings.Current.UILanguage = code;
        PurplePen.UserSettings.Save();
    }
}

// Registered by Program for the view-model layer; nothing calls their members yet.
public class EventDispatcherService : IEventDispatcherService { }
public class ApplicationIdleServiceAdapter : IApplicationIdleService { }
