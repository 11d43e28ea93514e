using System.Collections.Generic;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using xrmpe_launcher.Updater.Enums;

namespace xrmpe_launcher.Updater.Utils;

/// <summary>
/// Builds the template whose key is the name of the DownloadWindowType shown.
/// </summary>
public class DownloadWindowTypeSelector : IDataTemplate
{
    public Dictionary<string, IDataTemplate> AvailableTemplates { get; } = new();

    public Control? Build(object? param) => AvailableTemplates[param!.ToString()!].Build(param);

    public bool Match(object? data) => data is DownloadWindowType;
}
