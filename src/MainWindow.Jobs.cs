using Avalonia.Interactivity;

namespace AvPurplePen;

// Menu entries whose dialogs' view models live in this assembly.
public partial class MainWindow
{
    private void PunchCardLayoutMenu_Click(object? sender, RoutedEventArgs e) { }
    private void SwitchLanguageMenu_Click(object? sender, RoutedEventArgs e) { }
    private void LicenseMenu_Click(object? sender, RoutedEventArgs e) { }
    private void CrashMenu_Click(object? sender, RoutedEventArgs e) { }
}
