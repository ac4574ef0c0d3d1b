using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public partial class MoveAllControlsViewModel : ObservableObject
{
    [ObservableProperty] private bool isMove = true;
    [ObservableProperty] private bool isMoveScale;
    [ObservableProperty] private bool isMoveRotate;
    [ObservableProperty] private bool isMoveRotateScale;

    // One choice at a time, also when set from code rather than by the dialog's radio group.
    partial void OnIsMoveChanged(bool value) { if (value) Choose(0); }
    partial void OnIsMoveScaleChanged(bool value) { if (value) Choose(1); }
    partial void OnIsMoveRotateChanged(bool value) { if (value) Choose(2); }
    partial void OnIsMoveRotateScaleChanged(bool value) { if (value) Choose(3); }

    private void Choose(int choice)
    {
        IsMove = choice == 0;
        IsMoveScale = choice == 1;
        IsMoveRotate = choice == 2;
        IsMoveRotateScale = choice == 3;
    }
}
