using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;

namespace xrmpe_launcher.Updater.ViewModels;

public partial class DownloadViewModel : ObservableObject
{
    /// <summary>
    /// 0 to 100.
    /// </summary>
    [ObservableProperty]
    private double _progress;

    /// <summary>
    /// Downloads the update and, once all its bytes are in, writes them over the launcher file.
    /// Call it on the UI thread: Progress changes after each await, where the call resumes.
    /// </summary>
    public async Task DownloadAsync(string updateUrl, string launcherPath)
    {
        using var client = new HttpClient();
        using var response = await client.GetAsync(updateUrl, HttpCompletionOption.ResponseHeadersRead);
        response.EnsureSuccessStatusCode();
        var length = response.Content.Headers.ContentLength;

        await using var source = await response.Content.ReadAsStreamAsync();
        using var update = new MemoryStream();
        var buffer = new byte[81920];
        int read;
        while ((read = await source.ReadAsync(buffer)) > 0)
        {
            update.Write(buffer, 0, read);
            if (length > 0) Progress = update.Length * 100.0 / length.Value;
        }

        await File.WriteAllBytesAsync(launcherPath, update.ToArray());
    }
}
