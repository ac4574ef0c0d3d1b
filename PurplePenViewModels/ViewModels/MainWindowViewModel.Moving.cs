using System.Globalization;
using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

// Event > Move All Controls (picked on the map pane) and dropping a control dragged on the map pane.
public partial class MainWindowViewModel
{
    // The chosen transform while the map pane picks its points, else null.
    private MoveAllControlsViewModel? moveAllChoice;
    // Picked so far: a control's place, its new place, and for scale/rotate a second pair, for the fourth choice a third.
    private readonly List<(double X, double Y)> picks = new();
    private string statusBeforePicking = "";

    /// <summary>True while Move All Controls waits for clicks on the map pane.</summary>
    public bool IsPicking => moveAllChoice != null;

    [RelayCommand]
    private async Task MoveAllControls()
    {
        var vm = new MoveAllControlsViewModel();
        if (Event == null || !await Services.DialogService.ShowDialogAsync(vm))
            return;
        if (!IsPicking)
            statusBeforePicking = StatusText;
        moveAllChoice = vm;
        picks.Clear();
        StatusText = MiscText.ControlForMoveAllControls;
        OnPropertyChanged(nameof(IsPicking));
    }

    /// <summary>A click on the map while picking: alternately a control (its centre counts) and its new place.</summary>
    public void PickAt(double x, double y, double radius)
    {
        if (moveAllChoice == null || Event == null)
            return;
        if (picks.Count % 2 == 0)
        {
            SelectControlAt(x, y, radius);
            // A second pair on the first control's place would define no scale or angle, a third on their line no transform.
            if (SelectedControl is not { } hit || picks.Count == 2 && (hit.Control.X, hit.Control.Y) == picks[0]
                || picks.Count == 4 && AffineTransform.OnOneLine(picks[0], picks[2], (hit.Control.X, hit.Control.Y)))
                return;
            (x, y) = (hit.Control.X, hit.Control.Y);
        }
        // Likewise the second new place must differ from the first.
        else if (picks.Count == 3 && (x, y) == picks[1])
            return;
        picks.Add((x, y));
        if (picks.Count < (moveAllChoice.IsMove ? 2 : moveAllChoice.IsMoveRotateScale ? 6 : 4))
        {
            StatusText = picks.Count % 2 == 0 ? MiscText.ControlForMoveAllControls : MiscText.NewLocationForMoveAllControls;
            return;
        }
        Func<double, double, (double X, double Y)> transform = moveAllChoice.IsMove ? SimilarityTransform.Translation(picks[0], picks[1]).Apply
            : moveAllChoice.IsMoveRotateScale ? AffineTransform.FromPairs(picks[0], picks[1], picks[2], picks[3], picks[4], picks[5]).Apply
            : SimilarityTransform.FromPairs(picks[0], picks[1], picks[2], picks[3], !moveAllChoice.IsMoveRotate, !moveAllChoice.IsMoveScale).Apply;
        foreach (ControlPoint control in Event.Controls)
            (control.X, control.Y) = transform(control.X, control.Y);
        CancelPicking();
        EventChanged();
    }

    public void CancelPicking()
    {
        if (moveAllChoice == null)
            return;
        moveAllChoice = null;
        StatusText = statusBeforePicking;
        OnPropertyChanged(nameof(IsPicking));
    }

    /// <summary>
    /// Puts a dragged control at its new place. When other courses use it too, asks whether to move it for all of
    /// them or to put a new control there for the shown course only; with "All controls" shown it just moves.
    /// </summary>
    public async Task MoveControlAsync(ControlPoint control, double x, double y)
    {
        Course? course = CurrentCourse;
        if (Event == null)
            return;
        List<string> others = Event.CoursesUsing(control.Id).Where(c => c != course).Select(c => c.Name).ToList();
        if (course != null && others.Count > 0)
        {
            var vm = new MoveControlChoiceDialogViewModel { Code = control.Description, CourseList = string.Join(", ", others) };
            // The dialog sets Choice for every way it closes; its result only separates Cancel.
            await Services.DialogService.ShowDialogAsync(vm);
            if (vm.Choice == MoveControlChoice.Cancel)
                return;
            if (vm.Choice == MoveControlChoice.AddAtNewPosition)
            {
                var added = new ControlPoint { Id = Event.NextControlId(), Kind = control.Kind, Code = control.Code == null ? null : NextFreeCode(), X = x, Y = y };
                Event.Controls.Add(added);
                foreach (List<int> sequence in course.Variations.Select(v => v.Controls).Prepend(course.Controls))
                    for (int i = 0; i < sequence.Count; i++)
                        if (sequence[i] == control.Id)
                            sequence[i] = added.Id;
                // This course's own text lines go with the control it now uses.
                foreach (CourseTextLine line in course.TextLines.Where(l => l.ControlId == control.Id))
                    line.ControlId = added.Id;
                EventChanged();
                SelectedControl = ShownControls.FirstOrDefault(c => c.Control == added);
                return;
            }
        }
        (control.X, control.Y) = (x, y);
        EventChanged();
    }

    /// <summary>The first number from the event's first code that no control has as its code.</summary>
    private string NextFreeCode()
    {
        int code = Event!.FirstCode;
        while (Event.Controls.Any(c => c.Code == code.ToString(CultureInfo.InvariantCulture)))
            code++;
        return code.ToString(CultureInfo.InvariantCulture);
    }
}
