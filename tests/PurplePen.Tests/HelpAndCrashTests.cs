/*
 * Tests the language switch, the license text, the update check and download, crash-report
 * sending, and recovery of unsaved changes after a crash. Each network test starts a separate
 * local web-site process on a free port, or a listener that never replies. They then read the
 * site's log file to check which requests arrived. Tests that change shared state, such as the
 * current user settings, the recovery folder or an environment variable, put it back in a finally
 * block or at the end.
 */
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using AvPurplePen;
using AvPurplePen.ViewModels;
using PurplePen.ViewModels;

namespace PurplePen.Tests;

/// <summary>Program language, the update check and the crash dialog, with the web-site calls against the stand-in.</summary>
public class HelpAndCrashTests
{
    /// <summary>The web-site stand-in as its own process on a free port, logging to a file.</summary>
    private sealed class WebSite : IDisposable
    {
        private readonly Process process;
        /// <summary>
        /// A temp file is created for each instance, and the child process is told to append its
        /// request log there; Log re-reads the whole file on each access.
        /// </summary>
        private readonly string logFile = Path.GetTempFileName();
        public string Url { get; }
        public string Log => File.ReadAllText(logFile);

        public WebSite(string version, string? file = null)
        {
            // The port is found free first and then handed to the child. The child binds it only
            // after this process has released it.
            int port = FreePort();
            Url = $"http://127.0.0.1:{port}/";
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "WebSiteStandIn.dll"), "--port", port.ToString(),
                         "--version", version, "--message", "New symbols", "--log", logFile })
                start.ArgumentList.Add(arg);
            if (file != null)
            {
                start.ArgumentList.Add("--file");
                start.ArgumentList.Add(file);
            }
            // Output must be redirected before Start so the first line can be observed below; the
            // process is killed in Dispose.
            process = Process.Start(start)!;
            // Its first line says it listens.
            var listening = new TaskCompletionSource();
            // Any output line completes the wait, so the constructor returns once the child has
            // written anything. TrySetResult ignores all later lines.
            process.OutputDataReceived += (_, _) => listening.TrySetResult();
            process.BeginOutputReadLine();
            // If the site has not spoken within 30 seconds, the test fails here instead of hanging
            // on its first request.
            Assert.True(listening.Task.Wait(TimeSpan.FromSeconds(30)));
        }

        public void Dispose()
        {
            // Kill then WaitForExit makes sure the port and log file are released before the next
            // WebSite starts.
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Binding to port 0 lets the OS choose an unused port. Stopping the listener frees it again
    /// for the child process.
    /// </summary>
    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>A server that takes connections and never answers.</summary>
    private static TcpListener StartSilentServer(out string url)
    {
        // The listener is started but Accept is never called, so client connections are queued by
        // the OS and requests hang until the caller's timeout.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
        return listener;
    }

    /// <summary>
    /// The settings live in a fresh temp file, so the choice saved by the dialog can be checked by
    /// reloading that file.
    /// </summary>
    [AvaloniaFact]
    public void LanguageChosenFromTheMenuIsAppliedAtNextStart()
    {
        string path = Path.Combine(Directory.CreateTempSubdirectory("pplang").FullName, "Settings.json");
        UserSettings.Initialize(path);
        SwitchLanguageDialogViewModel? shown = null;
        // The answer callback records the dialog only when it is the language dialog, and the
        // result of that test decides whether it is accepted.
        using (TestApp.AnswerDialogs(vm => (shown = vm as SwitchLanguageDialogViewModel) != null))
        {
            new MainWindow().FindControl<MenuItem>("switchLanguageMenu")!.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
        }
        Assert.NotNull(shown);
        Assert.Contains(new LanguageItem("English", "en"), shown.AvailableLanguages);
        Assert.Equal("en", shown.SelectedLanguage?.Code);
        // The start sequence reads the choice back from the settings file (StartTests applies it).
        UserSettings.Initialize(path);
        Assert.Equal("en", UserSettings.Current.UILanguage);
        // UserSettings.Current is static and shared with other tests, so the chosen language is
        // cleared afterwards.
        UserSettings.Current.UILanguage = null;
    }

    [AvaloniaFact]
    public void LicenseShowsTheTextShippedWithTheProgram()
    {
        LicenseDialogViewModel? shown = null;
        using (TestApp.AnswerDialogs(vm => (shown = vm as LicenseDialogViewModel) != null))
            new MainWindow().FindControl<MenuItem>("licenseMenu")!.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
        Assert.Contains("Redistribution and use in source and binary forms", shown!.LicenseText);
    }

    /// <summary>
    /// Covers four outcomes: a newer version gives an offer, an equal version gives none, a server
    /// that never replies gives none after the timeout, and an empty URL gives none.
    /// </summary>
    [Fact]
    public async Task UpdateIsOfferedOnlyWhenNewer()
    {
        TestApp.RegisterProgramServices();
        using (var site = new WebSite("99.0.0"))
        {
            UpdateAvailableViewModel? offer = await UpdateChecker.CheckAsync(site.Url, TimeSpan.FromSeconds(20));
            Assert.NotNull(offer);
            // The message shows both versions, the site's one first. The release message is the
            // "--message" argument the site was started with.
            Assert.Equal(string.Format(MiscText.NewVersionAvailable, "99.0.0", StatisticsReporter.ProgramVersion), offer.Message);
            Assert.Equal("New symbols", offer.ReleaseMessage);
            Assert.Contains("GET /version", site.Log);
        }
        using (var site = new WebSite(StatisticsReporter.ProgramVersion))
            Assert.Null(await UpdateChecker.CheckAsync(site.Url, TimeSpan.FromSeconds(20)));
        using (StartSilentServer(out string url))
            Assert.Null(await UpdateChecker.CheckAsync(url, TimeSpan.FromSeconds(1)));
        // An empty address must also come back as null rather than throw.
        Assert.Null(await UpdateChecker.CheckAsync("", TimeSpan.FromSeconds(1)));
    }

    /// <summary>
    /// One run downloads a real file into the desktop's download folder; a second run asks for a
    /// name the site does not serve.
    /// </summary>
    [Fact]
    public async Task DownloadEndsWithWhereTheFileWentOrTheFailure()
    {
        TestApp.RegisterProgramServices();
        string dir = Directory.CreateTempSubdirectory("ppdl").FullName, setup = Path.Combine(dir, "Setup.bin");
        // 300,000 bytes repeating 0 to 255 (the byte cast truncates), so any reordered or missing
        // chunk changes the comparison below.
        File.WriteAllBytes(setup, Enumerable.Range(0, 300_000).Select(i => (byte)i).ToArray());
        // The download folder comes from the desktop's user dirs.
        File.WriteAllText(Path.Combine(dir, "user-dirs.dirs"), $"XDG_DOWNLOAD_DIR=\"{dir}/Downloads\"\n");
        // The old value is kept so the finally block can restore it for other tests in the same
        // process.
        string? config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
        try
        {
            using var site = new WebSite("99.0.0", setup);
            UpdateAvailableViewModel offer = (await UpdateChecker.CheckAsync(site.Url, TimeSpan.FromSeconds(20)))!;
            await offer.DownloadCommand.ExecuteAsync(null);
            string saved = Path.Combine(dir, "Downloads", "Setup.bin");
            Assert.Equal(File.ReadAllBytes(setup), File.ReadAllBytes(saved));
            Assert.Equal(string.Format(MiscText.DownloadedTo, saved), offer.Message);
            Assert.True(offer.IsMessageOnly && !offer.IsDownloading && !offer.IsIndeterminate);
            Assert.Equal(1, offer.ProgressValue);
            Assert.Contains("GET /download/Setup.bin", site.Log);

            // This view model is built directly with an explicit folder, so it does not rely on
            // the desktop's user dirs.
            var missing = new UpdateAvailableViewModel { DownloadUrl = site.Url + "download/Other.bin", DownloadFolder = dir };
            await missing.DownloadCommand.ExecuteAsync(null);
            // Formatting with an empty argument gives the fixed text of the failure message, and
            // the actual message must begin with it.
            Assert.StartsWith(string.Format(MiscText.DownloadFailed, ""), missing.Message);
            Assert.True(missing.IsMessageOnly);
            // A failed download must leave no file behind in the target folder.
            Assert.False(File.Exists(Path.Combine(dir, "Other.bin")));
        }
        finally
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        }
    }

    /// <summary>
    /// The report goes to the address in UserSettings.Current.WebServiceUrl, so each case points
    /// that setting at its server before sending.
    /// </summary>
    [Fact]
    public async Task CrashReportReachesTheSiteOrTimesOut()
    {
        TestApp.RegisterProgramServices();
        var report = new CrashDialogViewModel { ExceptionText = "System.InvalidOperationException: boom", UserDescription = "moving a control" };
        try
        {
            using (var site = new WebSite("1.0.0"))
            {
                // The site logs the request path and body, which is why the description and
                // exception text can be found in the log.
                UserSettings.Current.WebServiceUrl = site.Url;
                Assert.True(await report.SendReportAsync(TimeSpan.FromSeconds(20)));
                Assert.Contains("POST /crashreport", site.Log);
                Assert.Contains("moving a control", site.Log);
                Assert.Contains("boom", site.Log);
            }
            using (StartSilentServer(out string url))
            {
                UserSettings.Current.WebServiceUrl = url;
                var watch = Stopwatch.StartNew();
                // The silent server never answers, so sending has to give up after the 1-second
                // timeout and report false.
                Assert.False(await report.SendReportAsync(TimeSpan.FromSeconds(1)));
                // The 10-second bound shows the timeout is honoured rather than a longer default
                // wait.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10));
                Assert.False(report.IsSending);
            }
        }
        finally
        {
            UserSettings.Current.WebServiceUrl = "";
        }
    }

    [AvaloniaFact]
    public async Task CrashWithUnsavedChangesIsRecoveredAtNextStart()
    {
        // The recovery folder is static, so it is swapped for a temp folder and restored in
        // finally.
        string folder = CrashHandler.RecoveryFolder;
        CrashHandler.RecoveryFolder = Directory.CreateTempSubdirectory("pprecover").FullName;
        try
        {
            string file = TestApp.CopyOfData("TestEvent.json");
            var window = new MainWindow();
            await window.StartAsync(file);
            window.ViewModel.Event!.Title = "Changed before the crash";
            window.ViewModel.EventChanged();
            CrashDialogViewModel? crash = null;
            // EventChanged marks the event dirty, and that dirty state is what makes the crash
            // handler save a recovery copy.
            using (TestApp.AnswerDialogs(vm => (crash = vm as CrashDialogViewModel) != null))
                await CrashHandler.ShowCrashDialogAsync(new InvalidOperationException("boom"), true, window.ViewModel);
            // Recoverable changes exist because the window's event was dirty. The exception text
            // carries the message of the exception passed in.
            Assert.True(crash!.HasRecoverableChanges && crash.CanContinue);
            Assert.Contains("boom", crash.ExceptionText);
            // Exactly one recovery subfolder is written for the crash.
            Assert.Single(Directory.GetDirectories(CrashHandler.RecoveryFolder));

            // A fresh window opening the same file picks up the recovered event instead of the
            // saved one.
            var next = new MainWindow();
            await next.StartAsync(file);
            Assert.Equal("Changed before the crash", next.ViewModel.Event!.Title);
            // The recovered event keeps the original file's full path and stays dirty, so the user
            // still has to save it.
            Assert.Equal(Path.GetFullPath(file), next.ViewModel.FileName);
            Assert.True(next.ViewModel.IsDirty);
            // Once recovery has been applied, the recovery subfolder is removed so it is not
            // offered again.
            Assert.Empty(Directory.GetDirectories(CrashHandler.RecoveryFolder));
        }
        finally
        {
            CrashHandler.RecoveryFolder = folder;
        }
    }
}
