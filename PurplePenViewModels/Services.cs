using Microsoft.Extensions.DependencyInjection;
using PurplePen.ViewModels;

namespace PurplePen;

/// <summary>
/// The one service locator: Program registers the provider once at start; views and view models
/// reach the registered services through it.
/// </summary>
public static class Services
{
    public static IServiceProvider ServiceProvider { get; private set; } = new ServiceCollection().BuildServiceProvider();

    public static void RegisterServiceProvider(IServiceProvider serviceProvider)
    {
        ServiceProvider = serviceProvider;
    }

    public static IDialogService DialogService => ServiceProvider.GetRequiredService<IDialogService>();
    public static IWebsiteLauncher WebsiteLauncher => ServiceProvider.GetRequiredService<IWebsiteLauncher>();
}
