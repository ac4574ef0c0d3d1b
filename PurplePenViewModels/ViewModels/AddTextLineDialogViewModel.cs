using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public partial class AddTextLineDialogViewModel : ObservableObject
{
    private readonly ControlPoint control;
    private readonly Course? course;

    public AddTextLineDialogViewModel() : this(new ControlPoint(), null) { }

    /// <summary>For a text line on the control; course is the course shown, null while "All controls" is shown.</summary>
    public AddTextLineDialogViewModel(ControlPoint control, Course? course)
    {
        this.control = control;
        this.course = course;
        objectName = control.Description;
        // Without a course there is no "this course" to choose.
        isCoursesEnabled = course != null;
    }

    [ObservableProperty] private string objectName = "";
    // 0: above the object, 1: below it.
    [ObservableProperty] private int positionIndex;
    // 0: all courses, 1: this course only.
    [ObservableProperty] private int coursesIndex;
    [ObservableProperty] private bool isCoursesEnabled = true;
    [ObservableProperty] private string text = "";

    /// <summary>Adds the line on the control (all courses) or on the course (this course only).</summary>
    internal void Apply()
    {
        bool above = PositionIndex == 0;
        if (course == null || CoursesIndex == 0)
            control.TextLines.Add(new TextLine { Text = Text.Trim(), Above = above });
        else
            course.TextLines.Add(new CourseTextLine { ControlId = control.Id, Text = Text.Trim(), Above = above });
    }
}
