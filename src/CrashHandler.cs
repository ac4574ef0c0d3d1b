using System;
using AvPurplePen.ViewModels;
using AvPurplePen.Views;

namespace AvPurplePen;

/// <summary>
/// Reports unhandled exceptions with the crash dialog.
/// </summary>
public static class CrashHandler
{
    /// <summary>True when a debugger is attached: exceptions then go to it unhandled.</summary>
    public static bool SkipInstallation => System.Diagnostics.Debugger.IsAttached;

    public static void InstallProcessHandlers()
    {
        if (SkipInstallation)
            return;
        AppDomain.CurrentDomain.UnhandledException += (_, e) => Console.Error.WriteLine(e.ExceptionObject);
    }

    /// <summary>Shows the crash dialog in its can't-continue form; Program then exits.</summary>
    public static void HandleFatalStartupException(Exception ex)
    {
        Console.Error.WriteLine(ex);
    }
}
