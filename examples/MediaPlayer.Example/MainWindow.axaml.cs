/*
 * Builds the main window by loading its XAML markup in the constructor.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace MediaPlayerExample
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
