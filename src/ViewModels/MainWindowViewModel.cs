using System;
using System.Threading.Tasks;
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

    /// <summary>
    /// Runs the update from the program's arguments, &lt;update-url&gt; &lt;launcher-path&gt;.
    /// Returns true once the launcher file is replaced; on any failure shows Error and returns false.
    /// </summary>
    public async Task<bool> UpdateAsync(string[]? args)
    {
        if (args is [var updateUrl, var launcherPath, ..])
        {
            try
            {
                await CurrentView.DownloadAsync(updateUrl, launcherPath);
                return true;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine($"Update failed: {e.Message}");
            }
        }
        else
        {
            Console.Error.WriteLine("Usage: xrmpe-launcher.Updater <update-url> <launcher-path>");
        }

        WindowType = DownloadWindowType.Error;
        return false;
    }
}
