using System.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using PurplePen.Graphics2D;
using PurplePen.ViewModels;

namespace PurplePen;

/// <summary>Turns the first page of a PDF map into a PNG by running the PDF converter program (pdftoppm).</summary>
public static class PdfConverter
{
    /// <summary>Resolution of the converted bitmap.</summary>
    public const float Dpi = 200;

    /// <summary>
    /// Converts pdfFile into pngFile while IPdfLoadingStatus shows progress; returns null when done, "" when cancelled,
    /// else the error (already shown).
    /// </summary>
    public static async Task<string?> ConvertAsync(string pdfFile, string pngFile)
    {
        IPdfLoadingStatus status = Services.ServiceProvider.GetRequiredService<IPdfLoadingStatus>();
        using var cancel = new CancellationTokenSource();
        status.Show(cancel.Cancel);
        string? error = await RunAsync(pdfFile, pngFile, cancel.Token);
        if (cancel.IsCancellationRequested)
            return "";
        if (error == null)
            status.Close();
        else
            await status.ShowErrorAsync(error);
        return error;
    }

    private static async Task<string?> RunAsync(string pdfFile, string pngFile, CancellationToken cancel)
    {
        string? converter = ConverterPath();
        if (converter == null)
            return MiscText.PdfConverterNotFound + Environment.NewLine + (UserSettings.Current.PdfConverterPath is { Length: > 0 } setting ? setting : "pdftoppm");
        var start = new ProcessStartInfo(converter) { RedirectStandardError = true, RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true };
        // -singlefile writes <prefix>.png without a page number.
        foreach (string arg in new[] { "-png", "-r", Dpi.ToString(System.Globalization.CultureInfo.InvariantCulture), "-f", "1", "-l", "1", "-singlefile", pdfFile, Path.ChangeExtension(pngFile, null) })
            start.ArgumentList.Add(arg);
        using var process = new Process { StartInfo = start };
        try
        {
            process.Start();
            Task<string> errorText = process.StandardError.ReadToEndAsync(cancel);
            await process.StandardOutput.ReadToEndAsync(cancel);
            await process.WaitForExitAsync(cancel);
            if (process.ExitCode != 0)
                return MiscText.PdfConversionFailed + Environment.NewLine + await errorText;
        }
        catch (System.ComponentModel.Win32Exception ex)
        {
            return MiscText.PdfConverterNotFound + Environment.NewLine + ex.Message;
        }
        catch (OperationCanceledException)
        {
            // A half-written bitmap must not pass for a converted one next time.
            process.Kill(true);
            await process.WaitForExitAsync();
            File.Delete(pngFile);
            return null;
        }
        try
        {
            Services.ServiceProvider.GetRequiredService<IGraphicsBitmapLoader>().LoadBitmap(pngFile);
            return null;
        }
        catch (Exception ex) when (ex is IOException or InvalidDataException)
        {
            return MiscText.PdfResultNotReadable + Environment.NewLine + ex.Message;
        }
    }

    /// <summary>The setting's program, else pdftoppm on PATH; null when there is none.</summary>
    private static string? ConverterPath()
    {
        string setting = UserSettings.Current.PdfConverterPath;
        if (setting.Length > 0)
            return File.Exists(setting) ? setting : null;
        return (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries)
            .Select(dir => Path.Combine(dir, OperatingSystem.IsWindows() ? "pdftoppm.exe" : "pdftoppm")).FirstOrDefault(File.Exists);
    }
}
