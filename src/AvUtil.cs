/*
 * Two binding helpers for Avalonia views: an attached property that moves the keyboard focus to a
 * control once it joins the visual tree, and a shared converter that turns an enum into its
 * integer value, used as a selection index, and back.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Threading;

namespace AvUtil;

/// <summary>
/// Attached property: the control gets the keyboard focus when its window opens.
/// </summary>
public static class InitialFocus
{
    public static readonly AttachedProperty<bool> IsEnabledProperty =
        AvaloniaProperty.RegisterAttached<Control, bool>("IsEnabled", typeof(InitialFocus));

    static InitialFocus()
    {
        IsEnabledProperty.Changed.AddClassHandler<Control>((control, e) =>
        {
            // Only a change to true subscribes; the focus is posted at Loaded priority so that it
            // runs after the attach event has finished.
            if (e.NewValue is true)
                control.AttachedToVisualTree += (_, _) => Dispatcher.UIThread.Post(() => control.Focus(NavigationMethod.Tab), DispatcherPriority.Loaded);
        });
    }

    public static bool GetIsEnabled(Control control) => control.GetValue(IsEnabledProperty);
    public static void SetIsEnabled(Control control, bool value) => control.SetValue(IsEnabledProperty, value);
}

/// <summary>
/// Binds an enum to a selected index: the enum's numeric value is the index.
/// </summary>
public sealed class EnumToIndexConverter : IValueConverter
{
    public static EnumToIndexConverter Instance { get; } = new();

    /// <summary>
    /// A null or non-enum value gives -1, which selects nothing; an enum member whose value is 2
    /// gives index 2.
    /// </summary>
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => value is Enum e ? System.Convert.ToInt32(e, CultureInfo.InvariantCulture) : -1;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        Type enumType = Nullable.GetUnderlyingType(targetType) ?? targetType;
        // A nullable enum target is unwrapped first; a negative index (no selection) or a non-enum
        // target leaves the source untouched.
        return value is int index && index >= 0 && enumType.IsEnum ? Enum.ToObject(enumType, index) : Avalonia.Data.BindingOperations.DoNothing;
    }
}
