/*
 * Builds the brushes for a media player's seek bar, thumb, volume control, speed ticks and
 * toolbar, each taken from a color resource looked up by key. Every builder's Build passes its key
 * and a setter delegate to CreateResourceBrush. CreateResourceBrush makes a new SolidColorBrush,
 * resolves the key against the given service provider, and hands both to the setter. Every setter
 * forwards to SetBrushColor, which decides how the resolved value reaches the brush's Color
 * property. Each Build call returns a fresh brush, so no brush instance is shared between callers.
 */
using System;
using Avalonia;
using Avalonia.Data;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    public partial class ColorResources
    {
        /// <summary>
        /// The resource lookup uses the provider from the caller, so the key is resolved against
        /// whatever scope that provider describes. The brush is created before the lookup, so a
        /// lookup that throws leaves no brush behind.
        /// </summary>
        private static SolidColorBrush CreateResourceBrush(IServiceProvider provider, string colorKey, Action<SolidColorBrush, object> applyColor)
        {
            var brush = new SolidColorBrush();
            // The looked-up value is left untyped because it may be an unset marker, a binding or
            // a plain Color. The delegate passed in turns it into a brush color.
            var color = new StaticResourceExtension(colorKey).ProvideValue(provider);
            applyColor(brush, color);
            return brush;
        }

        /// <summary>
        /// Maps a resolved resource value onto the brush's Color property. Each of the three
        /// accepted kinds is handled and then returns at once, so at most one branch acts. Anything
        /// else ends in an exception.
        /// </summary>
        private static void SetBrushColor(SolidColorBrush brush, object value)
        {
            // An unset value is written at local-value priority rather than ignored. The brush's
            // Color then has no local value of its own.
            if (value is UnsetValueType)
            {
                brush.SetValue(SolidColorBrush.ColorProperty, AvaloniaProperty.UnsetValue, BindingPriority.LocalValue);
                return;
            }
            // A binding is attached to Color instead of being read once. This lets the brush
            // follow later changes of the bound value. A null anchor is passed, so the binding is
            // attached without one.
            if (value is IBinding binding)
            {
                brush.Bind(SolidColorBrush.ColorProperty, binding, null);
                return;
            }
            // A direct Color is copied into the brush as a local value.
            if (value is Color color)
            {
                brush.Color = color;
                return;
            }
            // Null and unrecognised kinds fail differently. Null gives a NullReferenceException,
            // and any other non-Color object gives an InvalidCastException.
            if (value == null)
            {
                throw new NullReferenceException();
            }
            throw new InvalidCastException();
        }

        private class SeekBarBorderBrushBuilder
        {
            public static object Build(IServiceProvider provider)
            {
                // The key is a literal, so a renamed color resource must be renamed here too.
                return CreateResourceBrush(provider, "MediaPlayerSeekBarBorderColor", SeekBarBorderBrushSetters.ApplyColorValue);
            }

            private class SeekBarBorderBrushSetters
            {
                /// <summary>
                /// Matches the Action&lt;SolidColorBrush, object&gt; shape that CreateResourceBrush
                /// expects and adds nothing to SetBrushColor.
                /// </summary>
                public static void ApplyColorValue(SolidColorBrush brush, object value)
                {
                    SetBrushColor(brush, value);
                }
            }
        }

        private class SeekBarDecreaseBrushBuilder
        {
            public static object Build(IServiceProvider provider)
            {
                return CreateResourceBrush(provider, "MediaPlayerSeekBarDecreaseColor", SeekBarDecreaseBrushSetters.ApplyColorValue);
            }

            private class SeekBarDecreaseBrushSetters
            {
                public static void ApplyColorValue(SolidColorBrush brush, object value)
                {
                    SetBrushColor(brush, value);
                }
            }
        }

        private class SeekBarIncreaseBrushBuilder
        {
            public static object Build(IServiceProvider provider)
            {
                return CreateResourceBrush(provider, "MediaPlayerSeekBarIncreaseColor", SeekBarIncreaseBrushSetters.ApplyColorValue);
            }

            private class SeekBarIncreaseBrushSetters
            {
                public static void ApplyColorValue(SolidColorBrush brush, object value)
                {
                    SetBrushColor(brush, value);
                }
            }
        }

        private class ThumbBorderBrushBuilder
        {
            public static object Build(IServiceProvider provider)
            {
                return CreateResourceBrush(provider, "MediaPlayerThumbBorderColor", ThumbBorderBrushSetters.ApplyColorValue);
            }

            private class ThumbBorderBrushSetters
            {
                public static void ApplyColorValue(SolidColorBrush brush, object value)
                {
                    SetBrushColor(brush, value);
                }
            }
        }

        private class ThumbFillBrushBuilder
        {
            public static object Build(IServiceProvider provider)
            {
                return CreateResourceBrush(provider, "MediaPlayerThumbFillColor", ThumbFillBrushSetters.ApplyColorValue);
            }

            private class ThumbFillBrushSetters
            {
                public static void ApplyColorValue(SolidColorBrush brush, object value)
                {
                    SetBrushColor(brush, value);
                }
            }
        }

        private class VolumeBackgroundBrushBuilder
        {
            public static object Build(IServiceProvider provider)
            {
                // The volume builders follow the same pattern as the seek-bar ones, differing only
                // in the key they resolve.
                return CreateResourceBrush(provider, "MediaPlayerVolumeBackgroundColor", VolumeBackgroundBrushSetters.ApplyColorValue);
            }

            private class VolumeBackgroundBrushSetters
            {
                public static void ApplyColorValue(SolidColorBrush brush, object value)
                {
                    SetBrushColor(brush, value);
                }
            }
        }

        private class VolumeDecreaseBrushBuilder
        {
            public static object Build(IServiceProvider provider)
            {
                return CreateResourceBrush(provider, "MediaPlayerVolumeDecreaseColor", VolumeDecreaseBrushSetters.ApplyColorValue);
            }

            private class VolumeDecreaseBrushSetters
            {
                public static void ApplyColorValue(SolidColorBrush brush, object value)
                {
                    SetBrushColor(brush, value);
                }
            }
        }

        private class VolumeBorderBrushBuilder
        {
            public static object Build(IServiceProvider provider)
            {
                return CreateResourceBrush(provider, "MediaPlayerVolumeBorderColor", VolumeBorderBrushSetters.ApplyColorValue);
            }

            private class VolumeBorderBrushSetters
            {
                public static void ApplyColorValue(SolidColorBrush brush, object value)
                {
                    SetBrushColor(brush, value);
                }
            }
        }

        private class SpeedTickBrushBuilder
        {
            public static object Build(IServiceProvider provider)
            {
                // The speed-tick brush gets no opacity change, so it draws the resource color as
                // resolved.
                return CreateResourceBrush(provider, "MediaPlayerSpeedTickColor", SpeedTickBrushSetters.ApplyColorValue);
            }

            private class SpeedTickBrushSetters
            {
                public static void ApplyColorValue(SolidColorBrush brush, object value)
                {
                    SetBrushColor(brush, value);
                }
            }
        }

        private class ToolbarAccentBrushBuilder
        {
            public static object Build(IServiceProvider provider)
            {
                // This plain accent brush shares its key with ToolbarCheckedHoverBrushBuilder, but
                // each returns its own brush instance.
                return CreateResourceBrush(provider, "MediaPlayerToolbarAccentColor", ToolbarAccentBrushSetters.ApplyColorValue);
            }

            private class ToolbarAccentBrushSetters
            {
                public static void ApplyColorValue(SolidColorBrush brush, object value)
                {
                    SetBrushColor(brush, value);
                }
            }
        }

        private class ToolbarCheckedHoverBrushBuilder
        {
            public static object Build(IServiceProvider provider)
            {
                // The same accent key as ToolbarAccentBrushBuilder is resolved here. The hover
                // look therefore follows the accent color, including through a binding if one is
                // returned.
                var brush = CreateResourceBrush(provider, "MediaPlayerToolbarAccentColor", ToolbarCheckedHoverBrushSetters.ApplyColorValue);
                // Opacity is set after the color has been applied, and it is separate from the
                // Color value. If a bound color changes later, the brush keeps painting it at half
                // strength. For example, an opaque accent color draws at 50% here.
                brush.Opacity = 0.5;
                return brush;
            }

            private class ToolbarCheckedHoverBrushSetters
            {
                public static void ApplyColorValue(SolidColorBrush brush, object value)
                {
                    SetBrushColor(brush, value);
                }
            }
        }
    }
}
