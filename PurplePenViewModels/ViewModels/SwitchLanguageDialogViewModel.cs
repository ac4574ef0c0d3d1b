/*
 * Holds the languages offered and the one selected in the language dialog.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

/// <summary>
/// Pairs a shown name with the code that identifies the language.
/// </summary>
public record LanguageItem(string DisplayName, string Code);

public partial class SwitchLanguageDialogViewModel : ObservableObject
{
    /// <summary>
    /// Set once when the dialog is built; empty by default.
    /// </summary>
    public IReadOnlyList<LanguageItem> AvailableLanguages { get; init; } = Array.Empty<LanguageItem>();
    [ObservableProperty] private LanguageItem? selectedLanguage;
}
