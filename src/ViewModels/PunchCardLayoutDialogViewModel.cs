using CommunityToolkit.Mvvm.ComponentModel;
using PurplePen;

namespace AvPurplePen.ViewModels;

public partial class PunchCardLayoutDialogViewModel : ObservableObject
{
    /// <summary>The event's punch-card layout; the two directions make one of the four box orders.</summary>
    public PunchCardLayoutDialogViewModel(EventModel ev)
    {
        boxesAcross = ev.PunchBoxesAcross;
        boxesDown = ev.PunchBoxesDown;
        isOrderLRBT = ev.PunchLeftToRight && !ev.PunchTopToBottom;
        isOrderRLBT = !ev.PunchLeftToRight && !ev.PunchTopToBottom;
        isOrderLRTB = ev.PunchLeftToRight && ev.PunchTopToBottom;
        isOrderRLTB = !ev.PunchLeftToRight && ev.PunchTopToBottom;
    }

    [ObservableProperty] private decimal? boxesAcross;
    [ObservableProperty] private decimal? boxesDown;
    [ObservableProperty] private bool isOrderLRBT;
    [ObservableProperty] private bool isOrderRLBT;
    [ObservableProperty] private bool isOrderLRTB;
    [ObservableProperty] private bool isOrderRLTB;

    /// <summary>Stores the layout on the event; an emptied box count keeps the old one.</summary>
    internal void Apply(EventModel ev)
    {
        ev.PunchBoxesAcross = (int)(BoxesAcross ?? ev.PunchBoxesAcross);
        ev.PunchBoxesDown = (int)(BoxesDown ?? ev.PunchBoxesDown);
        ev.PunchLeftToRight = IsOrderLRBT || IsOrderLRTB;
        ev.PunchTopToBottom = IsOrderLRTB || IsOrderRLTB;
    }
}
