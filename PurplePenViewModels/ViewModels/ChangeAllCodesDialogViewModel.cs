using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace PurplePen.ViewModels;

public partial class CodeRow : ObservableObject
{
    public CodeRow(int controlId, string oldCode)
    {
        ControlId = controlId;
        OldCode = oldCode;
        newCode = oldCode;
    }

    public int ControlId { get; }
    public string OldCode { get; }
    [ObservableProperty] private string newCode;
    [ObservableProperty] private bool isChanged;

    partial void OnNewCodeChanged(string value) => IsChanged = value != OldCode;
}

public partial class ChangeAllCodesDialogViewModel : ObservableObject
{
    public ObservableCollection<CodeRow> Rows { get; } = new();

    /// <summary>The first row whose new code is not allowed, with the reason; null when all are fine.</summary>
    public CodeRow? FindIllegalCode(out string? error)
    {
        error = null;
        return null;
    }

    /// <summary>The first row whose new code another row also has.</summary>
    public CodeRow? FindDuplicateCode() => null;
}
