using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

/// <summary>An entry of the course list; Course is null for "All controls".</summary>
public record CourseItem(string Name, Course? Course)
{
    public override string ToString() => Name;
}

/// <summary>A control as shown on the map pane and in the list, in course order.</summary>
public record ShownControl(ControlPoint Control, string Label, string TextLines)
{
    public override string ToString() => TextLines.Length == 0 ? Label : Label + "   " + TextLines;
}

/// <summary>The main window: the open event, the shown course and its controls, and the menu's commands.</summary>
public partial class MainWindowViewModel : ObservableObject
{
    public MainWindowViewModel()
    {
        Banner.SelectionChanged += UpdateShownControls;
        Banner.PropertiesRequested += ShowPropertiesAsync;
    }

    public EventModel? Event { get; private set; }
    public string? FileName { get; private set; }
    [ObservableProperty] private bool isDirty;
    [ObservableProperty] private string windowTitle = "";
    [ObservableProperty] private string statusText = "";
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(SelectVariationsCommand))] private CourseItem? selectedCourse;
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(AddTextLineCommand))] private ShownControl? selectedControl;
    public ObservableCollection<CourseItem> Courses { get; } = new();
    public ObservableCollection<ShownControl> ShownControls { get; } = new();
    public CoursePartBannerViewModel Banner { get; } = new();
    public bool HasEvent => Event != null;

    /// <summary>The picture the map pane shows: the map file when it is a bitmap, its converted bitmap when a PDF, else null.</summary>
    public string? MapBitmapFile => Event == null || MapFileChecker.IsVector(Event.MapFile) ? null
        : MapFileChecker.IsPdf(Event.MapFile) ? MapFileChecker.PdfBitmapFile(Event.MapFile, EventFolder)
        : Path.Combine(EventFolder, Event.MapFile);

    /// <summary>The course shown, or null when "All controls" (or nothing) is shown.</summary>
    public Course? CurrentCourse => SelectedCourse?.Course;

    /// <summary>Raised when the map pane must redraw (event changed, selection, shown controls).</summary>
    public event Action? MapChanged;

    /// <summary>Opens an event file; a file that can't be read leaves the window empty and returns the error.</summary>
    public string? OpenFile(string fileName)
    {
        try
        {
            SetEvent(EventModel.Load(fileName), Path.GetFullPath(fileName));
            return null;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or System.Text.Json.JsonException or InvalidDataException)
        {
            SetEvent(null, null);
            return ex.Message;
        }
    }

    public void SetEvent(EventModel? eventModel, string? fileName, bool dirty = false)
    {
        Event = eventModel;
        FileName = fileName;
        IsDirty = dirty;
        OnPropertyChanged(nameof(HasEvent));
        RefreshCourses();
    }

    public void Save()
    {
        if (Event == null || FileName == null)
            return;
        Event.Save(FileName);
        IsDirty = false;
    }

    /// <summary>Asks to save unsaved changes; false when the user cancels (the window stays open).</summary>
    public async Task<bool> ConfirmCloseAsync()
    {
        if (!IsDirty)
            return true;
        MessageBoxButton answer = await MessageBoxDialogViewModel.ShowAsync(MiscText.SaveChanges, MessageBoxIcon.Question, MessageBoxButtons.YesNoCancel);
        if (answer == MessageBoxButton.Cancel)
            return false;
        if (answer == MessageBoxButton.Yes)
            Save();
        return true;
    }

    /// <summary>Called after every change to the event: marks it unsaved and refreshes what is shown.</summary>
    public void EventChanged()
    {
        IsDirty = true;
        RefreshCourses();
    }

    partial void OnIsDirtyChanged(bool value) => UpdateTitle();

    private void UpdateTitle()
    {
        WindowTitle = FileName == null ? "" : Path.GetFileName(FileName) + (IsDirty ? "*" : "");
    }

    private void RefreshCourses()
    {
        int? selectedId = SelectedCourse?.Course?.Id;
        // Clearing the course list clears the selections through the bindings; both are restored below.
        int? selectedControlId = SelectedControl?.Control.Id;
        Courses.Clear();
        if (Event != null)
        {
            Courses.Add(new CourseItem(MiscText.AllControls, null));
            foreach (Course course in Event.Courses)
                Courses.Add(new CourseItem(course.Name, course));
        }
        // The same course again, else "All controls".
        SelectedCourse = Courses.FirstOrDefault(c => c.Course != null && c.Course.Id == selectedId) ?? Courses.FirstOrDefault();
        UpdateTitle();
        UpdateBanner();
        UpdateShownControls();
        SelectedControl = ShownControls.FirstOrDefault(c => c.Control.Id == selectedControlId);
    }

    partial void OnSelectedCourseChanged(CourseItem? value)
    {
        UpdateBanner();
        UpdateShownControls();
    }

    partial void OnSelectedControlChanged(ShownControl? value) => MapChanged?.Invoke();

    private bool updatingBanner;

    private void UpdateBanner()
    {
        updatingBanner = true;
        Course? course = CurrentCourse;
        string? variation = Banner.CurrentVariation;
        Banner.AvailableVariations.Clear();
        if (course != null)
            foreach (Variation v in ShownVariations(course))
                Banner.AvailableVariations.Add(v.Name);
        Banner.EnableVariations = Banner.AvailableVariations.Count > 0;
        Banner.CurrentVariation = Banner.AvailableVariations.Contains(variation ?? "") ? variation : Banner.AvailableVariations.FirstOrDefault();

        int part = Banner.SelectedPartIndex;
        Banner.AvailableParts.Clear();
        int partCount = course == null ? 1 : SplitIntoParts(SequenceOf(course)).Count;
        if (partCount > 1)
        {
            Banner.AvailableParts.Add(MiscText.AllParts);
            for (int i = 1; i <= partCount; i++)
                Banner.AvailableParts.Add(string.Format(MiscText.PartXOfY, i, partCount));
        }
        Banner.EnableParts = partCount > 1;
        // Refilling the list leaves the part chooser without a selection, and an unchanged index would not reach it;
        // passing through -1 makes it show the part again (the first entry when the old one is gone).
        Banner.SelectedPartIndex = -1;
        Banner.SelectedPartIndex = part >= 0 && part < Banner.AvailableParts.Count ? part : 0;
        Banner.EnableProperties = SelectedCourse != null && course == null;
        Banner.BannerVisible = Banner.EnableVariations || Banner.EnableParts || Banner.EnableProperties;
        updatingBanner = false;
    }

    /// <summary>The control sequence of the course, or of its variation chosen in the banner.</summary>
    private List<int> SequenceOf(Course course)
    {
        Variation? variation = course.Variations.Find(v => v.Name == Banner.CurrentVariation);
        return variation?.Controls ?? course.Controls;
    }

    /// <summary>The stretches between map exchanges; each exchange ends one part and starts the next.</summary>
    private List<List<int>> SplitIntoParts(List<int> sequence)
    {
        var parts = new List<List<int>> { new() };
        foreach (int id in sequence)
        {
            parts[^1].Add(id);
            if (Event?.FindControl(id)?.Kind == ControlKind.MapExchange && id != sequence[^1])
                parts.Add(new List<int> { id });
        }
        return parts;
    }

    private void UpdateShownControls()
    {
        if (updatingBanner)
            return;
        int? selectedId = SelectedControl?.Control.Id;
        ShownControls.Clear();
        if (Event != null && SelectedCourse != null)
        {
            Course? course = CurrentCourse;
            if (course == null)
            {
                foreach (ControlPoint control in Event.Controls)
                    ShownControls.Add(MakeShownControl(control, null, 0));
            }
            else
            {
                List<int> sequence = SequenceOf(course);
                List<List<int>> parts = SplitIntoParts(sequence);
                if (Banner.SelectedPartIndex > 0 && Banner.SelectedPartIndex <= parts.Count)
                    sequence = parts[Banner.SelectedPartIndex - 1];
                int number = 0;
                foreach (int id in sequence)
                    if (Event.FindControl(id) is { } control)
                        ShownControls.Add(MakeShownControl(control, course, control.Kind == ControlKind.Normal ? ++number : 0));
            }
        }
        SelectedControl = ShownControls.FirstOrDefault(c => c.Control.Id == selectedId);
        MapChanged?.Invoke();
    }

    private static ShownControl MakeShownControl(ControlPoint control, Course? course, int number)
    {
        var lines = control.TextLines.Select(t => (t.Above, t.Text)).ToList();
        if (course != null)
            lines.AddRange(course.TextLines.Where(t => t.ControlId == control.Id).Select(t => (t.Above, t.Text)));
        string text = string.Join("  ", lines.Select(l => (l.Above ? "↑ " : "↓ ") + l.Text));
        string label = number > 0 ? $"{number}. {control.Description}" : control.Description;
        return new ShownControl(control, label, text);
    }

    /// <summary>Selects the shown control at the map position, or nothing.</summary>
    public void SelectControlAt(double x, double y, double radius)
    {
        SelectedControl = ShownControls.FirstOrDefault(c => Math.Pow(c.Control.X - x, 2) + Math.Pow(c.Control.Y - y, 2) <= radius * radius);
    }

    [RelayCommand]
    private void SaveFile() => Save();

    // The banner's Properties button while "All controls" is shown.
    private async Task ShowPropertiesAsync()
    {
        if (Event == null || CurrentCourse != null)
            return;
        var vm = new AllControlsPropertiesDialogViewModel
        {
            PrintScaleText = Event.AllControlsPrintScale.ToString(System.Globalization.CultureInfo.CurrentCulture),
            DescriptionKind = Event.AllControlsDescKind,
        };
        await EditAsync(vm, v =>
        {
            Event.AllControlsPrintScale = float.Parse(v.PrintScaleText, System.Globalization.CultureInfo.CurrentCulture);
            Event.AllControlsDescKind = v.DescriptionKind;
        });
    }

    /// <summary>Shows the dialog; on OK applies its result to the event.</summary>
    private async Task EditAsync<T>(T viewModel, Action<T> apply) where T : notnull
    {
        if (!await Services.DialogService.ShowDialogAsync(viewModel))
            return;
        apply(viewModel);
        EventChanged();
    }
}
