namespace PurplePen;

/// <summary>
/// A general linear map plus a translation of map points (Move All Controls with three pairs of points):
/// x' = A·x + B·y + C, y' = D·x + E·y + F.
/// </summary>
public readonly record struct AffineTransform(double A, double B, double C, double D, double E, double F)
{
    public (double X, double Y) Apply(double x, double y) => (A * x + B * y + C, D * x + E * y + F);

    /// <summary>The transform taking each from point to its to point. The three from points must not lie on one line.</summary>
    public static AffineTransform FromPairs((double X, double Y) from1, (double X, double Y) to1, (double X, double Y) from2,
        (double X, double Y) to2, (double X, double Y) from3, (double X, double Y) to3)
    {
        // The linear part takes the sides from1→from2 and from1→from3 to to1→to2 and to1→to3.
        double ux = from2.X - from1.X, uy = from2.Y - from1.Y, wx = from3.X - from1.X, wy = from3.Y - from1.Y;
        double vx = to2.X - to1.X, vy = to2.Y - to1.Y, zx = to3.X - to1.X, zy = to3.Y - to1.Y;
        double det = ux * wy - wx * uy;
        double a = (vx * wy - zx * uy) / det, b = (zx * ux - vx * wx) / det;
        double d = (vy * wy - zy * uy) / det, e = (zy * ux - vy * wx) / det;
        return new(a, b, to1.X - a * from1.X - b * from1.Y, d, e, to1.Y - d * from1.X - e * from1.Y);
    }

    /// <summary>
    /// True when the three points lie on one line (two of them the same included), within rounding: earlier moves
    /// leave points of one line a cross product of about 1e-13 off it, which FromPairs would divide by.
    /// </summary>
    public static bool OnOneLine((double X, double Y) p1, (double X, double Y) p2, (double X, double Y) p3) =>
        Math.Abs((p2.X - p1.X) * (p3.Y - p1.Y) - (p3.X - p1.X) * (p2.Y - p1.Y))
            <= 1e-9 * double.Hypot(p2.X - p1.X, p2.Y - p1.Y) * double.Hypot(p3.X - p1.X, p3.Y - p1.Y);
}
