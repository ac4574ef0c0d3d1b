using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public partial class LoadRow : ObservableObject
{
    public LoadRow(int courseId, string courseName, string loadText)
    {
        CourseId = courseId;
        CourseName = courseName;
        this.loadText = loadText;
    }

    public int CourseId { get; }
    public string CourseName { get; }
    [ObservableProperty] private string loadText;
}

public partial class CourseLoadDialogViewModel : ObservableObject
{
    private readonly EventModel eventModel;

    /// <summary>One row per course of the event, with its load (empty when none is set).</summary>
    public CourseLoadDialogViewModel(EventModel eventModel)
    {
        this.eventModel = eventModel;
        foreach (Course course in eventModel.Courses)
            Rows.Add(new LoadRow(course.Id, course.Name, course.Load?.ToString(CultureInfo.CurrentCulture) ?? ""));
    }

    public ObservableCollection<LoadRow> Rows { get; } = new();

    /// <summary>The first row whose text is neither empty nor a whole number of 0 or more.</summary>
    public LoadRow? FindInvalidLoad() => Rows.FirstOrDefault(r => r.LoadText.Trim().Length > 0 && ParseLoad(r.LoadText) == null);

    /// <summary>Stores the loads on the courses; an empty text removes the load.</summary>
    internal void Apply()
    {
        foreach (LoadRow row in Rows)
            eventModel.Courses.Find(c => c.Id == row.CourseId)!.Load = ParseLoad(row.LoadText);
    }

    // NumberStyles.None: digits only, so signs, fractions and separators are refused.
    private static int? ParseLoad(string text) =>
        int.TryParse(text.Trim(), NumberStyles.None, CultureInfo.CurrentCulture, out int load) ? load : null;
}
