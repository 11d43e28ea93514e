/*
 * Avalonia window that loads its XAML, then finds the DockPanel named ContentWrapper in its name
 * scope.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace xrmpe_launcher.Updater.Views;

public class MainWindow : Window
{
    /// <summary>
    /// Null if there is no name scope or no DockPanel with that name.
    /// </summary>
    internal DockPanel? ContentWrapper;

    public MainWindow()
    {
        this.InitializeComponent();
    }

    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true, bool attachDevTools = true) {
        if (loadXaml) {
            AvaloniaXamlLoader.Load(this);
        }

        ContentWrapper = this.FindNameScope()?.Find<DockPanel>("ContentWrapper");
    }
}
