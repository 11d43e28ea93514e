/*
 * Avalonia user control that loads its markup, then looks up its title bar grid by name.
 */
namespace xrmpe_launcher.Updater.Views;

using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

public class CustomTitleBarView : UserControl
{
    /// <summary>
    /// Stays null when the control has no name scope or no grid with that name.
    /// </summary>
    internal Grid? TitleBarBackground;

    public CustomTitleBarView()
    {
        InitializeComponent();
    }

    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml) AvaloniaXamlLoader.Load(this);

        TitleBarBackground = this.FindNameScope()?.Find<Grid>("TitleBarBackground");
    }
}
