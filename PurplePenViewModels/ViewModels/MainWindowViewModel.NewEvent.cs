/*
 * Creates a new event through the wizard, after asking to save any unsaved changes, and then opens
 * the file the wizard wrote. A file that fails to load is reported. Otherwise, fonts that the
 * wizard's chosen map lacks are warned about.
 */
using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

public partial class MainWindowViewModel
{
    // File > New Event; the wizard writes the event file, which is then opened here.
    [RelayCommand]
    private async Task NewEvent()
    {
        // Stops when the user cancels the save question.
        if (!await ConfirmCloseAsync())
            return;
        var wizard = new NewEventWizardViewModel
        {
            DirectoryName = FileName != null ? EventFolder : Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
        };
        if (!await Services.DialogService.ShowDialogAsync(wizard) || wizard.CreatedFileName == null)
            return;
        // On failure, OpenFile leaves the window with no event.
        string? error = OpenFile(wizard.CreatedFileName);
        if (error != null)
            await MessageBoxDialogViewModel.ShowAsync(string.Format(MiscText.CannotLoadFile, wizard.CreatedFileName, error), MessageBoxIcon.Error);
        else if (wizard.MapFilePage.MapInfo is { } info)
            await WarnMissingFontsAsync(info);
    }

    // File > Page Setup.
    [RelayCommand]
    private async Task PageSetup()
    {
        if (Event == null)
            return;
        await EditAsync(PageSetupDialogViewModel.FromEvent(Event), vm => vm.ApplyTo(Event));
    }
}
