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
        string path = Path.Combine(Directory.CreateTempSubdirectory("ppset").FullName, "PurplePen", "Settings.json");
        UserSettings.Initialize(path);
        Assert.True(File.Exists(path));

        UserSettings.Current.UILanguage = "fr";
        UserSettings.Save();
        UserSettings.Initialize(path);
        CultureInfo before = CultureInfo.DefaultThreadCurrentUICulture ?? CultureInfo.CurrentUICulture;
        try {
            TestApp.CallProgram("InitUILanguage");
            Assert.Equal("fr", CultureInfo.DefaultThreadCurrentUICulture?.Name);
        }
        finally {
            CultureInfo.DefaultThreadCurrentUICulture = before;
            UserSettings.Current.UILanguage = null;
        }
    }

    [AvaloniaFact]
    public void EveryDialogOpensWithItsViewModel()
    {
        object[] viewModels = {
            new MessageBoxDialogViewModel { Message = "m" }, new AllControlsPropertiesDialogViewModel(), new AddTextLineDialogViewModel(),
            new ChangeAllCodesDialogViewModel(), new ColorChooserDialogViewModel(), new CourseLoadDialogViewModel(),
            new CustomSymbolTextDialogViewModel(), new EventFileDialogViewModel(), new LicenseDialogViewModel(),
            new MoveAllControlsViewModel(), new MoveControlChoiceDialogViewModel(), new NewEventWizardViewModel(),
            new PageSetupDialogViewModel(), new PdfConversionInProgressViewModel(), new SelectVariationsDialogViewModel(),
            new SwitchLanguageDialogViewModel(), new UnusedControlsViewModel(), new UpdateAvailableViewModel(),
            new AvPurplePen.ViewModels.PunchCardLayoutDialogViewModel(), new AvPurplePen.ViewModels.ErrorDetailsDialogViewModel(),
            new AvPurplePen.ViewModels.Dialogs.MissingFontsViewModel(), new AvPurplePen.ViewModels.CrashDialogViewModel(),
        };
        foreach (object vm in viewModels) {
            Window window = vm is AvPurplePen.ViewModels.CrashDialogViewModel
                ? new AvPurplePen.Views.CrashDialog { DataContext = vm } : AvPurplePen.DialogService.CreateWindow(vm);
            window.Show();
            Assert.True(window.IsVisible, vm.GetType().Name);
            window.Close();
        }
    }
}
