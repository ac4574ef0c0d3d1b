using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Microsoft.Extensions.DependencyInjection;
using PurplePen;
using PurplePen.ViewModels;

namespace AvPurplePen;

public partial class MainWindow
{
    // Help > Program Language: the choice is saved; Program applies it at the next start.
    private async void SwitchLanguageMenu_Click(object? sender, RoutedEventArgs e)
    {
        IUILanguage languages = Services.ServiceProvider.GetRequiredService<IUILanguage>();
        IReadOnlyList<LanguageItem> available = languages.AvailableLanguages();
        // Preselect the chosen language, else the one the program runs in (en-US belongs to en).
        string current = UserSettings.Current.UILanguage is { Length: > 0 } saved ? saved : CultureInfo.CurrentUICulture.Name;
        var viewModel = new SwitchLanguageDialogViewModel
        {
            AvailableLanguages = available,
            SelectedLanguage = available.FirstOrDefault(l => l.Code == current)
                               ?? available.FirstOrDefault(l => current.StartsWith(l.Code + "-")) ?? available.FirstOrDefault(),
        };
        if (await Services.DialogService.ShowDialogAsync(viewModel) && viewModel.SelectedLanguage != null)
            languages.SaveLanguage(viewModel.SelectedLanguage.Code);
    }

    // Help > License: the license text ships inside the program.
    private async void LicenseMenu_Click(object? sender, RoutedEventArgs e)
    {
        using Stream stream = typeof(MainWindow).Assembly.GetManifestResourceStream("AvPurplePen.License.txt")!;
        string text = new StreamReader(stream).ReadToEnd();
        await Services.DialogService.ShowDialogAsync(new LicenseDialogViewModel { LicenseText = text });
    }

    // Debug > Crash: an exception nobody handles, to try the crash dialog. Thrown after the click, so the menu closes first.
    private void CrashMenu_Click(object? sender, RoutedEventArgs e) =>
        Dispatcher.UIThread.Post(() => throw new InvalidOperationException("Crash chosen from the Debug menu."));
}
