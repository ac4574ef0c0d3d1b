using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using AvPurplePen.ViewModels;
using PurplePen.ViewModels;

namespace PurplePen.Tests;

/// <summary>The Event menu's editing dialogs, Add > Text Line and Course > Select Variations: view models built from the event, OK applied to it.</summary>
public class EventEditingTests
{
    private static CodeRow Row(ChangeAllCodesDialogViewModel vm, string oldCode) => vm.Rows.Single(r => r.OldCode == oldCode);

    [Fact]
    public void ChangeCodesRefusesBadCodesAndRenames()
    {
        MainWindowViewModel main = TestApp.OpenTestEvent();
        EventModel ev = main.Event!;
        var vm = new ChangeAllCodesDialogViewModel(ev);
        Assert.Equal(new[] { "31", "32", "33", "34", "35", "36", "37", "38" }, vm.Rows.Select(r => r.OldCode));

        // Each rule with its failing code, on the first edited row.
        ev.DisallowInvertibleCodes = true;
        foreach (var (code, reason) in new[]
                 {
                     ("", MiscText.EnterCode), ("4 1", string.Format(MiscText.BadCodeCharacters, "4 1")),
                     ("A-1", string.Format(MiscText.BadCodeCharacters, "A-1")), ("1234", string.Format(MiscText.CodeTooLong, "1234")),
                     ("30", string.Format(MiscText.CodeBelowFirstCode, "30", 31)), ("68", string.Format(MiscText.InvertibleCode, "68", "89")) })
        {
            Row(vm, "32").NewCode = code;
            Assert.Same(Row(vm, "32"), vm.FindIllegalCode(out string? error));
            Assert.Equal(reason, error);
        }
        // Reads the same upside down (88), or upside down as a number below the first code (90 -> 06): allowed.
        foreach (string code in new[] { "88", "90", "A1", "100" })
        {
            Row(vm, "32").NewCode = code;
            Assert.Null(vm.FindIllegalCode(out _));
        }
        ev.DisallowInvertibleCodes = false;
        Row(vm, "32").NewCode = "68";
        Assert.Null(vm.FindIllegalCode(out _));

        Row(vm, "36").NewCode = "31";
        Assert.Same(Row(vm, "36"), vm.FindDuplicateCode());
        Row(vm, "36").NewCode = "66";
        Assert.Null(vm.FindDuplicateCode());

        vm.Apply();
        main.EventChanged();
        Assert.Equal("68", ev.FindControl(3)!.Code);
        Assert.Contains(main.ShownControls, c => c.Label == "66");
        Assert.True(main.IsDirty);
    }

    [Fact]
    public void CourseLoadRefusesBadLoadsAndStores()
    {
        EventModel ev = TestApp.OpenTestEvent().Event!;
        var vm = new CourseLoadDialogViewModel(ev);
        Assert.Equal(new[] { "40", "", "25" }, vm.Rows.Select(r => r.LoadText));
        foreach (string bad in new[] { "-1", "2.5", "ten", "+3" })
        {
            vm.Rows[1].LoadText = bad;
            Assert.Same(vm.Rows[1], vm.FindInvalidLoad());
        }
        vm.Rows[1].LoadText = " 12 ";
        vm.Rows[0].LoadText = "";
        vm.Rows[2].LoadText = "0";
        Assert.Null(vm.FindInvalidLoad());
        vm.Apply();
        Assert.Equal(new int?[] { null, 12, 0 }, ev.Courses.Select(c => c.Load));
    }

    [Fact]
    public void PunchCardLayoutStoresSizeAndOrder()
    {
        EventModel ev = TestApp.OpenTestEvent().Event!;
        var vm = new PunchCardLayoutDialogViewModel(ev);
        Assert.True(vm.IsOrderLRTB && !vm.IsOrderRLBT && vm.BoxesAcross == 3 && vm.BoxesDown == 8);
        vm.IsOrderLRTB = false;
        vm.IsOrderRLBT = true;
        vm.BoxesAcross = 4;
        vm.BoxesDown = null;
        vm.Apply(ev);
        Assert.Equal((4, 8, false, false), (ev.PunchBoxesAcross, ev.PunchBoxesDown, ev.PunchLeftToRight, ev.PunchTopToBottom));
        Assert.True(new PunchCardLayoutDialogViewModel(ev).IsOrderRLBT);
    }

    [Fact]
    public void UnusedControlsListsOnlyControlsNoCourseUsesAndRemovesChecked()
    {
        EventModel ev = TestApp.OpenTestEvent().Event!;
        ev.Controls.Add(new ControlPoint { Id = 11, Code = "39" });
        var vm = new UnusedControlsViewModel(ev);
        // 35 is used by one course only, 36 only by a variation: both stay off the list.
        Assert.Equal(new[] { "38", "39" }, vm.UnusedItems.Select(i => i.Description));
        vm.UnusedItems[1].IsChecked = false;
        vm.Apply();
        Assert.Null(ev.FindControl(10));
        Assert.NotNull(ev.FindControl(11));
        ev.Controls.RemoveAll(c => c.Id == 11);
        Assert.Empty(new UnusedControlsViewModel(ev).UnusedItems);
    }

    [Fact]
    public void AddTextLineGoesToControlOrCourseAndIsListed()
    {
        MainWindowViewModel main = TestApp.OpenTestEvent();
        main.SelectedControl = main.ShownControls.Single(c => c.Control.Code == "33");
        var all = new AddTextLineDialogViewModel(main.SelectedControl.Control, main.CurrentCourse) { Text = "Bridge", PositionIndex = 0 };
        Assert.Equal("33", all.ObjectName);
        Assert.False(all.IsCoursesEnabled);
        all.Apply();

        main.SelectedCourse = main.Courses.Single(c => c.Name == "Short");
        ControlPoint c32 = main.Event!.FindControl(3)!;
        var one = new AddTextLineDialogViewModel(c32, main.CurrentCourse) { Text = "Gate ", PositionIndex = 1, CoursesIndex = 1 };
        Assert.True(one.IsCoursesEnabled);
        one.Apply();
        main.EventChanged();

        Assert.Equal("Bridge", main.Event!.FindControl(4)!.TextLines.Single(t => t.Above).Text);
        Assert.Equal("↓ Water  ↓ Gate", main.ShownControls.Single(c => c.Control == c32).TextLines);
        main.SelectedCourse = main.Courses.Single(c => c.Name == "Long");
        Assert.Equal("↓ Water", main.ShownControls.Single(c => c.Control == c32).TextLines);
    }

    [Fact]
    public void SelectVariationsKeepsChoiceOnCourse()
    {
        MainWindowViewModel main = TestApp.OpenTestEvent();
        Course relay = main.Event!.Courses.Single(c => c.Name == "Relay");
        var vm = new SelectVariationsDialogViewModel(relay);
        Assert.Equal(new[] { "AC", "BD" }, vm.AvailableVariations.Select(v => v.CodeString));
        Assert.True(vm.ShowAllVariationsLabel && !vm.ShowVariationPanel);
        Assert.Equal((12, 1m, 12m), (vm.NumberOfTeams, vm.FirstTeamNumber, vm.LastTeamNumber));

        vm.SelectedModeIndex = 1;
        vm.UseIndividualVariations = true;
        Assert.True(vm.ShowSeparateVariationsLabel && vm.ShowIndividualVariationList && !vm.ShowAllVariationsLabel);
        vm.AvailableVariations[1].IsChecked = true;
        vm.Apply();
        Assert.Equal((VariationChoiceMode.ChosenVariations, "BD"), (relay.VariationChoice, relay.ChosenVariations.Single()));
        main.EventChanged();
        main.SelectedCourse = main.Courses.Single(c => c.Course == relay);
        Assert.Equal(new[] { "BD" }, main.Banner.AvailableVariations);

        // By team: the range is kept within the course's teams.
        vm = new SelectVariationsDialogViewModel(relay) { SelectedModeIndex = 2, FirstTeam = 0, LastTeam = 20 };
        Assert.True(vm.ShowTeamPanel && vm.ShowByLegLabel && !vm.ShowByLegNotAvailableLabel);
        vm.Apply();
        Assert.Equal((VariationChoiceMode.ByTeam, 1, 12), (relay.VariationChoice, relay.ChosenFirstTeam, relay.ChosenLastTeam));
        Assert.Empty(relay.ChosenVariations);

        // Without teams "by team" is not available and falls back to all variations.
        relay.FirstTeam = relay.LastTeam = null;
        vm = new SelectVariationsDialogViewModel(relay);
        Assert.True(vm.ShowByLegNotAvailableLabel && !vm.ShowTeamPanel);
        vm.Apply();
        Assert.Equal(VariationChoiceMode.AllVariations, relay.VariationChoice);
    }

    [Fact]
    public async Task ColorChooserShowsAndGivesPurpleColor()
    {
        MainWindowViewModel main = TestApp.OpenTestEvent();
        using (TestApp.AnswerDialogs(d =>
               {
                   var vm = (ColorChooserDialogViewModel)d;
                   Assert.Equal((20m, 100m, 0m, 8m), (vm.Cyan, vm.Magenta, vm.Yellow, vm.Black));
                   (vm.Cyan, vm.Magenta, vm.Black) = (100, 50, 0);
                   return true;
               }))
            await main.CourseAppearanceCommand.ExecuteAsync(null);
        EventModel ev = main.Event!;
        Assert.Equal(new CmykColor(1, 0.5f, 0, 0), ev.PurpleColor);
        System.Drawing.Color rgb = SwopColorConverter.Instance.ToColor(ev.PurpleColor);
        Assert.Equal((0, 128, 255), (rgb.R, rgb.G, rgb.B));
    }

    /// <summary>Shows the dialog with a bad row, clicks OK: it stays open on that row; fixed, OK closes it.</summary>
    private static void OkKeepsDialogOpenOnBadRow(object vm, object badRow, Action fix)
    {
        Window window = AvPurplePen.DialogService.CreateWindow(vm);
        window.Show();
        var ok = window.FindControl<Button>("okButton")!;
        ok.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        Assert.True(window.IsVisible);
        Assert.Same(badRow, window.FindControl<DataGrid>("grid")!.SelectedItem);
        fix();
        ok.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        Assert.False(window.IsVisible);
    }

    [AvaloniaFact]
    public void ChangeCodesAndCourseLoadDialogsStayOpenOnBadRow()
    {
        EventModel ev = TestApp.OpenTestEvent().Event!;
        var codes = new ChangeAllCodesDialogViewModel(ev);
        codes.Rows[2].NewCode = "3x3x";
        OkKeepsDialogOpenOnBadRow(codes, codes.Rows[2], () => codes.Rows[2].NewCode = "99");
        var loads = new CourseLoadDialogViewModel(ev);
        loads.Rows[1].LoadText = "-4";
        OkKeepsDialogOpenOnBadRow(loads, loads.Rows[1], () => loads.Rows[1].LoadText = "4");
    }
}
