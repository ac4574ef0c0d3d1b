// Stand-in for the separate map library (PurplePen.MapModel): only what the program calls.
namespace PurplePen.MapModel;

// Registered by Program; the program calls none of its members.
public interface IFileLoaderProvider { }
public sealed class SkiaFileLoaderProvider : IFileLoaderProvider { }
