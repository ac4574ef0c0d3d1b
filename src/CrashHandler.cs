using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Threading;
using AvPurplePen.ViewModels;
using AvPurplePen.Views;
using PurplePen;
using PurplePen.ViewModels;

namespace AvPurplePen;

/// <summary>
/// Reports unhandled exceptions with the crash dialog.
/// </summary>
public static class CrashHandler
{
    private static readonly TimeSpan sendReportTimeout = TimeSpan.FromSeconds(15);
    private const string snapshotFileName = "snapshot.json";

    /// <summary>Where unsaved work of a crashed run waits for the next start, one folder per snapshot.</summary>
    internal static string RecoveryFolder { get; set; } =
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PurplePen", "Recovery");

    /// <summary>True when a debugger is attached: exceptions then go to it unhandled.</summary>
    public static bool SkipInstallation => System.Diagnostics.Debugger.IsAttached;

    public static void InstallProcessHandlers()
    {
        if (SkipInstallation)
            return;
        AppDomain.CurrentDomain.UnhandledException += (_, e) => Console.Error.WriteLine(e.ExceptionObject);
        Dispatcher.UIThread.UnhandledException += (_, e) =>
        {
            // The UI thread keeps running; the dialog lets the user decide what happens next.
            e.Handled = true;
            // Event handlers are called through reflection, which wraps what they throw.
            Exception exception = e.Exception is TargetInvocationException { InnerException: { } thrown } ? thrown : e.Exception;
            Console.Error.WriteLine(exception);
            var main = (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.MainWindow as MainWindow;
            _ = ShowCrashDialogAsync(exception, true, main?.ViewModel);
        };
    }

    /// <summary>Shows the crash dialog in its can't-continue form; Program then exits.</summary>
    public static void HandleFatalStartupException(Exception ex)
    {
        Console.Error.WriteLine(ex);
        try
        {
            // A failure before the Avalonia app started: set it up just for the dialog.
            if (Application.Current == null)
                Program.BuildAvaloniaApp().SetupWithoutStarting();
            using var closed = new CancellationTokenSource();
            Dispatcher.UIThread.Post(async () =>
            {
                try
                {
                    await ShowCrashDialogAsync(ex, false, null);
                }
                finally
                {
                    closed.Cancel();
                }
            });
            Dispatcher.UIThread.MainLoop(closed.Token);
        }
        catch (Exception)
        {
            // No display, or the UI itself is what failed: the printed error is all there is.
        }
    }

    /// <summary>Saves unsaved work, shows the crash dialog and carries out the user's choice.</summary>
    internal static async Task ShowCrashDialogAsync(Exception ex, bool canContinue, MainWindowViewModel? main)
    {
        string? snapshot = main == null ? null : WriteRecoverySnapshot(main);
        var viewModel = new CrashDialogViewModel
        {
            ExceptionText = ex.ToString(),
            CanContinue = canContinue,
            HasRecoverableChanges = snapshot != null,
        };
        await Services.DialogService.ShowDialogAsync(viewModel);
        if (viewModel.Result == CrashDialogResult.Restart)
        {
            // The dialog has sent the report already; unsaved work is in the snapshot.
            Restart(main?.FileName);
            if (canContinue)
                Environment.Exit(0);
            return;
        }
        // Still running with the changes in memory: after a normal exit (which asks to save) the snapshot is not needed.
        if (snapshot != null && Application.Current?.ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
            desktop.Exit += (_, _) => { if (Directory.Exists(snapshot)) Directory.Delete(snapshot, true); };
        if (viewModel.Result == CrashDialogResult.SendAndContinue)
            await viewModel.SendReportAsync(sendReportTimeout);
    }

    /// <summary>Starts the program again on the same event file.</summary>
    private static void Restart(string? fileName)
    {
        var start = new ProcessStartInfo(Environment.ProcessPath!);
        // Run as "dotnet AvPurplePen.dll", the program's assembly comes first.
        if (Path.GetFileNameWithoutExtension(Environment.ProcessPath) == "dotnet")
            start.ArgumentList.Add(typeof(CrashHandler).Assembly.Location);
        if (fileName != null)
            start.ArgumentList.Add(fileName);
        Process.Start(start);
    }

    /// <summary>Writes the open event's unsaved changes to a new recovery folder, returned; null when there are none or it fails.</summary>
    private static string? WriteRecoverySnapshot(MainWindowViewModel main)
    {
        if (!main.IsDirty || main.Event == null || main.FileName == null)
            return null;
        try
        {
            string directory = Path.Combine(RecoveryFolder, DateTime.UtcNow.ToString("yyyyMMddHHmmssfff"));
            Directory.CreateDirectory(directory);
            var snapshot = new RecoverySnapshot(Path.Combine(directory, Path.GetFileName(main.FileName)), main.FileName, directory);
            main.Event.Save(snapshot.FilePath);
            File.WriteAllText(Path.Combine(directory, snapshotFileName), JsonSerializer.Serialize(snapshot));
            return directory;
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            return null;
        }
    }

    /// <summary>
    /// At start: opens the newest recovered event, unsaved under its original name, and removes its snapshots.
    /// False when there is none, or the original file was saved after it (the snapshot is stale).
    /// </summary>
    internal static bool OpenRecoveredEvent(MainWindowViewModel main)
    {
        if (!Directory.Exists(RecoveryFolder))
            return false;
        RecoverySnapshot[] snapshots;
        try
        {
            snapshots = Directory.GetDirectories(RecoveryFolder).Order().Reverse()
                .Select(d => Path.Combine(d, snapshotFileName)).Where(File.Exists)
                .Select(f => JsonSerializer.Deserialize<RecoverySnapshot>(File.ReadAllText(f))!).ToArray();
        }
        catch (JsonException)
        {
            // A damaged record can't be recovered; removing it keeps it from failing every start.
            Directory.Delete(RecoveryFolder, true);
            return false;
        }
        if (snapshots.Length == 0)
            return false;
        RecoverySnapshot newest = snapshots[0];
        try
        {
            if (File.Exists(newest.OriginalFileName) && File.GetLastWriteTimeUtc(newest.OriginalFileName) > File.GetLastWriteTimeUtc(newest.FilePath))
                return false;
            main.SetEvent(EventModel.Load(newest.FilePath), newest.OriginalFileName, dirty: true);
            return true;
        }
        finally
        {
            // Removed even when it can't be read, so a bad snapshot fails only once.
            foreach (RecoverySnapshot snapshot in snapshots.Where(s => s.OriginalFileName == newest.OriginalFileName))
                Directory.Delete(snapshot.DirectoryPath, true);
        }
    }
}
