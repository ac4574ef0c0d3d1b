using Avalonia.Interactivity;

namespace AvPurplePen;

public partial class MainWindow
{
    private void PunchCardLayoutMenu_Click(object? sender, RoutedEventArgs e) { }
}
