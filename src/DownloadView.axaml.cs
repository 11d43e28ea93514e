/*
 * Avalonia user control whose constructor loads its XAML markup; passing false to
 * InitializeComponent skips the load.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace xrmpe_launcher.Updater.Views;

public class DownloadView: UserControl
{
    public DownloadView()
    {
        this.InitializeComponent();
    }

    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true) {
        if (loadXaml) {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
