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
            // Colors.axaml: the colours, and the brushes made from them.
            var colorsContext = new XamlIlContext.Context<ResourceDictionary>(null, new object[] { ThemeResources.Singleton }, "avares://MediaPlayer.Avalonia/Styles/Default/Colors.axaml");
            colorsContext.RootObject = this;
            colorsContext.PushParent(this);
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
            AddDeferred("MediaPlayerSeekBarBorderBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(SeekBarBorderBrushBuilder2.Build, colorsContext));
            AddDeferred("MediaPlayerSeekBarDecreaseBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(SeekBarDecreaseBrushBuilder2.Build, colorsContext));
            AddDeferred("MediaPlayerSeekBarIncreaseBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(SeekBarIncreaseBrushBuilder2.Build, colorsContext));
            AddDeferred("MediaPlayerThumbBorderBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(ThumbBorderBrushBuilder2.Build, colorsContext));
            AddDeferred("MediaPlayerThumbFillBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(ThumbFillBrushBuilder2.Build, colorsContext));
            AddDeferred("MediaPlayerVolumeBackgroundBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(VolumeBackgroundBrushBuilder2.Build, colorsContext));
            AddDeferred("MediaPlayerVolumeDecreaseBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(VolumeDecreaseBrushBuilder2.Build, colorsContext));
            AddDeferred("MediaPlayerVolumeBorderBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(VolumeBorderBrushBuilder2.Build, colorsContext));
            AddDeferred("MediaPlayerSpeedTickBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(SpeedTickBrushBuilder.Build, colorsContext));
            AddDeferred("MediaPlayerBackgroundBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(BackgroundGradientBrushBuilder.Build, colorsContext));
            // The accent at rising opacity: plain, hover, checked with hover, pressed.
            AddDeferred("MediaPlayerToolbarAccentBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(ToolbarAccentBrushBuilder.Build, colorsContext));
            AddDeferred("MediaPlayerToolbarHoverBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(ToolbarAccentBrushBuilder2.Build, colorsContext));
            AddDeferred("MediaPlayerToolbarCheckedHoverBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(ToolbarAccentOpacityBrushBuilder.Build, colorsContext));
            AddDeferred("MediaPlayerToolbarPressedBrush", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<IBrush>(ToolbarAccentDimBrushBuilder.Build, colorsContext));
            colorsContext.PopParent();

            // Theme.axaml: the control themes, set with Theme="{StaticResource ...}".
            var themeContext = new XamlIlContext.Context<ResourceDictionary>(null, new object[] { SingletonProvider.Singleton }, "avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml");
            themeContext.RootObject = this;
            themeContext.PushParent(this);
            AddDeferred("MediaPlayerToolbarButton", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<ControlTheme>(ButtonThemeFactory.Build, themeContext));
            AddDeferred("MediaPlayerSeekBar", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<ControlTheme>(ResourceClosure.Build, themeContext));
            AddDeferred("MediaPlayerSeekBarVertical", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<ControlTheme>(SliderTemplateClosure.Build, themeContext));
            AddDeferred("MediaPlayerVolumeBar", XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<ControlTheme>(ThemeResourcesClosure.Build, themeContext));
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
        private class SingletonProvider : IAvaloniaXamlIlXmlNamespaceInfoProvider
        {
            public static readonly SingletonProvider Singleton = new SingletonProvider();

            public IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces { get; } =
                DefaultNamespace(typeof(Control), typeof(Track), typeof(ContentPresenter), typeof(Shape), typeof(Brush), typeof(Style));
        }

        /// <summary>
        /// Namespace information for the Colors.axaml builders, which only make brushes.
        /// </summary>
        private class ThemeResources : IAvaloniaXamlIlXmlNamespaceInfoProvider
        {
            public static readonly ThemeResources Singleton = new ThemeResources();

            public IReadOnlyDictionary<string, IReadOnlyList<AvaloniaXamlIlXmlNamespaceInfo>> XmlNamespaces { get; } =
                DefaultNamespace(typeof(Brush));
        }

        partial class VolumeBorderBrushBuilder2
        {
            class VolumeBorderSetters
            {
                public static void DynamicSetter_1(SolidColorBrush target, object value)
                {
                    SetBrushColor(target, value);
                }
            }
        }
    }
}
