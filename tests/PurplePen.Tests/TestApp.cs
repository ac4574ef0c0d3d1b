using Avalonia;
using Avalonia.Headless;
using Microsoft.Extensions.DependencyInjection;
using PurplePen.Graphics2D;
using PurplePen.ViewModels;

[assembly: AvaloniaTestApplication(typeof(PurplePen.Tests.TestApp))]

namespace PurplePen.Tests;

/// <summary>The program's App, run headless, with the services the views and view models reach.</summary>
public static class TestApp
{
    public static AppBuilder BuildAvaloniaApp()
    {
        var services = new ServiceCollection();
        services.AddSingleton<IDialogService, AvPurplePen.DialogService>();
        services.AddSingleton<IGraphicsBitmapLoader, SkiaBitmapGraphicsLoader>();
        services.AddSingleton<IBitmapGraphicsTargetProvider, SkiaBitmapGraphicsTargetProvider>();
        services.AddSingleton<IFontLoader>(SkiaFontLoader.Instance);
        services.AddHttpClient();
        Services.RegisterServiceProvider(services.BuildServiceProvider());
        return AppBuilder.Configure<AvPurplePen.App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
    }
}
