/*
 * Lets the user replace the standard text of description symbols per language and pick which
 * changed symbols appear in a key, each under a name. The symbols and language names are loaded
 * once from a JSON resource embedded in the assembly. The dialog edits copies of the event's
 * custom texts and key, and CommitCurrentEdits assigns those copies to the event. Changing the
 * language or the symbol runs Refresh, which recomputes every shown property under the refreshing
 * flag. ChangeText and ResetToStandard edit the texts for the current language code and then
 * refresh, while the Show key box and the name box write to the key directly.
 */
using System.Collections.ObjectModel;
using System.Text.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using PurplePen.Graphics2D;

namespace PurplePen.ViewModels;

/// <summary>A description symbol with its standard text per description language.</summary>
internal sealed record SymbolInfo(string Id, string Name, Dictionary<string, string> Text);

/// <summary>The symbols data file shipped in this library (Symbols.json): language code to name, and the symbols.</summary>
internal sealed record SymbolData(Dictionary<string, string> Languages, List<SymbolInfo> Symbols)
{
    /// <summary>
    /// Read once, when the type is first used, and then shared by every dialog.
    /// </summary>
    public static SymbolData Instance { get; } = Load();

    private static SymbolData Load()
    {
        using Stream stream = typeof(SymbolData).Assembly.GetManifestResourceStream("PurplePen.Symbols.json")!;
        // Web defaults match the JSON's camelCase names to these properties without regard to
        // case.
        return JsonSerializer.Deserialize<SymbolData>(stream, new JsonSerializerOptions(JsonSerializerDefaults.Web))!;
    }
}

public partial class CustomSymbolItemViewModel : ObservableObject
{
    [ObservableProperty] private string name = "";
    [ObservableProperty] private IGraphicsBitmap? symbolImage;
    [ObservableProperty] private bool isCustomized;
    internal SymbolInfo Symbol { get; init; } = null!;
}

/// <summary>The small dialog that asks for the new text of a symbol.</summary>
public partial class EnterSymbolTextDialogViewModel : ObservableObject
{
    public CustomSymbolItemViewModel? Symbol { get; init; }
    [ObservableProperty] private string text = "";
}

public partial class CustomSymbolTextDialogViewModel : ObservableObject
{
    // Pixel size of a symbol picture; the list shows it at 22 x 22, so it stays sharp at 200%.
    private const int SymbolPixels = 44;
    private readonly EventModel eventModel;
    // The edits, copies of the event's; only CommitCurrentEdits puts them into the event.
    private readonly Dictionary<string, Dictionary<string, string>> texts;
    /// <summary>
    /// Symbol id to the name the key shows for it; a copy of the event's key.
    /// </summary>
    private readonly Dictionary<string, string> key;
    // Set while the shown state is recomputed, so the change handlers don't take it for the user's edits.
    private bool refreshing;

    public ObservableCollection<string> Languages { get; } = new();
    [ObservableProperty] private string? selectedLanguage;
    [ObservableProperty] private bool useAsDefaultLanguage;
    public ObservableCollection<CustomSymbolItemViewModel> Symbols { get; } = new();
    [ObservableProperty] private CustomSymbolItemViewModel? selectedSymbol;
    [ObservableProperty] private string currentText = "";
    [ObservableProperty] private bool isTextCustomizedForSelected;
    [ObservableProperty] private bool resetEnabled;
    [ObservableProperty] private bool showKeyEnabled;
    [ObservableProperty] private bool showKeyChecked;
    [ObservableProperty] private bool showSymbolNameEditor;
    [ObservableProperty] private string symbolNameText = "";
    [ObservableProperty] private bool showCustomizeControls = true;

    public CustomSymbolTextDialogViewModel(EventModel eventModel)
    {
        this.eventModel = eventModel;
        // Each symbol's per-language dictionary is copied too, so edits made before Cancel never
        // reach the event's own dictionaries.
        texts = eventModel.CustomSymbolTexts.ToDictionary(p => p.Key, p => new Dictionary<string, string>(p.Value));
        key = new Dictionary<string, string>(eventModel.CustomSymbolKey);
        var bitmaps = Services.ServiceProvider.GetRequiredService<IBitmapGraphicsTargetProvider>();
        foreach (string language in SymbolData.Instance.Languages.Values)
            Languages.Add(language);
        foreach (SymbolInfo symbol in SymbolData.Instance.Symbols)
            Symbols.Add(new CustomSymbolItemViewModel { Symbol = symbol, Name = symbol.Name, SymbolImage = bitmaps.CreateBlankBitmap(SymbolPixels, SymbolPixels) });
        // Setting the language runs Refresh while no symbol is selected yet, which Refresh allows
        // for. When the event's language code is not in the data, the first language is shown.
        SelectedLanguage = SymbolData.Instance.Languages.GetValueOrDefault(eventModel.DescriptionLanguage) ?? Languages[0];
        SelectedSymbol = Symbols[0];
    }

    /// <summary>
    /// Maps the shown language name back to its code. If no entry has that name, FirstOrDefault
    /// yields a default pair whose Key is null, so the event's own language code is used.
    /// </summary>
    private string LanguageCode => SymbolData.Instance.Languages.FirstOrDefault(p => p.Value == SelectedLanguage).Key ?? eventModel.DescriptionLanguage;

    /// <summary>
    /// Null when the symbol has no custom text in the current language, even if it has one in
    /// another language.
    /// </summary>
    private string? CustomText(SymbolInfo symbol) => texts.GetValueOrDefault(symbol.Id)?.GetValueOrDefault(LanguageCode);

    partial void OnSelectedLanguageChanged(string? value) => Refresh();
    partial void OnSelectedSymbolChanged(CustomSymbolItemViewModel? value) => Refresh();

    partial void OnShowKeyCheckedChanged(bool value)
    {
        // Refresh sets ShowKeyChecked itself; without this guard, that would edit the key and call
        // Refresh again.
        if (refreshing || SelectedSymbol == null)
            return;
        // Checking the box puts the symbol in the key under its current name, and unchecking drops
        // it together with its name.
        if (value)
            key[SelectedSymbol.Symbol.Id] = SelectedSymbol.Name;
        else
            key.Remove(SelectedSymbol.Symbol.Id);
        Refresh();
    }

    partial void OnSymbolNameTextChanged(string value)
    {
        // Name edits are kept only while the symbol is in the key; otherwise the typed name is
        // lost at the next Refresh.
        if (!refreshing && SelectedSymbol != null && key.ContainsKey(SelectedSymbol.Symbol.Id))
            key[SelectedSymbol.Symbol.Id] = value;
    }

    /// <summary>Shows the edits for the selected language and symbol.</summary>
    private void Refresh()
    {
        refreshing = true;
        // Marks every symbol, not only the selected one, since a language change can alter any of
        // them.
        foreach (CustomSymbolItemViewModel item in Symbols)
            item.IsCustomized = CustomText(item.Symbol) != null;
        SymbolInfo? symbol = SelectedSymbol?.Symbol;
        string? custom = symbol == null ? null : CustomText(symbol);
        // The custom text, else the standard text in this language, else the symbol's name.
        CurrentText = custom ?? symbol?.Text.GetValueOrDefault(LanguageCode, symbol.Name) ?? "";
        IsTextCustomizedForSelected = ResetEnabled = custom != null;
        // The key explains symbols whose meaning the event changed, so only those can be put in it.
        ShowKeyEnabled = symbol != null && texts.ContainsKey(symbol.Id);
        ShowKeyChecked = ShowSymbolNameEditor = symbol != null && key.ContainsKey(symbol.Id);
        // A symbol in the key with no stored name shows its own name.
        SymbolNameText = symbol == null ? "" : key.GetValueOrDefault(symbol.Id, symbol.Name);
        refreshing = false;
    }

    [RelayCommand]
    private void ResetToStandard()
    {
        if (SelectedSymbol == null || !texts.TryGetValue(SelectedSymbol.Symbol.Id, out var byLanguage))
            return;
        byLanguage.Remove(LanguageCode);
        // Once no language has a custom text, the symbol is dropped from the key too, because only
        // customized symbols may be in it.
        if (byLanguage.Count == 0)
        {
            texts.Remove(SelectedSymbol.Symbol.Id);
            key.Remove(SelectedSymbol.Symbol.Id);
        }
        Refresh();
    }

    [RelayCommand]
    private async Task ChangeText()
    {
        if (SelectedSymbol == null)
            return;
        var enter = new EnterSymbolTextDialogViewModel { Symbol = SelectedSymbol, Text = CurrentText };
        // A Cancel ends the loop with nothing changed; an empty text warns and shows the dialog
        // again with what was typed.
        while (await Services.DialogService.ShowDialogAsync(enter))
        {
            string text = enter.Text.Trim();
            if (text.Length == 0)
            {
                await MessageBoxDialogViewModel.ShowAsync(MiscText.EnterSymbolText, MessageBoxIcon.Warning);
                continue;
            }
            if (!texts.TryGetValue(SelectedSymbol.Symbol.Id, out var byLanguage))
                texts[SelectedSymbol.Symbol.Id] = byLanguage = new();
            byLanguage[LanguageCode] = text;
            Refresh();
            return;
        }
    }

    /// <summary>Writes the edits made in the dialog into the event; called by OK.</summary>
    public void CommitCurrentEdits()
    {
        // The dictionaries are assigned to the event as they are, so later edits through this
        // dialog would go straight to the event.
        eventModel.CustomSymbolTexts = texts;
        eventModel.CustomSymbolKey = key;
        // The checkbox saves the chosen language as the event's description language.
        if (UseAsDefaultLanguage)
            eventModel.DescriptionLanguage = LanguageCode;
    }
}
