/*
 * Tests the main window view model on the test event: the course list, the banner's variation and
 * part choices, the all-controls properties dialog, saving and reloading, and the question shown
 * when closing with unsaved changes. Most tests open a copy of the test event through TestApp and
 * answer dialogs with a callback that sets the dialog's values and returns whether it was
 * accepted.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using PurplePen.ViewModels;

namespace PurplePen.Tests;

public class MainWindowTests
{
    /// <summary>
    /// Start and finish appear under their localized names in this list, and the other controls
    /// appear by code, which the expected arrays rely on.
    /// </summary>
    private static string[] Codes(MainWindowViewModel vm) => vm.ShownControls.Select(c => c.Control.Description).ToArray();

    [Fact]
    public void OpenFileListsCoursesAndControls()
    {
        MainWindowViewModel vm = TestApp.OpenTestEvent();
        // Index 0 is always the all-controls entry, so a course's index here is one more than its
        // index in Event.Courses.
        Assert.Equal(new[] { MiscText.AllControls, "Short", "Relay", "Long" }, vm.Courses.Select(c => c.Name));
        Assert.Equal(10, vm.ShownControls.Count);
        Assert.False(vm.IsDirty);

        // Index 1 is "Short". Its third shown control, 32, has the description text "Water".
        vm.SelectedCourse = vm.Courses[1];
        Assert.Equal(new[] { MiscText.Start, "31", "32", "37", MiscText.Finish }, Codes(vm));
        Assert.Contains("Water", vm.ShownControls[2].TextLines);

        // Opening a file that does not exist returns an error (non-null) and leaves the window
        // with no event and no courses.
        Assert.NotNull(vm.OpenFile(TestApp.DataFile("NoSuchEvent.json")));
        Assert.False(vm.HasEvent);
        Assert.Empty(vm.Courses);
    }

    /// <summary>
    /// The CoursePartBanner control is built so its part combo box can be checked against the view
    /// model.
    /// </summary>
    [AvaloniaFact]
    public void BannerChoosesVariationsAndParts()
    {
        MainWindowViewModel vm = TestApp.OpenTestEvent();
        var banner = new AvPurplePen.CoursePartBanner { DataContext = vm.Banner };
        Assert.True(vm.Banner.EnableProperties);
        Assert.False(vm.Banner.EnableVariations);

        vm.SelectedCourse = vm.Courses[2];   // Relay: variations AC and BD
        Assert.True(vm.Banner.BannerVisible);
        Assert.Equal(new[] { "AC", "BD" }, vm.Banner.AvailableVariations);
        Assert.Contains("33", Codes(vm));
        // Choosing variation BD replaces 32 and 33 of variation AC with 34 and 36.
        vm.Banner.CurrentVariation = "BD";
        Assert.Equal(new[] { MiscText.Start, "31", "34", "36", "37", MiscText.Finish }, Codes(vm));

        vm.SelectedCourse = vm.Courses[3];   // Long: map exchange at 35
        Assert.False(vm.Banner.EnableVariations);
        Assert.True(vm.Banner.EnableParts);
        // One entry for all parts plus one per part: the map exchange at 35 splits Long into two
        // parts.
        Assert.Equal(3, vm.Banner.AvailableParts.Count);
        Assert.Equal(MiscText.AllParts, banner.FindControl<ComboBox>("partComboBox")!.SelectedItem);
        // Part 2 starts at the exchange control 35, and part 1 ends there, so 35 appears in both.
        vm.Banner.SelectedPartIndex = 2;
        Assert.Equal(new[] { "35", "36", "37", MiscText.Finish }, Codes(vm));
        vm.Banner.SelectedPartIndex = 1;
        Assert.Equal(new[] { MiscText.Start, "31", "32", "33", "34", "35" }, Codes(vm));
    }

    [Fact]
    public async Task AllControlsPropertiesAreStoredOnOk()
    {
        MainWindowViewModel vm = TestApp.OpenTestEvent();
        // The dialog must open with the event's current scale text. The test changes the scale and
        // description kind, and returning true accepts them.
        using (TestApp.AnswerDialogs(d =>
               {
                   var props = (AllControlsPropertiesDialogViewModel)d;
                   Assert.Equal("10000", props.PrintScaleText);
                   props.PrintScaleText = "15000";
                   props.DescriptionKind = DescriptionKind.Text;
                   return true;
               }))
            await vm.Banner.PropertiesButtonClickedCommand.ExecuteAsync(null);
        Assert.Equal(15000, vm.Event!.AllControlsPrintScale);
        Assert.Equal(DescriptionKind.Text, vm.Event.AllControlsDescKind);
        Assert.True(vm.IsDirty);
    }

    /// <summary>
    /// Saving clears the dirty flag. Reopening into a new view model must produce JSON identical to
    /// the saved event.
    /// </summary>
    [Fact]
    public void SaveThenReopenGivesTheSameEvent()
    {
        MainWindowViewModel vm = TestApp.OpenTestEvent();
        string file = vm.FileName!;
        // Event.Courses[0] is the course shown at Courses[1], after the all-controls entry.
        vm.Event!.Courses[0].Name = "Renamed";
        vm.Event.Controls[1].X = 42.5;
        vm.EventChanged();
        vm.SaveFileCommand.Execute(null);
        Assert.False(vm.IsDirty);

        var reopened = new MainWindowViewModel();
        Assert.Null(reopened.OpenFile(file));
        Assert.Equal(System.Text.Json.JsonSerializer.Serialize(vm.Event), System.Text.Json.JsonSerializer.Serialize(reopened.Event));
        Assert.Equal("Renamed", reopened.Courses[1].Name);
    }

    /// <summary>
    /// Yes saves and closes, No closes without saving, and Cancel keeps the window open and
    /// unsaved.
    /// </summary>
    [Theory]
    [InlineData(MessageBoxButton.Yes, true, true)]
    [InlineData(MessageBoxButton.No, true, false)]
    [InlineData(MessageBoxButton.Cancel, false, false)]
    public async Task ClosingWithUnsavedChangesAsks(MessageBoxButton answer, bool closes, bool saved)
    {
        MainWindowViewModel vm = TestApp.OpenTestEvent();
        string file = vm.FileName!;
        vm.Event!.Title = "Changed";
        vm.EventChanged();
        using (TestApp.AnswerDialogs(d =>
               {
                   var box = (MessageBoxDialogViewModel)d;
                   Assert.Equal(MiscText.SaveChanges, box.Message);
                   box.Result = answer;
                   // The callback's return value is whether the dialog was accepted; the chosen
                   // button travels in box.Result.
                   return answer == MessageBoxButton.Yes;
               }))
            Assert.Equal(closes, await vm.ConfirmCloseAsync());
        // Reading the file back from disk shows whether the change was actually saved.
        Assert.Equal(saved, EventModel.Load(file).Title == "Changed");
    }
}
