/*
 * Tests choosing a map file in the event file dialog: a bitmap, a PDF that must be converted to a
 * bitmap, unreadable files, and a vector map with missing fonts. TestDialogs swaps the global
 * service provider for one in which it answers dialogs, records message-box text, PDF errors and
 * missing-font lists, and uses the real Skia bitmap and font loaders. Disposing it puts the
 * earlier provider back. WriteTinyPdf builds a minimal valid PDF on disk so the conversion can run
 * without a sample file.
 */
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using PurplePen.Graphics2D;
using PurplePen.ViewModels;

namespace PurplePen.Tests;

/// <summary>Dialogs answered by the test, PDF progress recorded; the real bitmap and font loaders.</summary>
internal sealed class TestDialogs : IDialogService, IPdfLoadingStatus, IDisposable
{
    /// <summary>
    /// Captured in the field initializer, which runs before the constructor registers the new
    /// provider, so Dispose restores the right one.
    /// </summary>
    private readonly IServiceProvider previous = Services.ServiceProvider;
    /// <summary>
    /// Called for every dialog except message boxes. By default it declines them.
    /// </summary>
    public Func<object, Task<bool>> OnDialog = _ => Task.FromResult(false);
    public string? PickedFile;
    public List<string> Messages = new();
    public List<string>? MissingFonts;
    public bool DontWarnAgain;

    /// <summary>
    /// Every test creates this inside a using so the global registration is undone even when an
    /// assertion fails.
    /// </summary>
    public TestDialogs()
    {
        var services = new ServiceCollection();
        services.AddSingleton<IDialogService>(this).AddSingleton<IPdfLoadingStatus>(this);
        services.AddSingleton<IGraphicsBitmapLoader, SkiaBitmapGraphicsLoader>().AddSingleton<IFontLoader>(SkiaFontLoader.Instance);
        Services.RegisterServiceProvider(services.BuildServiceProvider());
    }

    public void Dispose() => Services.RegisterServiceProvider(previous);

    /// <summary>
    /// Message boxes are never shown: their text is collected in Messages and they count as
    /// declined.
    /// </summary>
    public Task<bool> ShowDialogAsync(object viewModel)
    {
        if (viewModel is not MessageBoxDialogViewModel box)
            return OnDialog(viewModel);
        Messages.Add(box.Message);
        return Task.FromResult(false);
    }

    public Task<string?> ShowOpenFileDialogAsync(string title, string filter) => Task.FromResult(PickedFile);

    /// <summary>
    /// The list is copied so the test can compare it later. DontWarnAgain stands for the user's
    /// "don't warn again" answer.
    /// </summary>
    public Task<bool> ShowMissingFontsAsync(string mapName, IReadOnlyList<string> missingFonts)
    {
        MissingFonts = missingFonts.ToList();
        return Task.FromResult(DontWarnAgain);
    }

    void IPdfLoadingStatus.Show(Action cancel) { }
    void IPdfLoadingStatus.Close() { }
    /// <summary>
    /// PDF load errors go into the same Messages list as message boxes, so a test can check that
    /// exactly one message appeared.
    /// </summary>
    Task IPdfLoadingStatus.ShowErrorAsync(string message)
    {
        Messages.Add(message);
        return Task.CompletedTask;
    }

    /// <summary>A one-page PDF of 144 x 72 points with a blue rectangle.</summary>
    public static string WriteTinyPdf(string path)
    {
        // The content stream written as the page's contents.
        string content = "0 0 1 rg 10 10 50 30 re f";
        string[] objects =
        {
            "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 144 72] /Contents 4 0 R >>",
            $"<< /Length {content.Length} >>\nstream\n{content}\nendstream",
        };
        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        foreach (string obj in objects)
        {
            // The offset is taken before the object is appended. Because the text is ASCII, a
            // character count equals the byte offset the xref table needs.
            offsets.Add(pdf.Length);
            // offsets.Count is already incremented, so objects are numbered 1 to 4 in array order,
            // matching the references such as "2 0 R" inside them.
            pdf.Append($"{offsets.Count} 0 obj\n{obj}\nendobj\n");
        }
        int xref = pdf.Length;
        // The xref section covers objects 0 to 4: entry 0 is the required free entry, then one
        // 10-digit offset per object.
        pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
        foreach (int offset in offsets)
            pdf.Append($"{offset:D10} 00000 n \n");
        // startxref points back at the start of the xref section recorded above, and the trailer
        // names object 1 as the catalog.
        pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
        return path;
    }
}

public class MapFileTests
{
    /// <summary>
    /// The test event's folder is returned too, because map files are copied or written next to it.
    /// </summary>
    private static (MainWindowViewModel main, string folder) OpenTestEvent()
    {
        MainWindowViewModel main = TestApp.OpenTestEvent();
        return (main, Path.GetDirectoryName(main.FileName)!);
    }

    [Fact]
    public async Task ChangeMapFileToABitmapShowsScaleAndDpiAndStoresThem()
    {
        using var dialogs = new TestDialogs();
        var (main, folder) = OpenTestEvent();
        // The event's DPI is set to 96 first, so the later 150 can only have come from the chosen
        // PNG.
        main.Event!.BitmapDpi = 96;
        File.Copy(Path.Combine(folder, "TestMap.png"), dialogs.PickedFile = Path.Combine(folder, "Other.png"));
        dialogs.OnDialog = async vm =>
        {
            var dialog = (EventFileDialogViewModel)vm;
            Assert.EndsWith("TestMap.png", dialog.MapFile);
            await dialog.ChooseMapFileCommand.ExecuteAsync(null);
            Assert.True(dialog.ShowScaleDpiPanel && dialog.ShowDpiRow && !dialog.HasError);
            Assert.Equal("150", dialog.DpiText);     // from the PNG's own resolution
            // A scale of 0 is rejected and disables OK; 15000 enables it again.
            dialog.ScaleText = "0";
            Assert.False(dialog.IsOkEnabled);
            dialog.ScaleText = "15000";
            Assert.True(dialog.IsOkEnabled);
            return true;
        };
        await main.ChangeMapFileCommand.ExecuteAsync(null);
        // The map file is stored relative to the event's folder, while MapBitmapFile keeps the
        // full picked path.
        Assert.Equal(("Other.png", 15000f, 150f), (main.Event.MapFile, main.Event.MapScale, main.Event.BitmapDpi));
        Assert.True(main.IsDirty);
        Assert.Equal(dialogs.PickedFile, main.MapBitmapFile);
    }

    [Fact]
    public async Task PdfMapIsConvertedNextToTheEventAndAMissingConverterIsReported()
    {
        using var dialogs = new TestDialogs();
        var (main, folder) = OpenTestEvent();
        // The PDF sits in a "maps" subfolder, so the stored relative path includes that folder.
        dialogs.PickedFile = TestDialogs.WriteTinyPdf(Path.Combine(folder, "maps", "tiny.pdf"));
        dialogs.OnDialog = async vm =>
        {
            var dialog = (EventFileDialogViewModel)vm;
            await dialog.ChooseMapFileCommand.ExecuteAsync(null);
            Assert.True(dialog.ShowScaleDpiPanel && !dialog.ShowDpiRow && dialog.IsOkEnabled);
            return true;
        };
        await main.ChangeMapFileCommand.ExecuteAsync(null);
        Assert.Equal(Path.Combine("maps", "tiny.pdf"), main.Event!.MapFile);
        Assert.Equal(PdfConverter.Dpi, main.Event.BitmapDpi);
        // The converted bitmap is written into the event's folder, not next to the PDF.
        Assert.Equal(Path.Combine(folder, "tiny.pdf.png"), main.MapBitmapFile);
        Assert.Equal(400, SkiaSharp.SKBitmap.DecodeBounds(main.MapBitmapFile!).Width);   // 2 inches at 200 dpi

        string converter = UserSettings.Current.PdfConverterPath;
        try
        {
            // The real converter path is saved above and restored in finally, because
            // UserSettings.Current is shared.
            UserSettings.Current.PdfConverterPath = "/nonexistent/pdftoppm";
            File.Delete(main.MapBitmapFile!);
            var dialog = new EventFileDialogViewModel { BitmapFolder = folder };
            await dialog.SetMapFileAsync(dialogs.PickedFile, true);
            Assert.True(dialog.HasError && !dialog.IsOkEnabled);
            Assert.StartsWith(MiscText.PdfConverterNotFound, dialog.ErrorMessageText);
            // The same error text appears in the dialog and as the only reported message.
            Assert.Equal(dialog.ErrorMessageText, Assert.Single(dialogs.Messages));
        }
        finally
        {
            UserSettings.Current.PdfConverterPath = converter;
        }
    }

    [Fact]
    public async Task UnreadableMapFilesShowAnErrorAndDisableOk()
    {
        using var dialogs = new TestDialogs();
        string folder = Directory.CreateTempSubdirectory("ppmap").FullName;
        // Three unreadable cases: a missing file, text in a .png file, and a vector map whose
        // scale line is not a number.
        File.WriteAllText(Path.Combine(folder, "text.png"), "not a picture");
        File.WriteAllText(Path.Combine(folder, "bad.ocd"), "vectormap 1\nscale none\n");
        foreach (string name in new[] { "missing.png", "text.png", "bad.ocd" })
        {
            // Scale and DPI are preset to valid values, so OK can only be disabled by the map
            // error.
            var dialog = new EventFileDialogViewModel { BitmapFolder = folder, ScaleText = "10000", DpiText = "200" };
            await dialog.SetMapFileAsync(Path.Combine(folder, name), true);
            Assert.True(dialog.HasError && !dialog.IsOkEnabled && !dialog.ShowScaleDpiPanel, name);
            // Only the missing file gives the missing-map message; the other two get a different
            // error text.
            Assert.Equal(name == "missing.png", dialog.ErrorMessageText == MiscText.MissingMapFile);
        }
    }

    [Fact]
    public async Task MissingFontsOfAVectorMapAreListedUntilTheUserIgnoresThem()
    {
        using var dialogs = new TestDialogs();
        var (main, folder) = OpenTestEvent();
        // Two text symbols. One names an installed font and one names a font that cannot be found.
        File.WriteAllText(dialogs.PickedFile = Path.Combine(folder, "forest.ocd"),
            "vectormap 1\nscale 15000\ntextsymbol 901 DejaVu Sans\ntextsymbol 902 No Such Font 4711\n");
        dialogs.OnDialog = async vm =>
        {
            var dialog = (EventFileDialogViewModel)vm;
            await dialog.ChooseMapFileCommand.ExecuteAsync(null);
            Assert.False(dialog.ShowScaleDpiPanel);
            // Returning IsOkEnabled accepts the dialog only if the map loaded without an error.
            return dialog.IsOkEnabled;
        };
        // Answering "don't warn again" makes the event store IgnoreMissingFonts = true.
        dialogs.DontWarnAgain = true;
        await main.ChangeMapFileCommand.ExecuteAsync(null);
        // Only the font the Skia loader cannot find is listed.
        Assert.Equal(new[] { "No Such Font 4711" }, dialogs.MissingFonts);
        Assert.Equal(("forest.ocd", 15000f, true), (main.Event!.MapFile, main.Event.MapScale, main.Event.IgnoreMissingFonts));

        // The same file is chosen again. With missing fonts now ignored, the missing-fonts
        // question must not be asked, so the list stays null.
        dialogs.MissingFonts = null;
        await main.ChangeMapFileCommand.ExecuteAsync(null);
        Assert.Null(dialogs.MissingFonts);
    }
}
