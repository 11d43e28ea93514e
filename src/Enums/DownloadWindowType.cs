namespace xrmpe_launcher.Updater.Enums;

/// <summary>
/// The title bar's state; each value names its template in the title bar.
/// </summary>
public enum DownloadWindowType
{
    Warning,
    Error
}
