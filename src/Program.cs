using System;
using Avalonia;

namespace xrmpe_launcher.Updater;

public static class Program
{
    /// <summary>
    /// Started by the launcher as: xrmpe-launcher.Updater &lt;update-url&gt; &lt;launcher-path&gt;
    /// </summary>
    [STAThread]
    public static void Main(string[] args) => BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);

    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UsePlatformDetect();
}
