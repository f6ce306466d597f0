using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml {
    public partial class ColorResources
    {
        private partial class SeekBarThemeBuilder
        {
            private partial class SeekBarTemplateBuilder
            {
                private class IncreaseFillBuilder
                {
                    /// <summary>
                    /// Builds one visual tree per call: an 11-unit-high grid with a 1-unit right
                    /// margin holding a 5-unit-high rectangle. The rectangle is centred vertically,
                    /// so it leaves (11 - 5) / 2 = 3 units of grid above and below. The signature
                    /// matches Func&lt;IServiceProvider, object&gt;, the shape taken by the
                    /// deferred template factories further down.
                    /// </summary>
                    public static object Build(IServiceProvider serviceProvider)
                    {
                        // The context carries the caller's service provider, a namespace info
                        // provider and the theme resource URI, so that names and dynamic resources
                        // are resolved against the theme dictionary.
                        var parentContext = new XamlIlContext.Context<ResourceDictionary>(serviceProvider, new object[] { ColorResources.ThemeNamespaceInfoProvider.Singleton }, "avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml");
                        {
                            // If the caller supplies an IRootObjectProvider, its root becomes the
                            // context root and resource lookups start there. A null provider or a
                            // missing service leaves RootObject unset, and a root that is not a
                            // ResourceDictionary makes the cast throw.
                            var rootService = serviceProvider?.GetService(typeof(IRootObjectProvider));
                            if (rootService != null) parentContext.RootObject = (ResourceDictionary)((IRootObjectProvider)rootService).RootObject;
                        }
                        // The object under construction is published as IntermediateRoot before
                        // any property is set, so markup extensions evaluated while building can
                        // reach it.
                        parentContext.IntermediateRoot = new Grid();
                        object root = parentContext.IntermediateRoot;
                        ((ISupportInitialize)root).BeginInit();
                        var grid = (Grid)root;
                        // PushParent and PopParent act as a stack of the objects currently being
                        // built, and markup extensions inspect that stack. Every push here is
                        // matched by a pop in reverse order, and adding a push without its pop
                        // would leave later lookups pointing at the wrong parent.
                        parentContext.PushParent(grid);
                        // Template priority ranks below a local value, so a value set directly on
                        // this element still overrides the 11-unit height and the margin.
                        grid.SetValue(Layoutable.HeightProperty, 11d, BindingPriority.Template);
                        grid.SetValue(Layoutable.MarginProperty, new Thickness(0d, 0d, 1d, 0d), BindingPriority.Template);
                        var children = grid.Children;
                        var rectangle = new Rectangle();
                        ((ISupportInitialize)rectangle).BeginInit();
                        children.Add(rectangle);
                        parentContext.PushParent(rectangle);
                        // A dynamic resource is looked up by key at runtime and followed when it
                        // changes, so the fill tracks the theme brush instead of being copied
                        // once.
                        var fillResource = new DynamicResourceExtension((object)"MediaPlayerSeekBarIncreaseBrush");
                        // The target property is set only around ProvideValue so the extension
                        // knows what it is producing a value for. It is reset to null afterwards
                        // so the next extension does not see a stale target.
                        parentContext.ProvideTargetProperty = Shape.FillProperty;
                        var fillBinding = fillResource.ProvideValue(parentContext);
                        parentContext.ProvideTargetProperty = null;
                        // Binding the result rather than setting it keeps the rectangle's fill
                        // live, so it updates when MediaPlayerSeekBarIncreaseBrush is replaced.
                        AvaloniaObjectExtensions.Bind(rectangle, Shape.FillProperty, fillBinding, null);
                        rectangle.SetValue(Layoutable.HeightProperty, 5d, BindingPriority.Template);
                        rectangle.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                        // The rectangle is popped before its EndInit, and the grid is finished
                        // only after its child, keeping initialisation strictly inner-to-outer.
                        parentContext.PopParent();
                        ((ISupportInitialize)rectangle).EndInit();
                        parentContext.PopParent();
                        ((ISupportInitialize)root).EndInit();
                        return root;
                    }
                }

                private class ThumbBorderVisualBuilder
                {
                    /// <summary>
                    /// Builds a 9 by 11 border with a 1-unit edge on every side, which leaves a 7
                    /// by 9 interior. Both the background and the edge brush come from dynamic
                    /// resources.
                    /// </summary>
                    public static object Build(IServiceProvider serviceProvider)
                    {
                        var parentContext = new XamlIlContext.Context<ResourceDictionary>(serviceProvider, new object[] { ColorResources.ThemeNamespaceInfoProvider.Singleton }, "avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml");
                        {
                            var rootService = serviceProvider?.GetService(typeof(IRootObjectProvider));
                            if (rootService != null) parentContext.RootObject = (ResourceDictionary)((IRootObjectProvider)rootService).RootObject;
                        }
                        parentContext.IntermediateRoot = new Border();
                        object root = parentContext.IntermediateRoot;
                        ((ISupportInitialize)root).BeginInit();
                        var border = (Border)root;
                        parentContext.PushParent(border);
                        border.SetValue(Border.BorderThicknessProperty, new Thickness(1d, 1d, 1d, 1d), BindingPriority.Template);
                        border.SetValue(Layoutable.HeightProperty, 11d, BindingPriority.Template);
                        border.SetValue(Layoutable.WidthProperty, 9d, BindingPriority.Template);
                        var backgroundResource = new DynamicResourceExtension((object)"MediaPlayerThumbFillBrush");
                        // Each brush gets its own set, provide and reset cycle of
                        // ProvideTargetProperty, because the extension may shape its result from
                        // the target property.
                        parentContext.ProvideTargetProperty = Border.BackgroundProperty;
                        var backgroundBinding = backgroundResource.ProvideValue(parentContext);
                        parentContext.ProvideTargetProperty = null;
                        AvaloniaObjectExtensions.Bind(border, Border.BackgroundProperty, backgroundBinding, null);
                        var borderBrushResource = new DynamicResourceExtension((object)"MediaPlayerThumbBorderBrush");
                        parentContext.ProvideTargetProperty = Border.BorderBrushProperty;
                        var borderBrushBinding = borderBrushResource.ProvideValue(parentContext);
                        parentContext.ProvideTargetProperty = null;
                        AvaloniaObjectExtensions.Bind(border, Border.BorderBrushProperty, borderBrushBinding, null);
                        parentContext.PopParent();
                        ((ISupportInitialize)root).EndInit();
                        return root;
                    }
                }
            }
        }

        private partial class SeekBarVerticalThemeBuilder
        {
            /// <summary>
            /// Builds a ControlTheme for Slider made of four styles: a template applied only while
            /// the slider is vertical, track bindings, a border look for TrackBackground, and a
            /// disabled opacity. The theme is pushed for the whole build and popped just before it
            /// is returned.
            /// </summary>
            public static object Build(IServiceProvider serviceProvider)
            {
                var parentContext = new XamlIlContext.Context<ResourceDictionary>(serviceProvider, new object[] { ColorResources.ThemeNamespaceInfoProvider.Singleton }, "avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml");
                {
                    var rootService = serviceProvider?.GetService(typeof(IRootObjectProvider));
                    if (rootService != null) parentContext.RootObject = (ResourceDictionary)((IRootObjectProvider)rootService).RootObject;
                }
                var theme = new ControlTheme();
                parentContext.PushParent(theme);
                theme.TargetType = typeof(Slider);

                var verticalStyle = new Style();
                parentContext.PushParent(verticalStyle);
                // The selector is the nested form of ":vertical", so the template and the
                // non-focusable setting apply only while the slider carries that pseudo-class.
                // Outside that state, this theme supplies no template.
                verticalStyle.Selector = Selectors.Class(Selectors.Nesting((Selector)null), ":vertical");
                verticalStyle.Add(new Setter { Property = InputElement.FocusableProperty, Value = false });
                var templateSetter = new Setter();
                parentContext.PushParent(templateSetter);
                templateSetter.Property = TemplatedControl.TemplateProperty;
                var template = new ControlTemplate();
                parentContext.PushParent(template);
                // The template content is not built here. The factory calls
                // TrackTemplateBuilder.Build each time the template is applied, which gives every
                // slider its own tree, and it captures parentContext so resource lookups keep the
                // same root.
                template.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(new Func<IServiceProvider, object>(TrackTemplateBuilder.Build), parentContext);
                parentContext.PopParent();
                templateSetter.Value = template;
                parentContext.PopParent();
                verticalStyle.Add(templateSetter);
                parentContext.PopParent();
                theme.Add(verticalStyle);

                // The selector matches the Track named PART_Track inside the slider's template. It
                // depends on the name registered in TrackTemplateBuilder, so renaming either one
                // breaks these bindings.
                var trackStyle = new Style { Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(Track)), "PART_Track") };
                trackStyle.Add(new Setter { Property = Track.MinimumProperty, Value = new TemplateBinding(Track.MinimumProperty).ProvideValue() });
                trackStyle.Add(new Setter { Property = Track.MaximumProperty, Value = new TemplateBinding(Track.MaximumProperty).ProvideValue() });
                // Minimum and Maximum flow one way from the slider, but Value is two-way, so a
                // drag of the thumb that moves the track writes the new value back to the slider.
                trackStyle.Add(new Setter { Property = Track.ValueProperty, Value = new TemplateBinding(Track.ValueProperty) { Mode = BindingMode.TwoWay }.ProvideValue() });
                theme.Add(trackStyle);

                var backgroundStyle = new Style();
                parentContext.PushParent(backgroundStyle);
                // The selector matches a Border named TrackBackground inside the template and
                // gives it a 2-unit edge on every side.
                backgroundStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(Border)), "TrackBackground");
                backgroundStyle.Add(new Setter { Property = Border.BorderThicknessProperty, Value = new Thickness(2d, 2d, 2d, 2d) });
                var borderBrushSetter = new Setter();
                parentContext.PushParent(borderBrushSetter);
                borderBrushSetter.Property = Border.BorderBrushProperty;
                var borderBrushResource = new DynamicResourceExtension((object)"ThemeBorderLowBrush");
                // Inside a setter, the extension targets Setter.Value rather than a control
                // property. It yields a value that is resolved per styled control when the setter
                // applies.
                parentContext.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                var borderBrushBinding = borderBrushResource.ProvideValue(parentContext);
                parentContext.ProvideTargetProperty = null;
                borderBrushSetter.Value = borderBrushBinding;
                parentContext.PopParent();
                backgroundStyle.Add(borderBrushSetter);
                parentContext.PopParent();
                theme.Add(backgroundStyle);

                var disabledStyle = new Style();
                parentContext.PushParent(disabledStyle);
                // The selector matches the Grid named "grid" inside the template of a disabled
                // slider. That grid is registered under exactly this name by TrackTemplateBuilder,
                // so the whole track fades by the ThemeDisabledOpacity resource.
                disabledStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting((Selector)null), ":disabled")), typeof(Grid)), "grid");
                var opacitySetter = new Setter();
                parentContext.PushParent(opacitySetter);
                opacitySetter.Property = Visual.OpacityProperty;
                var opacityResource = new DynamicResourceExtension((object)"ThemeDisabledOpacity");
                parentContext.ProvideTargetProperty = XamlIlHelpers.SetterValueProperty();
                var opacityBinding = opacityResource.ProvideValue(parentContext);
                parentContext.ProvideTargetProperty = null;
                opacitySetter.Value = opacityBinding;
                parentContext.PopParent();
                disabledStyle.Add(opacitySetter);
                parentContext.PopParent();
                theme.Add(disabledStyle);
                // This pop matches the push of the theme itself, so the parent stack is left as it
                // was found.
                parentContext.PopParent();
                return theme;
            }

            private partial class TrackTemplateBuilder
            {
                /// <summary>
                /// Builds the vertical track layout: a named grid with two auto-width columns, with
                /// a vertical Track in the first column. The track's decrease button, increase
                /// button and thumb each receive a deferred template.
                /// </summary>
                public static object Build(IServiceProvider serviceProvider)
                {
                    var parentContext = new XamlIlContext.Context<ResourceDictionary>(serviceProvider, new object[] { ColorResources.ThemeNamespaceInfoProvider.Singleton }, "avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml");
                    {
                        var rootService = serviceProvider?.GetService(typeof(IRootObjectProvider));
                        if (rootService != null) parentContext.RootObject = (ResourceDictionary)((IRootObjectProvider)rootService).RootObject;
                    }
                    parentContext.IntermediateRoot = new Grid();
                    object root = parentContext.IntermediateRoot;
                    ((ISupportInitialize)root).BeginInit();
                    var grid = (Grid)root;
                    parentContext.PushParent(grid);
                    grid.Name = "grid";
                    // The name is both assigned and registered in the template name scope, so the
                    // ":disabled /template/ Grid#grid" style above can find this grid.
                    parentContext.AvaloniaNameScope.Register("grid", grid);
                    // firstColumns and secondColumns are the same ColumnDefinitions collection,
                    // read twice, so the two Adds produce columns 0 and 1 in that order.
                    var firstColumns = grid.ColumnDefinitions;
                    var firstColumn = new ColumnDefinition();
                    firstColumn.SetValue(ColumnDefinition.WidthProperty, new GridLength(0d, GridUnitType.Auto), BindingPriority.Template);
                    // The width is Auto, so column 0 sizes to the track, but MinWidth keeps it at
                    // least 14 units wide. For example, a 9-unit-wide content still gets a 14-unit
                    // column.
                    firstColumn.SetValue(ColumnDefinition.MinWidthProperty, 14d, BindingPriority.Template);
                    firstColumns.Add(firstColumn);
                    var secondColumns = grid.ColumnDefinitions;
                    var secondColumn = new ColumnDefinition();
                    // The second column is also Auto, and nothing in this tree is placed in it, so
                    // it measures to zero width.
                    secondColumn.SetValue(ColumnDefinition.WidthProperty, new GridLength(0d, GridUnitType.Auto), BindingPriority.Template);
                    secondColumns.Add(secondColumn);
                    var children = grid.Children;
                    var track = new Track();
                    ((ISupportInitialize)track).BeginInit();
                    children.Add(track);
                    parentContext.PushParent(track);
                    track.Name = "PART_Track";
                    // Registering PART_Track in the name scope lets the slider locate its track by
                    // name when the template is applied, and it is the name the PART_Track style
                    // selects on.
                    parentContext.AvaloniaNameScope.Register("PART_Track", track);
                    track.SetValue(Grid.ColumnProperty, 0, BindingPriority.Template);
                    // IsDirectionReversed follows the templated slider through a template binding,
                    // so reversing the slider flips which end of the track counts as the minimum.
                    AvaloniaObjectExtensions.Bind(track, Track.IsDirectionReversedProperty, new TemplateBinding(Slider.IsDirectionReversedProperty).ProvideValue(), null);
                    // The orientation is fixed to Vertical rather than bound, which is consistent
                    // with this template being installed only under the ":vertical" style.
                    track.SetValue(Track.OrientationProperty, Orientation.Vertical, BindingPriority.Template);

                    var decreaseButton = new RepeatButton();
                    ((ISupportInitialize)decreaseButton).BeginInit();
                    // The button is attached to the track before its own properties are set.
                    // RepeatButton derives from Button, which is what the generic argument
                    // requires.
                    track.SetValue<Button>(Track.DecreaseButtonProperty, decreaseButton, BindingPriority.Template);
                    parentContext.PushParent(decreaseButton);
                    decreaseButton.Name = "PART_DecreaseButton";
                    parentContext.AvaloniaNameScope.Register("PART_DecreaseButton", decreaseButton);
                    decreaseButton.SetValue(InputElement.FocusableProperty, false, BindingPriority.Template);
                    decreaseButton.SetValue(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(Colors.Green), BindingPriority.Template);
                    // The button stretches along the track's vertical axis to fill the span
                    // between the track end and the thumb, and is centred across it.
                    decreaseButton.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch, BindingPriority.Template);
                    decreaseButton.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
                    var decreaseTemplate = new ControlTemplate();
                    parentContext.PushParent(decreaseTemplate);
                    // The content of the decrease button is produced lazily by
                    // DecreaseTrackBuilder.Build each time its template is applied, reusing the
                    // same parent context for lookups.
                    decreaseTemplate.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(new Func<IServiceProvider, object>(DecreaseTrackBuilder.Build), parentContext);
                    parentContext.PopParent();
                    decreaseButton.SetValue(TemplatedControl.TemplateProperty, decreaseTemplate, BindingPriority.Template);
                    parentContext.PopParent();
                    ((ISupportInitialize)decreaseButton).EndInit();

                    var increaseButton = new RepeatButton();
                    ((ISupportInitialize)increaseButton).BeginInit();
                    // The increase button mirrors the decrease button, covering the other side of
                    // the thumb. It sets no background of its own here.
                    track.SetValue<Button>(Track.IncreaseButtonProperty, increaseButton, BindingPriority.Template);
                    parentContext.PushParent(increaseButton);
                    increaseButton.Name = "PART_IncreaseButton";
                    parentContext.AvaloniaNameScope.Register("PART_IncreaseButton", increaseButton);
                    increaseButton.SetValue(InputElement.FocusableProperty, false, BindingPriority.Template);
                    increaseButton.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch, BindingPriority.Template);
                    increaseButton.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
                    var increaseTemplate = new ControlTemplate();
                    parentContext.PushParent(increaseTemplate);
                    // IncreaseTrackBuilder.Build supplies this button's content, again deferred
                    // until the template is applied.
                    increaseTemplate.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(new Func<IServiceProvider, object>(IncreaseTrackBuilder.Build), parentContext);
                    parentContext.PopParent();
                    increaseButton.SetValue(TemplatedControl.TemplateProperty, increaseTemplate, BindingPriority.Template);
                    parentContext.PopParent();
                    ((ISupportInitialize)increaseButton).EndInit();

                    var thumb = new Thumb();
                    ((ISupportInitialize)thumb).BeginInit();
                    // The thumb is assigned through the Thumb CLR property, so it lands at local
                    // priority, unlike the buttons, which are set at Template priority.
                    track.Thumb = thumb;
                    parentContext.PushParent(thumb);
                    thumb.Name = "SliderThumb";
                    // The thumb is named SliderThumb and registered in the template name scope, so
                    // styles can select it by that name.
                    parentContext.AvaloniaNameScope.Register("SliderThumb", thumb);
                    var thumbTemplate = new ControlTemplate();
                    parentContext.PushParent(thumbTemplate);
                    // ThumbFactory.Build creates the thumb's visual each time its template is
                    // applied.
                    thumbTemplate.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(new Func<IServiceProvider, object>(ThumbFactory.Build), parentContext);
                    parentContext.PopParent();
                    thumb.SetValue(TemplatedControl.TemplateProperty, thumbTemplate, BindingPriority.Template);
                    parentContext.PopParent();
                    ((ISupportInitialize)thumb).EndInit();
                    // The unwinding runs strictly inside-out: the track is popped and finished,
                    // then the grid. This way each EndInit sees fully built children.
                    parentContext.PopParent();
                    ((ISupportInitialize)track).EndInit();
                    parentContext.PopParent();
                    ((ISupportInitialize)root).EndInit();
                    return root;
                }
            }
        }
    }
}
