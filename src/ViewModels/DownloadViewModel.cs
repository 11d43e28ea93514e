using CommunityToolkit.Mvvm.ComponentModel;

namespace xrmpe_launcher.Updater.ViewModels;

public partial class DownloadViewModel : ObservableObject
{
    /// <summary>
    /// 0 to 100.
    /// </summary>
    [ObservableProperty]
    private double _progress;
}
