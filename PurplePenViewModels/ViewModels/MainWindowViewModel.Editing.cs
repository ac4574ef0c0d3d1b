/*
 * Holds the editing commands of the main window. Most of them build a dialog view model from the
 * event or the current course and pass it to EditAsync, which shows the dialog and, on OK, runs
 * the given apply step and then EventChanged. The other commands check their own case before or
 * after showing a dialog.
 */
using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

public partial class MainWindowViewModel
{
    [RelayCommand]
    private async Task ChangeCodes()
    {
        if (Event != null)
            await EditAsync(new ChangeAllCodesDialogViewModel(Event), vm => vm.Apply());
    }

    [RelayCommand]
    private async Task CourseLoad()
    {
        if (Event != null)
            await EditAsync(new CourseLoadDialogViewModel(Event), vm => vm.Apply());
    }

    [RelayCommand]
    private async Task CourseAppearance()
    {
        if (Event != null)
            await EditAsync(new ColorChooserDialogViewModel(Event.PurpleColor), vm => Event.PurpleColor = vm.Color);
    }

    [RelayCommand]
    private async Task RemoveUnusedControls()
    {
        if (Event == null)
            return;
        // When nothing is unused, only a message is shown and the event stays unchanged.
        var vm = new UnusedControlsViewModel(Event);
        if (vm.UnusedItems.Count == 0)
            await MessageBoxDialogViewModel.ShowAsync(MiscText.NoUnusedControls, MessageBoxIcon.Information);
        else
            await EditAsync(vm, v => v.Apply());
    }

    [RelayCommand(CanExecute = nameof(CanSelectVariations))]
    private async Task SelectVariations()
    {
        if (CurrentCourse is { Variations.Count: > 0 } course)
            await EditAsync(new SelectVariationsDialogViewModel(course), vm => vm.Apply());
    }

    /// <summary>
    /// Re-evaluated whenever SelectedCourse changes, through NotifyCanExecuteChangedFor.
    /// </summary>
    private bool CanSelectVariations => CurrentCourse is { Variations.Count: > 0 };

    // Add > Text Line, on the selected control; an empty text is refused and the dialog shown again.
    [RelayCommand(CanExecute = nameof(CanAddTextLine))]
    private async Task AddTextLine()
    {
        if (SelectedControl == null)
            return;
        var vm = new AddTextLineDialogViewModel(SelectedControl.Control, CurrentCourse);
        // Cancel ends the loop; an empty or blank text shows a warning and then reopens the same
        // dialog with its text kept.
        while (await Services.DialogService.ShowDialogAsync(vm))
        {
            if (!string.IsNullOrWhiteSpace(vm.Text))
            {
                // Apply and EventChanged run only here, so a cancelled dialog leaves the event as
                // it was.
                vm.Apply();
                EventChanged();
                return;
            }
            await MessageBoxDialogViewModel.ShowAsync(MiscText.EmptyTextLine, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// Re-evaluated whenever SelectedControl changes, through NotifyCanExecuteChangedFor.
    /// </summary>
    private bool CanAddTextLine => SelectedControl != null;

    /// <summary>The variations the banner offers: the course's chosen ones when it has chosen some in Select Variations.</summary>
    private static IEnumerable<Variation> ShownVariations(Course course) =>
        course.VariationChoice == VariationChoiceMode.ChosenVariations && course.ChosenVariations.Count > 0
            ? course.Variations.Where(v => course.ChosenVariations.Contains(v.Name)) : course.Variations;
}
