using System.Reflection;
using Avalonia;
using Avalonia.Headless;
using Microsoft.Extensions.DependencyInjection;
using PurplePen.ViewModels;

[assembly: AvaloniaTestApplication(typeof(PurplePen.Tests.TestApp))]
// Tests share the program's static state (services, settings, culture), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PurplePen.Tests;

/// <summary>The program's App, run headless, with the services Program registers.</summary>
public static class TestApp
{
    public static AppBuilder BuildAvaloniaApp()
    {
        RegisterProgramServices();
        return AppBuilder.Configure<AvPurplePen.App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
    }

    private static bool servicesRegistered;

    /// <summary>Program's service registrations, once, for plain tests as well as headless ones.</summary>
    public static void RegisterProgramServices()
    {
        if (!servicesRegistered)
            CallProgram("RegisterServices");
        servicesRegistered = true;
    }

    /// <summary>Runs one of Program's private start-up steps.</summary>
    public static void CallProgram(string method) =>
        typeof(AvPurplePen.App).Assembly.GetType("AvPurplePen.Program")!
            .GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, null);

    /// <summary>
    /// Answers the program's dialogs in a test: each shown view model goes to the answer function; the
    /// program's own services stay in place for everything else.
    /// </summary>
    public static IDisposable AnswerDialogs(Func<object, bool> answer)
    {
        RegisterProgramServices();
        IServiceProvider program = Services.ServiceProvider;
        var services = new ServiceCollection();
        services.AddSingleton<IDialogService>(new AnsweringDialogs(answer));
        Services.RegisterServiceProvider(new FallbackProvider(services.BuildServiceProvider(), program));
        return new Restore(() => Services.RegisterServiceProvider(program));
    }

    // The program's dialog service, but every dialog it shows is answered by the test.
    private sealed class AnsweringDialogs(Func<object, bool> answer) : AvPurplePen.DialogService, IDialogService
    {
        Task<bool> IDialogService.ShowDialogAsync(object viewModel) => Task.FromResult(answer(viewModel));
    }

    private sealed class FallbackProvider(IServiceProvider first, IServiceProvider second) : IServiceProvider
    {
        public object? GetService(Type serviceType) => first.GetService(serviceType) ?? second.GetService(serviceType);
    }

    private sealed class Restore(Action action) : IDisposable
    {
        public void Dispose() => action();
    }

    /// <summary>The main window's view model on a writable copy of the test event, showing the named course.</summary>
    public static MainWindowViewModel OpenTestEvent(string? course = null)
    {
        var main = new MainWindowViewModel();
        Assert.Null(main.OpenFile(CopyOfData("TestEvent.json")));
        if (course != null)
            main.SelectedCourse = main.Courses.First(c => c.Name == course);
        return main;
    }

    public static string DataFile(string name) => Path.Combine(AppContext.BaseDirectory, "Data", name);

    /// <summary>A copy of a test data file in a new temporary folder, so a test may change it.</summary>
    public static string CopyOfData(string name)
    {
        string dir = Directory.CreateTempSubdirectory("pptest").FullName;
        foreach (string file in Directory.GetFiles(Path.GetDirectoryName(DataFile(name))!))
            File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
        return Path.Combine(dir, name);
    }
}
