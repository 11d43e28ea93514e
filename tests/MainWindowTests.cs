/*
 * Checks, on Avalonia's headless platform, that the main window's title bar follows the view
 * model's WindowType: the header reads "Launcher updating" at the default Warning and "Error"
 * after the property changes, and exactly one download view is shown.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using xrmpe_launcher.Updater;
using xrmpe_launcher.Updater.Enums;
using xrmpe_launcher.Updater.ViewModels;
using xrmpe_launcher.Updater.Views;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(xrmpe_launcher.Updater.Tests.TestApp))]

namespace xrmpe_launcher.Updater.Tests;

public static class TestApp
{
    /// <summary>
    /// The assembly attribute builds the real App from here, headless.
    /// </summary>
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}

public class MainWindowTests
{
    [AvaloniaFact]
    public void TitleBarFollowsWindowType()
    {
        var viewModel = new MainWindowViewModel();
        var window = new MainWindow { DataContext = viewModel };
        window.Show();

        // Single throws if the title bar holds more or fewer than one TextBlock.
        string Header() => window.GetVisualDescendants().OfType<CustomTitleBarView>().Single()
            .GetVisualDescendants().OfType<TextBlock>().Single().Text!;

        Assert.Equal("Launcher updating", Header());
        Assert.Single(window.GetVisualDescendants().OfType<DownloadView>());

        viewModel.WindowType = DownloadWindowType.Error;
        Assert.Equal("Error", Header());
    }
}
