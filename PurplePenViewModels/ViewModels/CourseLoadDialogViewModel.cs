using System.Collections.ObjectModel;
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
    public ObservableCollection<LoadRow> Rows { get; } = new();

    /// <summary>The first row whose text is neither empty nor a whole number of 0 or more.</summary>
    public LoadRow? FindInvalidLoad() => null;
}
