using System;
using System.IO;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using PurplePen;
using PurplePen.ViewModels;

namespace AvPurplePen;

/// <summary>
/// A plain stand-in for the map renderer: the map picture (a bitmap map, or a PDF map's converted bitmap), the shown
/// controls as circles with their codes; a click selects a control, a drag moves it. While Move All Controls
/// picks its points, clicks go to the view model instead and Escape cancels.
/// </summary>
public class MapPane : Control
{
    private const double CircleRadiusMm = 3;
    private MainWindowViewModel? viewModel;
    private Bitmap? mapBitmap;
    private (string File, DateTime Written)? mapBitmapFile;
    // Map millimetres of the top-left corner, and screen pixels per map millimetre.
    private double originX, originY, zoom = 1;
    // The control being dragged; where the press was (pixels); from the pointer to its centre, and its new centre (map mm).
    private ControlPoint? dragged;
    private Point pressScreen, grabOffset, dropMap;
    private bool dragMoved;

    public MainWindowViewModel? ViewModel
    {
        get => viewModel;
        set
        {
            viewModel = value;
            if (viewModel != null)
            {
                viewModel.MapChanged += InvalidateVisual;
                // Escape must reach the pane while it picks.
                viewModel.PropertyChanged += (_, e) =>
                {
                    if (e.PropertyName == nameof(MainWindowViewModel.IsPicking) && viewModel.IsPicking)
                        Focus();
                };
            }
            InvalidateVisual();
        }
    }

    /// <summary>Converts a screen point of this control to map millimetres.</summary>
    public Point ToMap(Point screen) => new(screen.X / zoom + originX, screen.Y / zoom + originY);
    public Point ToScreen(double x, double y) => new((x - originX) * zoom, (y - originY) * zoom);
    public double HitRadiusMm => CircleRadiusMm * 1.3;

    /// <summary>The map picture and its size in map millimetres, or null.</summary>
    private (Bitmap bitmap, Size sizeMm)? MapPicture()
    {
        EventModel? ev = viewModel?.Event;
        string? file = viewModel?.MapBitmapFile;
        if (ev == null || file == null || !File.Exists(file))
            return null;
        // A re-converted PDF keeps its bitmap's name, so the file's time counts too.
        var current = (file, File.GetLastWriteTimeUtc(file));
        if (current != mapBitmapFile)
        {
            mapBitmapFile = current;
            mapBitmap?.Dispose();
            try { mapBitmap = new Bitmap(file); }
            catch (Exception) { mapBitmap = null; }
        }
        if (mapBitmap == null)
            return null;
        double mmPerPixel = 25.4 / (ev.BitmapDpi > 0 ? ev.BitmapDpi : 96);
        return (mapBitmap, new Size(mapBitmap.PixelSize.Width * mmPerPixel, mapBitmap.PixelSize.Height * mmPerPixel));
    }

    public override void Render(DrawingContext context)
    {
        context.FillRectangle(Brushes.White, new Rect(Bounds.Size));
        EventModel? ev = viewModel?.Event;
        if (ev == null)
            return;
        var picture = MapPicture();
        // Fit the picture, or else all controls, into the pane.
        Rect extent = picture is { } p ? new Rect(p.sizeMm) : default;
        foreach (ControlPoint c in ev.Controls)
            extent = extent.Union(new Rect(c.X - 10, c.Y - 10, 20, 20));
        if (extent.Width <= 0 || extent.Height <= 0)
            extent = new Rect(0, 0, 100, 100);
        zoom = Math.Min(Bounds.Width / extent.Width, Bounds.Height / extent.Height);
        originX = extent.X;
        originY = extent.Y;
        if (picture is { } pic)
            context.DrawImage(pic.bitmap, new Rect(ToScreen(0, 0), pic.sizeMm * zoom));

        var color = SwopColorConverter.Instance.ToColor(ev.PurpleColor);
        var brush = new SolidColorBrush(Color.FromRgb(color.R, color.G, color.B));
        var pen = new Pen(brush, Math.Max(1.5, 0.35 * zoom));
        var selectedPen = new Pen(Brushes.Red, Math.Max(2.5, 0.5 * zoom));
        var shown = viewModel!.ShownControls;
        // Legs join the controls of a course; "All controls" has no order.
        for (int i = 1; viewModel.CurrentCourse != null && i < shown.Count; i++)
            context.DrawLine(pen, ToScreen(shown[i - 1].Control.X, shown[i - 1].Control.Y), ToScreen(shown[i].Control.X, shown[i].Control.Y));
        foreach (ShownControl sc in shown)
        {
            Point center = ToScreen(sc.Control.X, sc.Control.Y);
            bool selected = ReferenceEquals(sc, viewModel.SelectedControl);
            context.DrawEllipse(Brushes.White, selected ? selectedPen : pen, center, CircleRadiusMm * zoom, CircleRadiusMm * zoom);
            var text = new FormattedText(sc.Control.Description, System.Globalization.CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight, Typeface.Default, Math.Max(11, 3 * zoom), brush);
            context.DrawText(text, center + new Point(CircleRadiusMm * zoom + 2, -CircleRadiusMm * zoom - text.Height / 2));
        }
        if (dragged != null && dragMoved)
            context.DrawEllipse(null, selectedPen, ToScreen(dropMap.X, dropMap.Y), CircleRadiusMm * zoom, CircleRadiusMm * zoom);
    }

    protected override void OnPointerPressed(PointerPressedEventArgs e)
    {
        base.OnPointerPressed(e);
        Point map = ToMap(e.GetPosition(this));
        if (viewModel?.IsPicking == true)
            viewModel.PickAt(map.X, map.Y, HitRadiusMm);
        else
        {
            viewModel?.SelectControlAt(map.X, map.Y, HitRadiusMm);
            // A left press on a control may start dragging it.
            dragged = e.GetCurrentPoint(this).Properties.IsLeftButtonPressed ? viewModel?.SelectedControl?.Control : null;
            if (dragged != null)
                (pressScreen, grabOffset, dragMoved) = (e.GetPosition(this), new Point(dragged.X - map.X, dragged.Y - map.Y), false);
        }
        Focus();
    }

    protected override void OnPointerMoved(PointerEventArgs e)
    {
        base.OnPointerMoved(e);
        if (dragged == null)
            return;
        Point p = e.GetPosition(this);
        // A few pixels of jitter while clicking is no drag.
        dragMoved |= Math.Abs(p.X - pressScreen.X) + Math.Abs(p.Y - pressScreen.Y) > 4;
        dropMap = ToMap(p) + grabOffset;
        InvalidateVisual();
    }

    protected override async void OnPointerReleased(PointerReleasedEventArgs e)
    {
        base.OnPointerReleased(e);
        ControlPoint? control = dragged;
        dragged = null;
        InvalidateVisual();
        if (control != null && dragMoved && viewModel != null)
            await viewModel.MoveControlAsync(control, dropMap.X, dropMap.Y);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);
        if (e.Key == Key.Escape && viewModel?.IsPicking == true)
        {
            viewModel.CancelPicking();
            e.Handled = true;
        }
    }
}
