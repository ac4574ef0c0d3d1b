/*
 * Starts the desktop application: loads the XAML resources, creates the main window, and once it
 * is shown opens the event file named on the command line, then checks for updates.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;

namespace AvPurplePen;

public partial class App : Application
{
    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        // Only a classic desktop lifetime gets a main window here.
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var window = new MainWindow();
            desktop.MainWindow = window;
            // The event file named on the command line is opened once the window shows.
            string? fileName = desktop.Args is { Length: > 0 } args ? args[0] : null;
            // The update check waits until StartAsync has finished opening the event.
            window.Opened += async (_, _) =>
            {
                await window.StartAsync(fileName);
                await PurplePen.UpdateChecker.CheckAndShowAsync();
            };
        }
        // Called after the window is set up, so the base class sees the main window.
        base.OnFrameworkInitializationCompleted();
    }
}
