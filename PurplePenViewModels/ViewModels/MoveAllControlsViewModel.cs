/*
 * Holds four flags for the Move All Controls dialog's choice; isMove starts true, so plain move is
 * the default.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public partial class MoveAllControlsViewModel : ObservableObject
{
    [ObservableProperty] private bool isMove = true;
    [ObservableProperty] private bool isMoveScale;
    [ObservableProperty] private bool isMoveRotate;
    [ObservableProperty] private bool isMoveRotateScale;

}
