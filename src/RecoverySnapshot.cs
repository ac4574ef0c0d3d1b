namespace AvPurplePen;

/// <summary>
/// A snapshot of a single unsaved-work directory.
/// Pure data.
/// </summary>
internal sealed record RecoverySnapshot(
    string FilePath,
    string OriginalFileName,
    string DirectoryPath);
