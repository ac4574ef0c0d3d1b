using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public partial class UnusedControlItem : ObservableObject
{
    public UnusedControlItem(int controlId, string description)
    {
        ControlId = controlId;
        Description = description;
    }

    public int ControlId { get; }
    public string Description { get; }
    [ObservableProperty] private bool isChecked = true;
}

public partial class UnusedControlsViewModel : ObservableObject
{
    public ObservableCollection<UnusedControlItem> UnusedItems { get; } = new();
}
