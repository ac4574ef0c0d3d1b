/*
 * Shows an IGraphicsBitmap by encoding it to PNG each time Source changes and decoding that into
 * an Avalonia bitmap, which Render then stretches over the control's whole bounds.
 */
using System.IO;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using PurplePen.Graphics2D;

namespace AvPurplePen.Controls;

/// <summary>Draws a bitmap of the graphics library, scaled to the control's size.</summary>
public class GraphicsBitmapControl : Control
{
    public static readonly StyledProperty<IGraphicsBitmap?> SourceProperty =
        AvaloniaProperty.Register<GraphicsBitmapControl, IGraphicsBitmap?>(nameof(Source));

    private Bitmap? bitmap;

    static GraphicsBitmapControl()
    {
        AffectsRender<GraphicsBitmapControl>(SourceProperty);
        SourceProperty.Changed.AddClassHandler<GraphicsBitmapControl>((control, e) =>
        {
            // The conversion happens here, not in Render, so each repaint reuses the decoded
            // bitmap; a null Source clears it, and Render then draws nothing.
            control.bitmap = e.NewValue is IGraphicsBitmap source ? new Bitmap(new MemoryStream(source.EncodePng())) : null;
        });
    }

    public IGraphicsBitmap? Source
    {
        get => GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    public override void Render(DrawingContext context)
    {
        if (bitmap != null)
            context.DrawImage(bitmap, new Rect(Bounds.Size));
    }
}
