/*
 * Runs the whole update against a one-shot HTTP server on the loopback address. One test serves
 * random bytes and expects them in the launcher file, Progress at 100, no Progress change off the
 * UI thread and WindowType still Warning; the other expects a 404 and an empty argument list each
 * to return false, show Error and leave the old launcher text.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using xrmpe_launcher.Updater.Enums;
using xrmpe_launcher.Updater.ViewModels;
using xrmpe_launcher.Updater.Views;
using Xunit;

namespace xrmpe_launcher.Updater.Tests;

public class UpdateTests
{
    /// <summary>
    /// Answers one request on 127.0.0.1 with the status and body given.
    /// </summary>
    private static HttpListener Serve(int status, byte[] body, out string url)
    {
        // Port 0 makes the OS pick a free port; the probe stops at once so HttpListener can bind
        // that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        url = $"http://127.0.0.1:{port}/launcher";
        // Answers a single request in the background; the caller's using disposes the returned
        // listener.
        _ = Task.Run(async () =>
        {
            var context = await listener.GetContextAsync();
            context.Response.StatusCode = status;
            context.Response.ContentLength64 = body.Length;
            await context.Response.OutputStream.WriteAsync(body);
            context.Response.Close();
        });
        return listener;
    }

    private static string OldLauncher()
    {
        var path = Path.GetTempFileName();
        File.WriteAllText(path, "old launcher");
        return path;
    }

    [AvaloniaFact]
    public async Task DownloadReplacesLauncher()
    {
        // 300,000 bytes needs at least four reads of DownloadAsync's 81,920-byte buffer, so
        // Progress is set several times.
        var update = new byte[300_000];
        Random.Shared.NextBytes(update);
        using var server = Serve(200, update, out var url);
        var launcherPath = OldLauncher();
        var viewModel = new MainWindowViewModel();
        new MainWindow { DataContext = viewModel }.Show();
        var changesOffUiThread = 0;
        viewModel.CurrentView.PropertyChanged += (_, _) =>
        {
            if (!Dispatcher.UIThread.CheckAccess()) changesOffUiThread++;
        };

        Assert.True(await viewModel.UpdateAsync([url, launcherPath]));

        Assert.Equal(update, File.ReadAllBytes(launcherPath));
        // Exactly 100 because the last chunk makes update.Length equal ContentLength: 300000 *
        // 100.0 / 300000.
        Assert.Equal(100, viewModel.CurrentView.Progress);
        Assert.Equal(0, changesOffUiThread);
        Assert.Equal(DownloadWindowType.Warning, viewModel.WindowType);
    }

    [AvaloniaFact]
    public async Task FailedUpdateShowsErrorAndKeepsLauncher()
    {
        using var server = Serve(404, [], out var url);
        var launcherPath = OldLauncher();
        var notFound = new MainWindowViewModel();
        var noArguments = new MainWindowViewModel();

        Assert.False(await notFound.UpdateAsync([url, launcherPath]));
        Assert.False(await noArguments.UpdateAsync([]));

        Assert.Equal(DownloadWindowType.Error, notFound.WindowType);
        Assert.Equal(DownloadWindowType.Error, noArguments.WindowType);
        Assert.Equal("old launcher", File.ReadAllText(launcherPath));
    }
}
