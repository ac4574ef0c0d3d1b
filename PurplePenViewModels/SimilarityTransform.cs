namespace PurplePen;

/// <summary>
/// A rotation, a uniform scale and a translation of map points (what Move All Controls applies with one or two pairs of points):
/// x' = A·x − B·y + Dx, y' = B·x + A·y + Dy, where A = scale·cos(angle) and B = scale·sin(angle).
/// </summary>
public readonly record struct SimilarityTransform(double A, double B, double Dx, double Dy)
{
    public (double X, double Y) Apply(double x, double y) => (A * x - B * y + Dx, B * x + A * y + Dy);

    public static SimilarityTransform Translation((double X, double Y) from, (double X, double Y) to) =>
        new(1, 0, to.X - from.X, to.Y - from.Y);

    /// <summary>
    /// The transform taking from1 to to1 whose scale and angle turn the line from1→from2 into to1→to2. Without
    /// scale the length is kept, without rotate the direction, so then from2 lands on to2 only in direction or in distance.
    /// from1 and from2 must differ.
    /// </summary>
    public static SimilarityTransform FromPairs((double X, double Y) from1, (double X, double Y) to1,
        (double X, double Y) from2, (double X, double Y) to2, bool scale, bool rotate)
    {
        double ux = from2.X - from1.X, uy = from2.Y - from1.Y, vx = to2.X - to1.X, vy = to2.Y - to1.Y;
        double s = scale ? Math.Sqrt((vx * vx + vy * vy) / (ux * ux + uy * uy)) : 1;
        double angle = rotate ? Math.Atan2(vy, vx) - Math.Atan2(uy, ux) : 0;
        double a = s * Math.Cos(angle), b = s * Math.Sin(angle);
        return new(a, b, to1.X - (a * from1.X - b * from1.Y), to1.Y - (b * from1.X + a * from1.Y));
    }
}
