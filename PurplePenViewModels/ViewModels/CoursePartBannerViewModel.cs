using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace PurplePen.ViewModels;

/// <summary>The banner above the map: variation and part choosers, and the properties button.</summary>
public partial class CoursePartBannerViewModel : ObservableObject
{
    public ObservableCollection<string> AvailableVariations { get; } = new();
    public ObservableCollection<string> AvailableParts { get; } = new();
    [ObservableProperty] private string? currentVariation;
    [ObservableProperty] private int selectedPartIndex;
    [ObservableProperty] private bool enableVariations;
    [ObservableProperty] private bool enableParts;
    [ObservableProperty] private bool enableProperties;
    [ObservableProperty] private bool bannerVisible;

    /// <summary>Raised when the user changes the variation or part.</summary>
    public event Action? SelectionChanged;
    /// <summary>Raised by the Properties button.</summary>
    public event Func<Task>? PropertiesRequested;

    partial void OnCurrentVariationChanged(string? value) => SelectionChanged?.Invoke();
    partial void OnSelectedPartIndexChanged(int value) => SelectionChanged?.Invoke();

    [RelayCommand]
    private Task PropertiesButtonClicked() => PropertiesRequested?.Invoke() ?? Task.CompletedTask;
}
