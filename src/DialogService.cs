using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Platform.Storage;
using AvPurplePen.Views;
using PurplePen.ViewModels;

namespace AvPurplePen;

/// <summary>
/// Shows the window that belongs to a view model, modal over the active window.
/// </summary>
public class DialogService : IDialogService
{
    private static readonly Dictionary<Type, Func<Window>> windows = new()
    {
        [typeof(MessageBoxDialogViewModel)] = () => new MessageBoxDialog(),
        [typeof(AllControlsPropertiesDialogViewModel)] = () => new AllControlsPropertiesDialog(),
        [typeof(AddTextLineDialogViewModel)] = () => new AddTextLineDialog(),
        [typeof(ChangeAllCodesDialogViewModel)] = () => new ChangeAllCodesDialog(),
        [typeof(ColorChooserDialogViewModel)] = () => new ColorChooserDialog(),
        [typeof(CourseLoadDialogViewModel)] = () => new CourseLoadDialog(),
        [typeof(CustomSymbolTextDialogViewModel)] = () => new CustomSymbolTextDialog(),
        [typeof(EnterSymbolTextDialogViewModel)] = () => new EnterSymbolTextDialog(),
        [typeof(EventFileDialogViewModel)] = () => new EventFileDialog(),
        [typeof(LicenseDialogViewModel)] = () => new LicenseDialog(),
        [typeof(MoveAllControlsViewModel)] = () => new MoveAllControlsDialog(),
        [typeof(MoveControlChoiceDialogViewModel)] = () => new MoveControlChoiceDialog(),
        [typeof(NewEventWizardViewModel)] = () => new NewEventWizard(),
        [typeof(PageSetupDialogViewModel)] = () => new PageSetupDialog(),
        [typeof(PdfConversionInProgressViewModel)] = () => new PdfConversionInProgressDialog(),
        [typeof(SelectVariationsDialogViewModel)] = () => new SelectVariationsDialog(),
        [typeof(SwitchLanguageDialogViewModel)] = () => new SwitchLanguageDialog(),
        [typeof(UnusedControlsViewModel)] = () => new UnusedControlsDialog(),
        [typeof(UpdateAvailableViewModel)] = () => new UpdateAvailableDialog(),
        [typeof(ViewModels.PunchCardLayoutDialogViewModel)] = () => new PunchCardLayoutDialog(),
        [typeof(ViewModels.CrashDialogViewModel)] = () => new CrashDialog(),
        [typeof(ViewModels.Dialogs.MissingFontsViewModel)] = () => new MissingFontsDialog(),
    };

    /// <summary>The window for a view model, with the view model as its DataContext.</summary>
    public static Window CreateWindow(object viewModel)
    {
        Window window = windows[viewModel.GetType()]();
        window.DataContext = viewModel;
        return window;
    }

    /// <summary>The active window, else the newest visible one, else the main window.</summary>
    public static Window? ActiveWindow()
    {
        if (Application.Current?.ApplicationLifetime is not IClassicDesktopStyleApplicationLifetime desktop)
            return null;
        // Without a window manager no window may be marked active: then the newest open window.
        return desktop.Windows.FirstOrDefault(w => w.IsActive) ?? desktop.Windows.LastOrDefault(w => w.IsVisible) ?? desktop.MainWindow;
    }

    async Task<bool> IDialogService.ShowDialogAsync(object viewModel)
    {
        Window window = CreateWindow(viewModel);
        Window? owner = ActiveWindow();
        if (owner == null || !owner.IsVisible)
        {
            // No window to be modal over (e.g. a failure before the main window shows).
            var closed = new TaskCompletionSource<bool>();
            window.Closed += (_, _) => closed.TrySetResult(true);
            window.Show();
            await closed.Task;
            return false;
        }
        return await window.ShowDialog<bool>(owner);
    }

    /// <summary>For views that reach the dialog service by its class name.</summary>
    public static Task<bool> ShowDialogAsync(object viewModel) => PurplePen.Services.DialogService.ShowDialogAsync(viewModel);

    public async Task<string?> ShowOpenFileDialogAsync(string title, string filter)
    {
        TopLevel? topLevel = ActiveWindow();
        if (topLevel == null)
            return null;
        // Filter is "Name|*.a;*.b|Name2|*.c", as the UI texts give it.
        string[] parts = filter.Split('|');
        var types = new List<FilePickerFileType>();
        for (int i = 0; i + 1 < parts.Length; i += 2)
            types.Add(new FilePickerFileType(parts[i]) { Patterns = parts[i + 1].Split(';') });
        var files = await topLevel.StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions
        {
            Title = title, AllowMultiple = false, FileTypeFilter = types,
        });
        return files.Count > 0 ? files[0].TryGetLocalPath() : null;
    }

    // The missing-fonts view model lives in this assembly, so the view-model layer asks through here.
    public async Task<bool> ShowMissingFontsAsync(string mapName, IReadOnlyList<string> missingFonts)
    {
        var viewModel = new ViewModels.Dialogs.MissingFontsViewModel { MissingFontsMapName = mapName, MissingFontList = missingFonts };
        await ((IDialogService)this).ShowDialogAsync(viewModel);
        return viewModel.IgnoreMissingFonts;
    }
}
