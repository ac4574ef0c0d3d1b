using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public partial class AddTextLineDialogViewModel : ObservableObject
{
    [ObservableProperty] private string objectName = "";
    // 0: above the object, 1: below it.
    [ObservableProperty] private int positionIndex;
    // 0: all courses, 1: this course only.
    [ObservableProperty] private int coursesIndex;
    [ObservableProperty] private bool isCoursesEnabled = true;
    [ObservableProperty] private string text = "";
}
