/*
 * Start-up tests. The first shows that initialising the settings creates the settings file, and
 * that a language saved there becomes the UI culture once Program's private InitUILanguage step
 * runs. The second makes a window from DialogService for each dialog view model, shows it, checks
 * that it became visible and closes it.
 */
using System.Globalization;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using PurplePen.ViewModels;

namespace PurplePen.Tests;

public class StartTests
{
    [Fact]
    public void StartSequenceCreatesSettingsAndAppliesLanguage()
    {
        // The PurplePen folder does not yet exist under the new temporary folder, so Initialize
        // has to create it before the file can exist.
        string path = Path.Combine(Directory.CreateTempSubdirectory("ppset").FullName, "PurplePen", "Settings.json");
        UserSettings.Initialize(path);
        Assert.True(File.Exists(path));

        UserSettings.Current.UILanguage = "fr";
        UserSettings.Save();
        // Initialising again reads the saved language back from the file.
        UserSettings.Initialize(path);
        // The culture and the settings are static and shared by every test, so both are put back
        // in the finally block.
        CultureInfo before = CultureInfo.DefaultThreadCurrentUICulture ?? CultureInfo.CurrentUICulture;
        try
        {
            TestApp.CallProgram("InitUILanguage");
            Assert.Equal("fr", CultureInfo.DefaultThreadCurrentUICulture?.Name);
        }
        finally
        {
            CultureInfo.DefaultThreadCurrentUICulture = before;
            UserSettings.Current.UILanguage = null;
        }
    }

    [AvaloniaFact]
    public void EveryDialogOpensWithItsViewModel()
    {
        // The loaded test event supplies the controls, courses and colour that some view models
        // need.
        EventModel ev = TestApp.OpenTestEvent().Event!;
        object[] viewModels =
        {
            new MessageBoxDialogViewModel { Message = "m" }, new AllControlsPropertiesDialogViewModel(),
            new AddTextLineDialogViewModel(ev.Controls[1], ev.Courses[0]), new ChangeAllCodesDialogViewModel(ev),
            new ColorChooserDialogViewModel(ev.PurpleColor), new CourseLoadDialogViewModel(ev), new CustomSymbolTextDialogViewModel(ev),
            new EnterSymbolTextDialogViewModel(), new EventFileDialogViewModel(), new LicenseDialogViewModel(),
            new MoveAllControlsViewModel(), new MoveControlChoiceDialogViewModel(), new NewEventWizardViewModel(),
            PageSetupDialogViewModel.FromEvent(ev), new PdfConversionInProgressViewModel(), new SelectVariationsDialogViewModel(ev.Courses[1]),
            new SwitchLanguageDialogViewModel(), new UnusedControlsViewModel(ev), new UpdateAvailableViewModel(),
            new AvPurplePen.ViewModels.PunchCardLayoutDialogViewModel(ev), new AvPurplePen.ViewModels.Dialogs.MissingFontsViewModel(),
            new AvPurplePen.ViewModels.CrashDialogViewModel(),
        };
        // ErrorDetailsDialog is built directly with its view model instead of through
        // CreateWindow.
        var windows = viewModels.Select(AvPurplePen.DialogService.CreateWindow)
            .Append(new AvPurplePen.Views.ErrorDetailsDialog { DataContext = new AvPurplePen.ViewModels.ErrorDetailsDialogViewModel() });
        foreach (Window window in windows)
        {
            window.Show();
            // The window's type name is the failure message, so it is clear which dialog failed to
            // show.
            Assert.True(window.IsVisible, window.GetType().Name);
            window.Close();
        }
    }
}
