using CommunityToolkit.Mvvm.ComponentModel;
using xrmpe_launcher.Updater.Enums;
using xrmpe_launcher.Updater.Views;

namespace xrmpe_launcher.Updater.ViewModels;

public partial class MainWindowViewModel : ObservableObject
{
    [ObservableProperty]
    private DownloadWindowType _windowType = DownloadWindowType.Warning;

    /// <summary>
    /// Takes this view model as its DataContext from the window.
    /// </summary>
    public CustomTitleBarView TitleBar { get; } = new();

    public DownloadViewModel CurrentView { get; } = new();
}
