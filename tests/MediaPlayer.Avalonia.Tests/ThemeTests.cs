/*
 * Checks the library's theme through the test application. The first tests check that colour
 * resources feed their brushes. The rest apply the toolbar button, seek bar and volume bar control
 * themes to real controls and check template parts, state brushes, sizes and geometry after
 * layout. Resources are looked up through Application.Current, so they depend on what
 * TestApp.Initialize merged. The one exception loads its own copy of Theme.axaml.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Headless.XUnit;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Platform;
using Avalonia.Styling;
using Avalonia.VisualTree;
using Xunit;
using static ThemeTests.LibraryTests;

namespace ThemeTests
{
    public class ThemeTests
    {
        /// <summary>
        /// Each entry is a stem: the theme should define stem + "Color" and stem + "Brush", e.g.
        /// MediaPlayerThumbFillColor and MediaPlayerThumbFillBrush.
        /// </summary>
        private static readonly string[] SolidBrushKeys =
        {
            "MediaPlayerSeekBarBorder", "MediaPlayerSeekBarDecrease", "MediaPlayerSeekBarIncrease", "MediaPlayerThumbBorder",
            "MediaPlayerThumbFill", "MediaPlayerVolumeBackground", "MediaPlayerVolumeDecrease", "MediaPlayerVolumeBorder",
            "MediaPlayerSpeedTick", "MediaPlayerToolbarAccent",
        };

        private static object Resource(string key) => Application.Current.FindResource(key);

        /// <summary>
        /// The cast throws InvalidCastException if the key holds anything other than a
        /// ControlTheme.
        /// </summary>
        private static ControlTheme Theme(string key) => (ControlTheme)Resource(key);

        [AvaloniaFact]
        public void Brushes_take_their_colours_at_their_opacity()
        {
            foreach (var key in SolidBrushKeys)
            {
                var brush = (SolidColorBrush)Resource(key + "Brush");
                Assert.Equal(Resource(key + "Color"), brush.Color);
                Assert.Equal(1d, brush.Opacity);
            }

            var accent = (Color)Resource("MediaPlayerToolbarAccentColor");
            // The accent states share one colour and differ only by brush opacity: 0.35 on hover,
            // 0.5 on checked hover and 0.6 on press.
            foreach (var (key, opacity) in new[] { ("MediaPlayerToolbarHoverBrush", 0.35), ("MediaPlayerToolbarCheckedHoverBrush", 0.5), ("MediaPlayerToolbarPressedBrush", 0.6) })
            {
                var brush = (SolidColorBrush)Resource(key);
                Assert.Equal(accent, brush.Color);
                Assert.Equal(opacity, brush.Opacity);
            }

            var background = (LinearGradientBrush)Resource("MediaPlayerBackgroundBrush");
            Assert.Equal(0.8, background.Opacity);
            // Each stop becomes a (colour, offset) pair, so the background must have exactly two
            // stops, start at 0 and end at 1, in that order.
            Assert.Equal(new[] { (Resource("MediaPlayerBackgroundStartColor"), 0d), (Resource("MediaPlayerBackgroundEndColor"), 1d) },
                background.GradientStops.Select(stop => ((object)stop.Color, stop.Offset)));
        }

        [AvaloniaFact]
        public void A_colour_key_holding_no_colour_makes_its_brush_fail()
        {
            // Loading the file directly gives a separate instance, so overwriting its colours
            // leaves the application's merged theme untouched for other tests.
            var theme = (ResourceDictionary)AvaloniaXamlLoader.Load(new Uri("avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml"));
            // Single throws unless exactly one merged dictionary holds the accent colour key.
            var colors = theme.MergedDictionaries.OfType<ResourceDictionary>().Single(dictionary => dictionary.ContainsKey("MediaPlayerToolbarAccentColor"));
            // ToList takes a snapshot of the keys before the loop writes to the same dictionary.
            // Each colour is then replaced with a string, not a Color.
            foreach (var key in colors.Keys.OfType<string>().Where(key => key.EndsWith("Color")).ToList())
                colors[key] = "#FF0000";

            foreach (var key in SolidBrushKeys.Select(key => key + "Brush")
                .Concat(new[] { "MediaPlayerToolbarHoverBrush", "MediaPlayerToolbarCheckedHoverBrush", "MediaPlayerToolbarPressedBrush", "MediaPlayerBackgroundBrush" }))
            {
                // The brushes are read from the dictionary that holds the colours. The test
                // expects each brush built from a string colour to throw InvalidCastException when
                // it is read.
                Assert.Throws<InvalidCastException>(() => colors[key]);
            }
        }

        [AvaloniaFact]
        public void ToolbarButton_uses_the_icon_font_and_a_brush_for_each_state()
        {
            var button = new ToggleButton { Content = "Play", Theme = Theme("MediaPlayerToolbarButton") };
            Show(button);
            var presenter = Part<ContentPresenter>(button, "PART_ContentPresenter");
            // Setting pseudo-classes directly drives :pointerover and :pressed without simulating
            // pointer input.
            var pseudoClasses = (IPseudoClasses)button.Classes;

            Assert.False(button.Focusable);
            Assert.Equal(22d, presenter.FontSize);
            Assert.Equal("Icons", presenter.FontFamily.Name);
            // The name alone could match a fallback font, so this also checks that the font's
            // asset exists.
            Assert.True(AssetLoader.Exists(presenter.FontFamily.Key.Source, presenter.FontFamily.Key.BaseUri));

            pseudoClasses.Set(":pointerover", true);
            Assert.Same(Resource("MediaPlayerToolbarHoverBrush"), presenter.Background);
            button.IsChecked = true;
            Assert.Same(Resource("MediaPlayerToolbarCheckedHoverBrush"), presenter.Background);
            pseudoClasses.Set(":pointerover", false);
            // When checked but not under the pointer, the button falls back to the plain hover
            // brush.
            Assert.Same(Resource("MediaPlayerToolbarHoverBrush"), presenter.Background);
            pseudoClasses.Set(":pressed", true);
            Assert.Same(Resource("MediaPlayerToolbarPressedBrush"), presenter.Background);

            button.IsEnabled = false;
            // When disabled, the background is compared by colour rather than by brush instance.
            Assert.Equal(Colors.Transparent, ((ISolidColorBrush)presenter.Background).Color);
            Assert.Equal(Resource("MediaPlayerDisabledOpacity"), presenter.Opacity);
        }

        [AvaloniaFact]
        public void SeekBar_has_its_parts_and_passes_Value_to_the_track_and_back()
        {
            var slider = new Slider { Theme = Theme("MediaPlayerSeekBar"), Width = 200 };
            Show(slider);

            // The results are discarded, so the lookups themselves are the check.
            foreach (var name in new[] { "grid", "TrackBackground", "PART_DecreaseButton", "PART_IncreaseButton", "thumb" })
                Part<Control>(slider, name);
            var track = Part<Track>(slider, "PART_Track");
            Assert.Equal(Orientation.Horizontal, track.Orientation);

            // Value must flow both ways: from slider to track, then from track to slider.
            slider.Value = 30;
            Assert.Equal(30, track.Value);
            track.Value = 60;
            Assert.Equal(60, slider.Value);
        }

        [AvaloniaFact]
        public void Vertical_SeekBar_has_its_parts()
        {
            var slider = new Slider { Theme = Theme("MediaPlayerSeekBarVertical"), Orientation = Orientation.Vertical, Height = 200 };
            Show(slider);

            Part<Grid>(slider, "grid");
            var track = Part<Track>(slider, "PART_Track");
            Assert.Equal(Orientation.Vertical, track.Orientation);
            // The decrease button's border drops its top edge, and the increase button's border
            // drops its bottom edge.
            Assert.Equal(new Thickness(1, 0, 1, 1), Part<RepeatButton>(slider, "PART_DecreaseButton").GetVisualDescendants().OfType<Border>().Single().BorderThickness);
            Assert.Equal(new Thickness(1, 1, 1, 0), Part<RepeatButton>(slider, "PART_IncreaseButton").GetVisualDescendants().OfType<Border>().Single().BorderThickness);
            var thumb = Part<Thumb>(slider, "SliderThumb").GetVisualDescendants().OfType<Border>().Single();
            Assert.Equal(new Size(10, 6), thumb.Bounds.Size);
        }

        [AvaloniaFact]
        public void VolumeBar_fills_the_share_of_its_value_and_outlines_the_rest()
        {
            // Slider's default range is 0 to 100, so on a width of 100 each unit of Value is one
            // pixel.
            var slider = new Slider { Theme = Theme("MediaPlayerVolumeBar"), Width = 100, Height = 20, Value = 30 };
            var window = Show(slider);

            (double Left, double Right) Span(Visual host)
            {
                // Takes the Path itself or the single Path inside the host, then maps the left and
                // right edges of its geometry into slider coordinates.
                var path = host as Path ?? host.GetVisualDescendants().OfType<Path>().Single();
                var bounds = path.Data.Bounds;
                return (path.TranslatePoint(bounds.TopLeft, slider).Value.X, path.TranslatePoint(bounds.BottomRight, slider).Value.X);
            }

            var decrease = Part<RepeatButton>(slider, "PART_DecreaseButton");
            var increase = Part<RepeatButton>(slider, "PART_IncreaseButton");
            // With Value 30, the filled part spans 0 to 30 and the rest spans 30 to 100.
            Assert.Equal((0d, 30d), Span(decrease));
            Assert.Equal((30d, 100d), Span(increase));
            // The outline Path sits in the slider's root Grid and spans the full width whatever
            // the value.
            Assert.Equal((0d, 100d), Span(slider.GetVisualChildren().OfType<Grid>().Single().Children.OfType<Path>().Single()));

            slider.Value = 80;
            // The track is arranged again only after layout runs, so the spans are measured after
            // UpdateLayout.
            window.UpdateLayout();
            Assert.Equal((0d, 80d), Span(decrease));
            Assert.Equal((80d, 100d), Span(increase));
        }
    }
}
