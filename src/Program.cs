#pragma warning disable CA1416

using System;
using System.Globalization;
using System.IO;
using System.Text.Json;
using Avalonia;
using Avalonia.Threading;
using Microsoft.Extensions.DependencyInjection;
using PurplePen;
using PurplePen.Graphics2D;
using PurplePen.MapModel;
using PurplePen.ViewModels;

namespace AvPurplePen;

internal sealed class Program
{
    [STAThread]
    public static void Main(string[] args)
    {
        // Install process-wide crash handlers before anything else runs.
        CrashHandler.InstallProcessHandlers();

        // When CrashHandler.SkipInstallation is true, the catch filter is false, so startup
        // exceptions propagate unhandled instead of being reported here.
        try
        {
            RegisterServices();

            // Load settings.
            UserSettings.Initialize(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "PurplePen", "PurplePenSettings.json"));

            // Must follow UserSettings.Initialize, because it reads UserSettings.Current.
            InitUILanguage();

            // Make sure our fonts are loaded
            FontDesc.InitializeFonts();

            // Record statistics about our usage.
            Services.ServiceProvider.GetRequiredService<StatisticsReporter>().ReportStatistics();

            // Start app.
            BuildAvaloniaApp()
                .StartWithClassicDesktopLifetime(args);
        }
        catch (Exception ex) when (!CrashHandler.SkipInstallation)
        {
            CrashHandler.HandleFatalStartupException(ex);
            // Exit code 1 signals that startup failed.
            Environment.Exit(1);
        }
    }

    /// <summary>
    /// Register services in our service container.
    /// </summary>
    private static void RegisterServices()
    {
        IServiceCollection serviceCollection = new ServiceCollection();

        // Services needed for ViewModel layer.
        serviceCollection.AddSingleton<IGraphicsBitmapLoader, SkiaBitmapGraphicsLoader>();
        serviceCollection.AddSingleton<IBitmapGraphicsTargetProvider, SkiaBitmapGraphicsTargetProvider>();
        serviceCollection.AddSingleton<IFontLoader>(SkiaFontLoader.Instance);
        serviceCollection.AddSingleton<ITextMetrics, Skia_TextMetrics>();
        serviceCollection.AddSingleton<IFileLoaderProvider, SkiaFileLoaderProvider>();
        serviceCollection.AddSingleton<IPdfWriter, PdfWriter>();
        serviceCollection.AddSingleton<IApplicationIdleService, ApplicationIdleServiceAdapter>();

        // Services needed by the Avalonia UI.
        serviceCollection.AddSingleton<IDialogService, DialogService>();
        serviceCollection.AddSingleton<IUILanguage, UILanguageService>();
        serviceCollection.AddSingleton<IWebsiteLauncher, WebsiteLauncherService>();
        serviceCollection.AddSingleton<IEventDispatcherService, EventDispatcherService>();
        serviceCollection.AddSingleton<StatisticsReporter>();
        // Transient, so each resolution gets a new instance.
        serviceCollection.AddTransient<IPdfLoadingStatus, PdfLoadingUI>();

        serviceCollection.AddHttpClient();
        serviceCollection.ConfigureHttpClientDefaults(httpClientBuilder =>
        {
            // Applies to every HttpClient created through the factory, not only named clients.
            httpClientBuilder.AddStandardResilienceHandler();
        });

        // The provider is built once here, so anything added to serviceCollection afterwards is
        // never visible.
        Services.RegisterServiceProvider(serviceCollection.BuildServiceProvider());
    }

    private static void InitUILanguage()
    {
        // Init language from language setting.
        string? settingLang = UserSettings.Current.UILanguage;
        // A null or empty setting keeps the system UI culture.
        if (!string.IsNullOrEmpty(settingLang))
        {
            // This applies to future threads.
            try
            {
                // Set before the Avalonia app starts so that later threads use this culture.
                // GetCultureInfo throws on an unknown name, which leaves the system default in
                // place.
                CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.GetCultureInfo(settingLang);
            }
            catch (Exception)
            {
                // This can fail if someone hand-modified the UI language setting to be invalid,
                // e.g., "fred".
            }
        }
    }

    // Avalonia configuration, don't remove; also used by visual designer.
    public static AppBuilder BuildAvaloniaApp()
        => AppBuilder.Configure<App>()
            .UsePlatformDetect()
            .LogToTrace();
}
