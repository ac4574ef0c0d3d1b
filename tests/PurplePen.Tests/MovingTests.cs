/*
 * Tests Move All Controls and dragging a single control on the test event. Move All Controls opens
 * a dialog that chooses the kind of transform. The user then picks pairs of old and new positions
 * on the map with PickAt, and the status text prompts for each pick. Dragging a control that other
 * courses share asks whether to move it or add a new control. Dragging an unshared control, tested
 * with real mouse input on the MapPane, moves it without asking.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using AvPurplePen;
using Microsoft.Extensions.DependencyInjection;
using PurplePen.ViewModels;

namespace PurplePen.Tests;

// Move All Controls and dragging a control, on the test event.
public class MovingTests
{
    // Control 31 (40,70) is picked to (50,80), control 32 (60,40) to (110,120): that line turns 90° and doubles.
    // The fourth kind also picks control 36 (70,95) to (30,20). Control 33 at (90,30) follows by the chosen kind.
    [AvaloniaTheory]
    [InlineData(0, 100, 40)]
    [InlineData(1, 150, 0)]
    [InlineData(2, 90, 130)]
    [InlineData(3, 145, 120)]
    [InlineData(3, 145, 120, true)]
    public async Task MoveAllControlsTransformsEveryControl(int kind, double x33, double y33, bool movedFirst = false)
    {
        // The test event is opened on the all-controls view, so every control can be picked.
        MainWindowViewModel vm = TestApp.OpenTestEvent(MiscText.AllControls);
        // As an earlier move of all by +0.3, +0.7 leaves them: 31, 32 and the start are then off one line by rounding.
        if (movedFirst)
            foreach (ControlPoint control in vm.Event!.Controls)
                (control.X, control.Y) = (control.X + 0.3, control.Y + 0.7);
        // The dialog's four kinds are mutually exclusive, so each is set from kind and exactly one
        // of them is true.
        using var dialogs = TestApp.AnswerDialogs(dialog =>
        {
            var choice = (MoveAllControlsViewModel)dialog;
            choice.IsMoveRotateScale = kind == 3;
            choice.IsMoveRotate = kind == 2;
            choice.IsMoveScale = kind == 1;
            choice.IsMove = kind == 0;
            return true;
        });
        await vm.MoveAllControlsCommand.ExecuteAsync(null);
        Assert.True(vm.IsPicking);
        Assert.Equal(MiscText.ControlForMoveAllControls, vm.StatusText);
        // PickAt gets map coordinates. (0,0) is far from any control, so the status stays on the
        // first prompt.
        vm.PickAt(0, 0, 4);   // no control there: still asks for a control
        // (41,71) is close enough to control 31 at (40,70) to pick it.
        vm.PickAt(41, 71, 4);
        Assert.Equal(MiscText.NewLocationForMoveAllControls, vm.StatusText);
        vm.PickAt(50, 80, 4);
        // Move takes one pair; every other kind needs a second pair for 32, and move-rotate-scale
        // needs a third for 36.
        if (kind != 0)
        {
            vm.PickAt(50, 80, 4);   // control 31's old place again: no second pair
            vm.PickAt(60, 40, 4);
            vm.PickAt(110, 120, 4);
        }
        if (kind == 3)
        {
            // The line through 31 (40,70) and 32 (60,40) falls 1.5 in y per unit of x, so at x =
            // 20 it is at y = 100. Three collinear points cannot fix the map, so the start is
            // refused.
            vm.PickAt(20, 100, 4);   // the start, on the line through 31 and 32: no third pair
            vm.PickAt(70, 95, 4);
            vm.PickAt(30, 20, 4);
        }
        Assert.False(vm.IsPicking);
        Assert.True(vm.IsDirty);
        // Move-rotate-scale example: 33's offset from 31, (50,-40), equals 1.75 × (20,-30) plus
        // 0.5 × (30,25), the offsets of 32 and 36. So 33 lands at (50,80) + 1.75 × (60,40) + 0.5 ×
        // (-20,-60) = (145,120). Moving all controls first gives the same result.
        ControlPoint c33 = vm.Event!.FindControl(4)!;
        Assert.Equal(x33, c33.X, 6);
        Assert.Equal(y33, c33.Y, 6);
        // With three pairs, 32 (id 3) and 36 (id 7) must land exactly on the points picked for
        // them.
        if (kind == 3)
            Assert.Equal((110.0, 120.0, 30.0, 20.0), (Math.Round(vm.Event.FindControl(3)!.X, 6), Math.Round(vm.Event.FindControl(3)!.Y, 6),
                Math.Round(vm.Event.FindControl(7)!.X, 6), Math.Round(vm.Event.FindControl(7)!.Y, 6)));
    }

    // Control 32 (id 3) is in Relay (main and variation AC), Short and Long.
    [AvaloniaTheory]
    [InlineData(MoveControlChoice.MoveToNewPosition)]
    [InlineData(MoveControlChoice.AddAtNewPosition)]
    [InlineData(MoveControlChoice.Cancel)]
    public async Task DraggingASharedControlAsksWhatToDo(MoveControlChoice choice)
    {
        // Opened on Relay, so the dialog lists only the other courses that use 32.
        MainWindowViewModel vm = TestApp.OpenTestEvent("Relay");
        EventModel ev = vm.Event!;
        MoveControlChoiceDialogViewModel? asked = null;
        using var dialogs = TestApp.AnswerDialogs(dialog =>
        {
            asked = (MoveControlChoiceDialogViewModel)dialog;
            asked.Choice = choice;
            return choice != MoveControlChoice.Cancel;
        });
        // Moving to (80,60) starts the question, because control 32 (id 3) is used by more than
        // the current course.
        await vm.MoveControlAsync(ev.FindControl(3)!, 80, 60);

        Assert.Equal(("32", "Short, Long", choice), (asked?.Code, asked?.CourseList, asked?.Choice));
        ControlPoint c32 = ev.FindControl(3)!;
        Course relay = ev.Courses[1];
        // Only MoveToNewPosition moves the shared control; adding or cancelling leaves it at
        // (60,40).
        Assert.Equal(choice == MoveControlChoice.MoveToNewPosition ? (80.0, 60.0) : (60.0, 40.0), (c32.X, c32.Y));
        Assert.Equal(choice != MoveControlChoice.Cancel, vm.IsDirty);
        if (choice == MoveControlChoice.AddAtNewPosition)
        {
            ControlPoint added = ev.Controls[^1];
            // The new control takes the next id, 11, and the next free code, "39", at the dropped
            // position.
            Assert.Equal((11, "39", 80.0, 60.0), (added.Id, added.Code, added.X, added.Y));
            // In Relay's main course and in variation AC, id 11 takes the place of 3, while Short
            // still uses 3.
            Assert.Equal(new[] { 1, 2, 11, 4, 8, 9 }, relay.Controls);
            Assert.Equal(new[] { 1, 2, 11, 4, 8, 9 }, relay.Variations[0].Controls);
            Assert.Contains(3, ev.Courses[0].Controls);
            Assert.Same(added, vm.SelectedControl?.Control);
        }
        else
            Assert.Equal(10, ev.Controls.Count);
    }

    /// <summary>
    /// A real window is shown so the pane gets a size. The drag then goes through its mouse
    /// handling.
    /// </summary>
    [AvaloniaFact]
    public void DraggingAnUnsharedControlOnThePaneMovesItAndEscapeCancelsPicking()
    {
        var window = new MainWindow();
        window.Show();
        MainWindowViewModel vm = window.ViewModel;
        Assert.Null(vm.OpenFile(TestApp.CopyOfData("TestEvent.json")));
        vm.SelectedCourse = vm.Courses.First(c => c.Name == "Long");
        MapPane pane = window.FindControl<MapPane>("mapPane")!;
        // The pane fits the map to its size when it renders.
        Dispatcher.UIThread.RunJobs();
        AvaloniaHeadlessPlatform.ForceRenderTimerTick();
        ControlPoint c35 = vm.Event!.FindControl(6)!;   // the map exchange, only in Long
        // The control's map position is turned into pane coordinates and then into window
        // coordinates, where the mouse events are sent.
        Point from = pane.TranslatePoint(pane.ToScreen(c35.X, c35.Y), window)!.Value;
        Point to = from + new Point(40, 30);
        // The expected map point is the screen point shifted by the same (40,30) the mouse
        // travels, converted back to map coordinates.
        Point expected = pane.ToMap(pane.ToScreen(c35.X, c35.Y) + new Point(40, 30));
        var asked = new List<object>();
        using var dialogs = TestApp.AnswerDialogs(dialog => { asked.Add(dialog); return true; });
        window.MouseDown(from, MouseButton.Left);
        // The mouse passes through a midway point before reaching the target.
        window.MouseMove(from + new Point(20, 15));
        window.MouseMove(to);
        window.MouseUp(to, MouseButton.Left);
        Dispatcher.UIThread.RunJobs();
        // Control 35 is only in Long, so no dialog is asked and it moves straight to the dropped
        // point.
        Assert.Equal(expected.X, c35.X, 9);
        Assert.Equal(expected.Y, c35.Y, 9);
        Assert.Empty(asked);
        Assert.True(vm.IsDirty);
        Assert.Contains(vm.ShownControls, c => c.Control == c35);

        // The task is not awaited: the test continues once picking has started, with the dialog
        // answered by the same callback.
        _ = vm.MoveAllControlsCommand.ExecuteAsync(null);
        Assert.True(vm.IsPicking);
        // Escape ends picking and puts back the default status text without moving anything.
        window.KeyPress(Key.Escape, RawInputModifiers.None, PhysicalKey.Escape, null);
        Assert.False(vm.IsPicking);
        Assert.Equal(UIText.StatusBarText_DefaultStatus, vm.StatusText);
    }
}
