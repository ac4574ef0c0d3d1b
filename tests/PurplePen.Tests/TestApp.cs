using System.Reflection;
using Avalonia;
using Avalonia.Headless;

[assembly: AvaloniaTestApplication(typeof(PurplePen.Tests.TestApp))]

namespace PurplePen.Tests;

/// <summary>The program's App, run headless, with the services Program registers.</summary>
public static class TestApp
{
    public static AppBuilder BuildAvaloniaApp()
    {
        CallProgram("RegisterServices");
        return AppBuilder.Configure<AvPurplePen.App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
    }

    /// <summary>Runs one of Program's private start-up steps.</summary>
    public static void CallProgram(string method) =>
        typeof(AvPurplePen.App).Assembly.GetType("AvPurplePen.Program")!
            .GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, null);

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
