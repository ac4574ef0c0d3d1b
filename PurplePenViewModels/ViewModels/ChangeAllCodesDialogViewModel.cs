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
    private readonly EventModel eventModel;

    /// <summary>One row per control of the event that has a code.</summary>
    public ChangeAllCodesDialogViewModel(EventModel eventModel)
    {
        this.eventModel = eventModel;
        foreach (ControlPoint control in eventModel.Controls)
            if (control.Code != null)
                Rows.Add(new CodeRow(control.Id, control.Code));
    }

    public ObservableCollection<CodeRow> Rows { get; } = new();

    /// <summary>The first row whose new code is not allowed, with the reason; null when all are fine.</summary>
    public CodeRow? FindIllegalCode(out string? error)
    {
        error = null;
        // Codes left as they were were accepted when made, so only edited ones are checked.
        foreach (CodeRow row in Rows.Where(r => r.IsChanged))
            if ((error = CodeError(row.NewCode, true)) != null)
                return row;
        return null;
    }

    /// <summary>The first row whose new code another row also has; an edited row is named before an unchanged one.</summary>
    public CodeRow? FindDuplicateCode() =>
        Rows.Where(r => Rows.Any(o => o != r && o.NewCode == r.NewCode)).OrderBy(r => !r.IsChanged).FirstOrDefault();

    /// <summary>Gives the controls their new codes.</summary>
    internal void Apply()
    {
        foreach (CodeRow row in Rows.Where(r => r.IsChanged))
            eventModel.FindControl(row.ControlId)!.Code = row.NewCode;
    }

    /// <summary>Why the code is not allowed, or null when it is.</summary>
    private string? CodeError(string code, bool checkInverted)
    {
        if (string.IsNullOrWhiteSpace(code))
            return MiscText.EnterCode;
        if (!code.All(char.IsLetterOrDigit))
            return string.Format(MiscText.BadCodeCharacters, code);
        if (code.Length > 3)
            return string.Format(MiscText.CodeTooLong, code);
        if (code.All(char.IsAsciiDigit) && int.Parse(code) < eventModel.FirstCode)
            return string.Format(MiscText.CodeBelowFirstCode, code, eventModel.FirstCode);
        // A punch hung upside down must not read as another code that could be in use.
        if (checkInverted && eventModel.DisallowInvertibleCodes && Inverted(code) is { } other && other != code && CodeError(other, false) == null)
            return string.Format(MiscText.InvertibleCode, code, other);
        return null;
    }

    /// <summary>The code as read rotated by 180 degrees, or null when a character has no such reading.</summary>
    private static string? Inverted(string code)
    {
        const string digits = "01689", rotated = "01986";
        char[] chars = code.Reverse().Select(c => digits.IndexOf(c) is int i and >= 0 ? rotated[i] : '\0').ToArray();
        return chars.Contains('\0') ? null : new string(chars);
    }
}
