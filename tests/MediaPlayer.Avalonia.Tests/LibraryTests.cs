/*
 * Headless xUnit tests that show controls in a window and check what their templates and styles
 * produce: the MediaPlayer control's look reaching its border part, a button theme looked up in
 * application resources presenting content, a "trim" style class on TextBlock, and the global
 * resource dictionary loading from its resource URI. Each test builds a control, shows it through
 * Show, then searches its visual tree with Part.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Headless.XUnit;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.VisualTree;
using Xunit;
using MediaPlayerControl = HanumanInstitute.MediaPlayer.Avalonia.MediaPlayer;

namespace ThemeTests
{
    public class LibraryTests
    {
        internal static Window Show(Control content)
        {
            // The window gives the control a visual root; the tests look for template parts only
            // after Show.
            var window = new Window { Content = content, Width = 400, Height = 300 };
            window.Show();
            return window;
        }

        internal static T Part<T>(Control host, string name) where T : Control
        {
            // Single throws when no descendant, or more than one, has the name, so a missing or
            // duplicated part fails the test.
            return host.GetVisualDescendants().OfType<T>().Single(control => control.Name == name);
        }

        [AvaloniaFact]
        public void MediaPlayer_gets_its_theme_and_passes_its_look_to_PART_Border()
        {
            var player = new MediaPlayerControl
            {
                Background = Brushes.Red,
                BorderBrush = Brushes.Blue,
                BorderThickness = new Thickness(3),
                Padding = new Thickness(5),
            };
            Show(player);

            var border = Part<Border>(player, "PART_Border");
            // Assert.Same checks that the exact brush instances reach the border, not just equal
            // colours.
            Assert.Same(Brushes.Red, border.Background);
            Assert.Same(Brushes.Blue, border.BorderBrush);
            Assert.Equal(new Thickness(3), border.BorderThickness);
            Assert.Equal(new Thickness(5), border.Padding);
        }

        [AvaloniaFact]
        public void MediaPlayerButton_shows_content_through_PART_ContentPresenter()
        {
            var button = new Button { Content = "Play", Theme = (ControlTheme)Application.Current.FindResource("MediaPlayerButton") };
            Show(button);

            var presenter = Part<ContentPresenter>(button, "PART_ContentPresenter");
            Assert.Equal("Play", presenter.Content);
            Assert.Equal("Play", presenter.GetVisualDescendants().OfType<TextBlock>().Single().Text);
        }

        [AvaloniaFact]
        public void Trim_class_trims_with_an_ellipsis_and_shows_the_text_as_tooltip()
        {
            // At a width of 40 the text cannot fit, so the trimming set by the "trim" class must
            // collapse its single line.
            var text = new TextBlock { Text = "A title far too long for the width it is given", Width = 40 };
            text.Classes.Add("trim");
            Show(text);

            Assert.Equal(TextTrimming.CharacterEllipsis, text.TextTrimming);
            Assert.True(text.TextLayout.TextLines.Single().HasCollapsed);
            Assert.Equal(text.Text, ToolTip.GetTip(text));
        }

        [AvaloniaFact]
        public void GlobalResources_loads()
        {
            var resources = AvaloniaXamlLoader.Load(new Uri("avares://MediaPlayer.Avalonia/Resources/GlobalResources.axaml"));

            Assert.IsType<ResourceDictionary>(resources);
        }
    }
}
