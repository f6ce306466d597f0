using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Styling;
using HanumanInstitute.MediaPlayer.Avalonia;

namespace CompiledAvaloniaXaml
{
    /// <summary>
    /// The dictionary the compiled builders are built for: the theme colours as plain values, and
    /// the brushes and control themes as deferred entries built on first use.
    /// </summary>
    public partial class ColorResources : ResourceDictionary
    {
        public ColorResources()
        {
            // Colors.axaml builds the brushes, Theme.axaml the control themes. Each context holds
            // this dictionary as root and parent while the entries are registered.
            var colorsContext = new XamlIlContext.Context<ResourceDictionary>(null, new object[] { ColorsNamespaceInfoProvider.Singleton }, "avares://MediaPlayer.Avalonia/Styles/Default/Colors.axaml");
            colorsContext.RootObject = this;
            colorsContext.PushParent(this);
            var themeContext = new XamlIlContext.Context<ResourceDictionary>(null, new object[] { ThemeNamespaceInfoProvider.Singleton }, "avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml");
            themeContext.RootObject = this;
            themeContext.PushParent(this);

            // Each entry is built on first use, with the parents its context holds now.
            void AddBrush(string key, Func<IServiceProvider, object> builder)
            {
                AddDeferred(key, XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(builder, colorsContext));
            }

            void AddTheme(string key, Func<IServiceProvider, object> builder)
            {
                AddDeferred(key, XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<ControlTheme>(builder, themeContext));
            }

            // The colours, and the brushes made from them.
            Add("MediaPlayerBackgroundStartColor", Color.Parse("#FF3A3A3A"));
            Add("MediaPlayerBackgroundEndColor", Color.Parse("#FF101010"));
            Add("MediaPlayerSeekBarBorderColor", Color.Parse("#FF707070"));
            Add("MediaPlayerSeekBarDecreaseColor", Color.Parse("#FF3B8ED0"));
            Add("MediaPlayerSeekBarIncreaseColor", Color.Parse("#FF303030"));
            Add("MediaPlayerThumbBorderColor", Color.Parse("#FF909090"));
            Add("MediaPlayerThumbFillColor", Color.Parse("#FFE0E0E0"));
            Add("MediaPlayerVolumeBackgroundColor", Color.Parse("#FF303030"));
            Add("MediaPlayerVolumeDecreaseColor", Color.Parse("#FF3B8ED0"));
            Add("MediaPlayerVolumeBorderColor", Color.Parse("#FFA0A0A0"));
            Add("MediaPlayerSpeedTickColor", Color.Parse("#FFB0B0B0"));
            Add("MediaPlayerToolbarAccentColor", Color.Parse("#FF5AA9E6"));
            Add("MediaPlayerDisabledOpacity", 0.4d);
            Add("BoundsToPathDataConverter", new BoundsToPathDataConverter());
            AddBrush("MediaPlayerSeekBarBorderBrush", SeekBarBorderBrushBuilder2.Build);
            AddBrush("MediaPlayerSeekBarDecreaseBrush", SeekBarDecreaseBrushBuilder2.Build);
            AddBrush("MediaPlayerSeekBarIncreaseBrush", SeekBarIncreaseBrushBuilder2.Build);
            AddBrush("MediaPlayerThumbBorderBrush", ThumbBorderBrushBuilder2.Build);
            AddBrush("MediaPlayerThumbFillBrush", ThumbFillBrushBuilder2.Build);
            AddBrush("MediaPlayerVolumeBackgroundBrush", VolumeBackgroundBrushBuilder2.Build);
            AddBrush("MediaPlayerVolumeDecreaseBrush", VolumeDecreaseBrushBuilder2.Build);
            AddBrush("MediaPlayerVolumeBorderBrush", VolumeBorderBrushBuilder2.Build);
            AddBrush("MediaPlayerSpeedTickBrush", SpeedTickBrushBuilder.Build);
            AddBrush("MediaPlayerBackgroundBrush", BackgroundGradientBrushBuilder.Build);
            // The accent at rising opacity: plain, hover, checked with hover, pressed.
            AddBrush("MediaPlayerToolbarAccentBrush", ToolbarAccentBrushBuilder.Build);
            AddBrush("MediaPlayerToolbarHoverBrush", ToolbarHoverBrushBuilder.Build);
            AddBrush("MediaPlayerToolbarCheckedHoverBrush", ToolbarCheckedHoverBrushBuilder.Build);
            AddBrush("MediaPlayerToolbarPressedBrush", ToolbarPressedBrushBuilder.Build);

            // The control themes, set with Theme="{StaticResource ...}".
            AddTheme("MediaPlayerToolbarButton", ButtonThemeFactory.Build);
            AddTheme("MediaPlayerSeekBar", SeekBarThemeBuilder.Build);
            AddTheme("MediaPlayerSeekBarVertical", SeekBarVerticalThemeBuilder.Build);
            AddTheme("MediaPlayerVolumeBar", VolumeBarThemeBuilder.Build);
            colorsContext.PopParent();
            themeContext.PopParent();
        }

        // Maps the default XML namespace to the CLR namespaces of the given types.
        private static IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> DefaultNamespace(params Type[] types)
        {
            var namespaces = types
                .Select(type => new AvaloniaXamlIlXmlNamespaceInfo { ClrNamespace = type.Namespace, ClrAssemblyName = type.Assembly.GetName().Name })
                .ToList();
            return new Dictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> { [""] = namespaces };
        }

        /// <summary>
        /// Namespace information for the Theme.axaml builders: controls, templates and styles.
        /// </summary>
        private class ThemeNamespaceInfoProvider : IAvaloniaXamlIlXmlNamespaceInfoProvider
        {
            public static readonly ThemeNamespaceInfoProvider Singleton = new ThemeNamespaceInfoProvider();

            public IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces { get; } =
                DefaultNamespace(typeof(Control), typeof(Track), typeof(ContentPresenter), typeof(Shape), typeof(Brush), typeof(Style));
        }

        /// <summary>
        /// Namespace information for the Colors.axaml builders, which only make brushes.
        /// </summary>
        private class ColorsNamespaceInfoProvider : IAvaloniaXamlIlXmlNamespaceInfoProvider
        {
            public static readonly ColorsNamespaceInfoProvider Singleton = new ColorsNamespaceInfoProvider();

            public IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces { get; } =
                DefaultNamespace(typeof(Brush));
        }

        partial class VolumeBorderBrushBuilder2
        {
            class VolumeBorderSetters
            {
                public static void ApplyValue(SolidColorBrush target, object value)
                {
                    SetBrushColor(target, value);
                }
            }
        }
    }
}
