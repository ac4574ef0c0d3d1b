/*
 * Tests for creating a new event and setting up its pages. The first test steps the new-event
 * wizard view model page by page and checks, after each input, which page is showing and whether
 * Next is allowed. The second runs the same wizard through the main window's New Event command,
 * with a callback that answers the dialog, and then reads back the event file it wrote. The last
 * two tests check what the page setup dialog stores on OK and on Cancel, and how the paper size
 * control behaves in a headless window.
 */
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using PurplePen.ViewModels;

namespace PurplePen.Tests;

public class NewEventTests
{
    [Fact]
    public async Task WizardPagesFollowTheMapKindAndWaitForGoodInput()
    {
        using var dialogs = new TestDialogs();
        // CopyOfData copies every data file into a new temporary folder, so the wizard can write
        // there; the test asserts a map error for "nothing.png", so no such file is in that
        // folder.
        string folder = Path.GetDirectoryName(TestApp.CopyOfData("TestMap.png"))!;
        var wizard = new NewEventWizardViewModel();
        // The wizard starts with an empty title, so Next is blocked, and the first page has no
        // Back.
        Assert.True(wizard.IsTitlePage && !wizard.CanGoBack && !wizard.CanProceed);
        wizard.TitleText = "Spring Cup";
        await wizard.NextCommand.ExecuteAsync(null);
        Assert.True(wizard.IsMapFilePage && !wizard.CanProceed);
        await wizard.MapFilePage.SetMapFileAsync(Path.Combine(folder, "nothing.png"));
        Assert.True(wizard.MapFilePage.HasMapError && !wizard.CanProceed);
        await wizard.MapFilePage.SetMapFileAsync(Path.Combine(folder, "TestMap.png"));
        Assert.True(wizard.MapFilePage.ShowMapInfo && wizard.CanProceed);

        await wizard.NextCommand.ExecuteAsync(null);
        // A PNG map leads to the bitmap scale page, where the DPI is filled in for the user; the
        // same 150 is later stored as BitmapDpi.
        Assert.True(wizard.IsBitmapScalePage && wizard.IsBitmapMap && !wizard.IsPdfMap);
        Assert.Equal("150", wizard.DpiText);
        wizard.MapScaleText = "abc";
        Assert.False(wizard.CanProceed);
        wizard.MapScaleText = "4000";
        await wizard.NextCommand.ExecuteAsync(null);
        Assert.True(wizard.IsPrintScalePage);
        Assert.Equal("4000", wizard.PrintScalePage.MapScaleDisplay);
        // Only "5000" lets the wizard go on: "x" is not a number, "50" is too small and "200000"
        // is too large.
        foreach (var (text, ok) in new[] { ("50", false), ("x", false), ("200000", false), ("5000", true) })
        {
            wizard.PrintScalePage.PrintScaleText = text;
            Assert.Equal(ok, wizard.CanProceed);
        }
        await wizard.NextCommand.ExecuteAsync(null);
        Assert.True(wizard.IsPaperSizePage && wizard.CanProceed);
        await wizard.NextCommand.ExecuteAsync(null);
        Assert.True(wizard.IsDirectoryPage && wizard.CanProceed);
        (wizard.UseOtherFolder, wizard.UseMapDirectory, wizard.DirectoryName) = (true, false, Path.Combine(folder, "nowhere"));
        Assert.True(wizard.ShowDirectoryName && !wizard.CanProceed);
        wizard.DirectoryName = folder;
        await wizard.NextCommand.ExecuteAsync(null);
        Assert.True(wizard.IsStandardsPage);
        await wizard.NextCommand.ExecuteAsync(null);
        // The first code is set before the assertion, so the numbering page is checked with 0
        // already rejected; 101 is then accepted.
        wizard.FirstCodeText = "0";
        Assert.True(wizard.IsNumberingPage && !wizard.CanProceed);
        wizard.FirstCodeText = "101";
        await wizard.NextCommand.ExecuteAsync(null);
        Assert.True(wizard.IsFinalPage && wizard.IsLastPage && wizard.CanProceed);

        // A vector map gives its own scale, so the bitmap scale page is left out both ways.
        File.WriteAllText(Path.Combine(folder, "forest.ocd"), "vectormap 1\nscale 15000\n");
        // Changing the map from the final page must rebuild the page order: Final, Numbering,
        // Standards, Directory, Paper size, Print scale and Map file take six Backs, where a
        // bitmap map would need a seventh for its scale page.
        await wizard.MapFilePage.SetMapFileAsync(Path.Combine(folder, "forest.ocd"));
        for (int i = 0; i < 6; i++)
            wizard.BackCommand.Execute(null);
        Assert.True(wizard.IsMapFilePage);
        await wizard.NextCommand.ExecuteAsync(null);
        Assert.True(wizard.IsPrintScalePage);
        // The map scale comes from the "scale 15000" line of the file just written, not from the
        // 4000 typed for the bitmap.
        Assert.Equal("15000", wizard.PrintScalePage.MapScaleDisplay);
    }

    [Fact]
    public async Task FinishWritesTheEventIntoTheMapFolderAndOpensItButNeverOverwrites()
    {
        using var dialogs = new TestDialogs();
        string map = TestApp.CopyOfData("TestMap.png");
        NewEventWizardViewModel? wizard = null;
        // The callback stands in for the user when NewEventCommand shows the wizard, and it
        // returns what RequestClose reported, so the command sees the dialog's real result.
        dialogs.OnDialog = async vm =>
        {
            wizard = (NewEventWizardViewModel)vm;
            bool closed = false;
            // This is subscribed before any Next, so the close that Finish raises on the last page
            // is caught.
            wizard.RequestClose += result => closed = result;
            wizard.TitleText = "Spring Cup";
            await wizard.NextCommand.ExecuteAsync(null);
            await wizard.MapFilePage.SetMapFileAsync(map);
            await wizard.NextCommand.ExecuteAsync(null);
            wizard.MapScaleText = "4000";
            await wizard.NextCommand.ExecuteAsync(null);
            wizard.PrintScalePage.PrintScaleText = "5000";
            await wizard.NextCommand.ExecuteAsync(null);
            (wizard.PaperSize.PaperWidth, wizard.PaperSize.PaperHeight, wizard.PaperSize.Landscape) = (850, 1100, true);
            // These Nexts go from paper size to directory, then standards, then numbering; the
            // directory page keeps its default, which the expected path shows is the map's folder.
            for (int page = 0; page < 3; page++)
                await wizard.NextCommand.ExecuteAsync(null);
            (wizard.FirstCodeText, wizard.DisallowInvertibleCodes) = ("101", true);
            await wizard.NextCommand.ExecuteAsync(null);
            // Next on the final page finishes the wizard and writes the event.
            await wizard.NextCommand.ExecuteAsync(null);
            return closed;
        };
        var main = new MainWindowViewModel();
        await main.NewEventCommand.ExecuteAsync(null);
        string expected = Path.Combine(Path.GetDirectoryName(map)!, "Spring Cup.json");
        Assert.Equal(expected, main.FileName);
        EventModel ev = EventModel.Load(expected);
        // The map is stored by file name only, and the 150 DPI comes from the map page.
        Assert.Equal(("Spring Cup", "TestMap.png", 4000f, 150f, 5000f), (ev.Title, ev.MapFile, ev.MapScale, ev.BitmapDpi, ev.AllControlsPrintScale));
        Assert.Equal((850, 1100, true, 101, true), (ev.PaperWidth, ev.PaperHeight, ev.Landscape, ev.FirstCode, ev.DisallowInvertibleCodes));
        Assert.Empty(ev.Controls);

        // The event is changed in memory, and the wizard is run again with the same title, so it
        // targets the same file.
        main.Event!.Title = "changed in memory";
        await main.NewEventCommand.ExecuteAsync(null);
        Assert.Equal(MiscText.FileAlreadyExists, Assert.Single(dialogs.Messages));
        // The wizard stays on its final page and names no file, and the title check shows that the
        // file on disk is neither overwritten nor saved from memory.
        Assert.True(wizard!.IsFinalPage && wizard.CreatedFileName == null);
        Assert.Equal("Spring Cup", EventModel.Load(expected).Title);
    }

    [Fact]
    public async Task PageSetupStoresWhatOkReturnsAndCancelDoesNot()
    {
        using var dialogs = new TestDialogs();
        MainWindowViewModel main = TestApp.OpenTestEvent();
        // Cancel runs first, so on the OK pass the dialog still opens with the event's own A4
        // values, 827 by 1169 hundredths of an inch with 25 margins.
        foreach (bool ok in new[] { false, true })
        {
            dialogs.OnDialog = vm =>
            {
                var setup = (PageSetupDialogViewModel)vm;
                Assert.Equal((827, 1169, 25), (setup.PaperWidth, setup.PaperHeight, setup.PaperMarginLeft));
                (setup.PaperWidth, setup.PaperHeight, setup.PaperMarginLeft, setup.PaperMarginBottom, setup.Landscape) = (850, 1400, 50, 75, true);
                return Task.FromResult(ok);
            };
            await main.PageSetupCommand.ExecuteAsync(null);
            EventModel ev = main.Event!;
            Assert.Equal(ok, main.IsDirty);
            // The top margin stays at 25 on both passes because the dialog changes only the left
            // and bottom margins.
            Assert.Equal(ok ? (850, 1400, 50, 75, 25, true) : (827, 1169, 25, 25, 25, false),
                (ev.PaperWidth, ev.PaperHeight, ev.MarginLeft, ev.MarginBottom, ev.MarginTop, ev.Landscape));
        }
    }

    [AvaloniaFact]
    public void PaperSizeControlWorksInMillimetresAndSetsAllMarginsTogether()
    {
        // The control is shown in a headless window so that FindControl and typed keys reach its
        // named parts.
        var control = new AvPurplePen.Views.PaperSizeControl { PaperWidth = 827, PaperHeight = 1169 };
        var window = new Window { Content = control };
        window.Show();
        var combo = control.FindControl<ComboBox>("paperSizeCombo")!;
        Assert.Equal("A4", combo.SelectedItem);
        var allMargins = control.FindControl<TextBox>("marginAllBox")!;
        allMargins.Focus();
        allMargins.SelectAll();
        // The box takes millimetres: 10 mm is 10 / 25.4 ≈ 0.394 inch, so all four margins become
        // 39 hundredths.
        window.KeyTextInput("10");
        Assert.Equal((39, 39, 39, 39), (control.PaperMarginLeft, control.PaperMarginRight, control.PaperMarginTop, control.PaperMarginBottom));
        // Letter is 8.5 by 11 inches, so it becomes 850 by 1100.
        combo.SelectedItem = "Letter";
        Assert.Equal((850, 1100), (control.PaperWidth, control.PaperHeight));
        control.FindControl<RadioButton>("landscapeButton")!.IsChecked = true;
        Assert.True(control.Landscape);
    }
}
