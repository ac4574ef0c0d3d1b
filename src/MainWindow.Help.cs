using Avalonia.Interactivity;

namespace AvPurplePen;

public partial class MainWindow
{
    private void SwitchLanguageMenu_Click(object? sender, RoutedEventArgs e) { }
    private void LicenseMenu_Click(object? sender, RoutedEventArgs e) { }
    private void CrashMenu_Click(object? sender, RoutedEventArgs e) { }
}
