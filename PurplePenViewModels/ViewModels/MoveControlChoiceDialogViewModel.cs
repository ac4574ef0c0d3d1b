using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public enum MoveControlChoice { MoveToNewPosition, AddAtNewPosition, Cancel }

public partial class MoveControlChoiceDialogViewModel : ObservableObject
{
    [ObservableProperty] private string code = "";
    /// <summary>Names of the other courses that use the control.</summary>
    [ObservableProperty] private string courseList = "";
    public MoveControlChoice Choice { get; set; } = MoveControlChoice.Cancel;
}
