/*
 * Shows the main window bound to a new view model, then runs the update from the command-line
 * arguments once that window has opened.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using xrmpe_launcher.Updater.ViewModels;
using xrmpe_launcher.Updater.Views;

namespace xrmpe_launcher.Updater;

public class App : Application
{
    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var viewModel = new MainWindowViewModel();
            desktop.MainWindow = new MainWindow { DataContext = viewModel };
            desktop.MainWindow.Opened += async (_, _) =>
            {
                // Success exits with code 0; on failure the window stays open in its Error state.
                if (await viewModel.UpdateAsync(desktop.Args)) desktop.Shutdown(0);
            };
        }

        base.OnFrameworkInitializationCompleted();
    }
}
