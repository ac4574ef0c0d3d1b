using System;
using System.Globalization;
using Avalonia.Markup.Xaml;
using Avalonia.Metadata;

// Views write {Localize Key} without a prefix, so the default XAML namespace also maps to AvPurplePen.
[assembly: XmlnsDefinition("https://github.com/avaloniaui", "AvPurplePen")]

namespace AvPurplePen;

/// <summary>
/// Markup extension giving the UI text for a key, in the current UI culture.
/// </summary>
public sealed class Localize : MarkupExtension
{
    public Localize(string key)
    {
        Key = key;
    }

    public string Key { get; set; }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        return UIText.ResourceManager.GetString(Key, CultureInfo.CurrentUICulture) ?? Key;
    }
}
