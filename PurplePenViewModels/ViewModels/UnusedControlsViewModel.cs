/*
 * Finds the event's controls that no course uses and lists them as checkable items, all checked at
 * first. Apply removes the checked ones from the event's control list; nothing is changed until
 * Apply runs.
 */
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
    /// <summary>
    /// Starts checked, so Apply removes every listed control unless the user unchecks it.
    /// </summary>
    [ObservableProperty] private bool isChecked = true;
}

public partial class UnusedControlsViewModel : ObservableObject
{
    private readonly EventModel eventModel;

    /// <summary>Lists every control that no course uses, in its main sequence or a variation.</summary>
    public UnusedControlsViewModel(EventModel eventModel)
    {
        this.eventModel = eventModel;
        foreach (ControlPoint control in eventModel.Controls)
            if (!eventModel.CoursesUsing(control.Id).Any())
                UnusedItems.Add(new UnusedControlItem(control.Id, control.Description));
    }

    public ObservableCollection<UnusedControlItem> UnusedItems { get; } = new();

    /// <summary>Removes the checked controls from the event.</summary>
    internal void Apply()
    {
        // A set of ids keeps each RemoveAll check a single lookup.
        var ids = UnusedItems.Where(i => i.IsChecked).Select(i => i.ControlId).ToHashSet();
        eventModel.Controls.RemoveAll(c => ids.Contains(c.Id));
    }
}
