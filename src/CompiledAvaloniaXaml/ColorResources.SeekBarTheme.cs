/*
 * Builds the horizontal seek-bar look for a Slider as a control theme whose template is created
 * anew for each Slider from nested builder methods. SeekBarThemeBuilder.Build assembles the styles
 * and passes SeekBarTemplateBuilder.Build to a deferred factory. That builder in turn passes
 * DecreaseFillBuilder, IncreaseFillBuilder and ThumbBorderVisualBuilder to the factories of the
 * two step buttons and the thumb. The styles reach into the template by element name, so the names
 * set there (grid, PART_Track, TrackBackground) must stay in step with the selectors. Every brush
 * except the decrease button's green background is named by a theme resource key rather than
 * fixed.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ColorResources
    {
        private partial class SeekBarThemeBuilder
        {
            /// <summary>
            /// The service provider is not used by the theme itself; it is only handed on to the
            /// template factory below.
            /// </summary>
            public static object Build(IServiceProvider serviceProvider)
            {
                var theme = new ControlTheme();
                theme.TargetType = typeof(Slider);

                // Style :horizontal
                var horizontalStyle = new Style();
                // Only a Slider carrying the :horizontal class gets the template and the
                // non-focusable setting from this style; SeekBarVerticalThemeBuilder builds a
                // separate theme for the :vertical case.
                horizontalStyle.Selector = Selectors.Class(Selectors.Nesting((Selector)null), ":horizontal");
                horizontalStyle.Add(new Setter
                {
                    Property = InputElement.FocusableProperty,
                    Value = false,
                });
                var sliderTemplate = new ControlTemplate();
                // Passing the method rather than a finished tree means each Slider that applies
                // the template calls SeekBarTemplateBuilder.Build and gets its own grid, track,
                // buttons and thumb.
                sliderTemplate.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(SeekBarTemplateBuilder.Build, serviceProvider);
                horizontalStyle.Add(new Setter
                {
                    Property = TemplatedControl.TemplateProperty,
                    Value = sliderTemplate,
                });
                theme.Add(horizontalStyle);

                // Style ^/template/ Track#PART_Track
                var trackStyle = new Style
                {
                    Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(Track)), "PART_Track"),
                };
                trackStyle.Add(new Setter
                {
                    Property = Track.MinimumProperty,
                    Value = new TemplateBinding(Track.MinimumProperty).ProvideValue(),
                });
                trackStyle.Add(new Setter
                {
                    Property = Track.MaximumProperty,
                    Value = new TemplateBinding(Track.MaximumProperty).ProvideValue(),
                });
                // Only Value flows both ways: the track changes it when the thumb is dragged or a
                // step button repeats, and the Slider has to receive that change.
                trackStyle.Add(new Setter
                {
                    Property = Track.ValueProperty,
                    Value = new TemplateBinding(Track.ValueProperty)
                    {
                        Mode = BindingMode.TwoWay,
                    }.ProvideValue(),
                });
                theme.Add(trackStyle);

                // Style ^/template/ Border#TrackBackground
                var trackBackgroundStyle = new Style();
                // Matches the Border named TrackBackground in SeekBarTemplateBuilder.Build by
                // name, so renaming either side stops these setters from matching anything.
                trackBackgroundStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Nesting((Selector)null)), typeof(Border)), "TrackBackground");
                trackBackgroundStyle.Add(new Setter
                {
                    Property = Border.BorderThicknessProperty,
                    Value = new Thickness(2, 2, 2, 2),
                });
                // The brush is given by its theme key rather than as a fixed value, so it follows
                // whichever resource dictionary supplies ThemeBorderLowBrush.
                trackBackgroundStyle.Add(new Setter
                {
                    Property = Border.BorderBrushProperty,
                    Value = new DynamicResourceExtension("ThemeBorderLowBrush"),
                });
                theme.Add(trackBackgroundStyle);

                // Style ^:disabled /template/ Grid#grid
                var disabledStyle = new Style();
                // Reads as: when the Slider itself has :disabled, find the Grid named grid inside
                // its template. That grid is the template root, so lowering its opacity fades the
                // background, track, buttons and thumb together.
                disabledStyle.Selector = Selectors.Name(Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Nesting((Selector)null), ":disabled")), typeof(Grid)), "grid");
                disabledStyle.Add(new Setter
                {
                    Property = Visual.OpacityProperty,
                    Value = new DynamicResourceExtension("ThemeDisabledOpacity"),
                });
                theme.Add(disabledStyle);

                // Nothing in the theme belongs to one Slider; per-Slider objects exist only once
                // the deferred template runs.
                return theme;
            }

            private partial class SeekBarTemplateBuilder
            {
                public static object Build(IServiceProvider serviceProvider)
                {
                    // When the provider offers no name scope, every Register call below is skipped
                    // by the null-conditional operator, while the Name properties are still set.
                    var nameScope = serviceProvider?.GetService(typeof(INameScope)) as INameScope;

                    // Grid
                    var grid = new Grid();
                    grid.BeginInit();
                    grid.Name = "grid";
                    nameScope?.Register("grid", grid);

                    // RowDefinitions
                    var topRow = new RowDefinition();
                    topRow.SetValue(RowDefinition.HeightProperty, new GridLength(0, GridUnitType.Auto), BindingPriority.Template);
                    grid.RowDefinitions.Add(topRow);
                    var middleRow = new RowDefinition();
                    middleRow.SetValue(RowDefinition.HeightProperty, new GridLength(0, GridUnitType.Auto), BindingPriority.Template);
                    // All three rows size to their content, and only the middle row holds any
                    // children. Its MinHeight of 20 keeps the bar at least 20 high even though its
                    // tallest part, the 11-high thumb, is shorter.
                    middleRow.SetValue(RowDefinition.MinHeightProperty, 20d, BindingPriority.Template);
                    grid.RowDefinitions.Add(middleRow);
                    var bottomRow = new RowDefinition();
                    bottomRow.SetValue(RowDefinition.HeightProperty, new GridLength(0, GridUnitType.Auto), BindingPriority.Template);
                    grid.RowDefinitions.Add(bottomRow);

                    // Border
                    var trackBackground = new Border();
                    // Height 7 minus the 1-unit border at top and bottom leaves 5, the same height
                    // as the fill rectangles drawn by DecreaseFillBuilder and IncreaseFillBuilder.
                    // Hit testing is off, so the border itself never takes pointer input.
                    trackBackground.BeginInit();
                    // The border is added before the track in the same row, so it is drawn beneath
                    // the track, its buttons and the thumb.
                    grid.Children.Add(trackBackground);
                    trackBackground.Name = "TrackBackground";
                    nameScope?.Register("TrackBackground", trackBackground);
                    // Grid.Row="1"
                    trackBackground.SetValue(Grid.RowProperty, 1, BindingPriority.Template);
                    // Height="7"
                    trackBackground.SetValue(Layoutable.HeightProperty, 7d, BindingPriority.Template);
                    // Margin="0,0,0,0"
                    trackBackground.SetValue(Layoutable.MarginProperty, new Thickness(0, 0, 0, 0), BindingPriority.Template);
                    // Padding="0,0,0,0"
                    trackBackground.SetValue(Decorator.PaddingProperty, new Thickness(0, 0, 0, 0), BindingPriority.Template);
                    // VerticalAlignment="Center"
                    trackBackground.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                    // BorderThickness="1, 1, 1, 1"
                    trackBackground.SetValue(Border.BorderThicknessProperty, new Thickness(1, 1, 1, 1), BindingPriority.Template);
                    // IsHitTestVisible="False"
                    trackBackground.SetValue(InputElement.IsHitTestVisibleProperty, false, BindingPriority.Template);
                    // (Border.BorderBrush)
                    AvaloniaObjectExtensions.Bind(trackBackground, Border.BorderBrushProperty, new DynamicResourceExtension("MediaPlayerSeekBarBorderBrush"));
                    trackBackground.EndInit();

                    // Track
                    var track = new Track();
                    track.BeginInit();
                    grid.Children.Add(track);
                    // PART_Track is the name both the Slider's track part and the track style
                    // above look for, so it must not change.
                    track.Name = "PART_Track";
                    nameScope?.Register("PART_Track", track);
                    // Grid.Row="1"
                    track.SetValue(Grid.RowProperty, 1, BindingPriority.Template);
                    // (Track.IsDirectionReversed)=(Slider.IsDirectionReversed)
                    AvaloniaObjectExtensions.Bind(track, Track.IsDirectionReversedProperty, new TemplateBinding(Slider.IsDirectionReversedProperty).ProvideValue());
                    // Orientation="Horizontal"
                    track.SetValue(Track.OrientationProperty, Orientation.Horizontal, BindingPriority.Template);

                    // DecreaseButton
                    var decreaseButton = new RepeatButton();
                    decreaseButton.BeginInit();
                    // The button is attached through Track.DecreaseButton rather than added to
                    // Children, so the track sizes and places it on the thumb's lower-value side.
                    track.SetValue(Track.DecreaseButtonProperty, decreaseButton, BindingPriority.Template);
                    decreaseButton.Name = "PART_DecreaseButton";
                    nameScope?.Register("PART_DecreaseButton", decreaseButton);
                    // Focusable="False"
                    decreaseButton.SetValue(InputElement.FocusableProperty, false, BindingPriority.Template);
                    // Background="#FF008000"
                    decreaseButton.SetValue(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(Colors.Green), BindingPriority.Template);
                    // HorizontalAlignment="Stretch"
                    decreaseButton.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch, BindingPriority.Template);
                    var decreaseTemplate = new ControlTemplate();
                    // The service provider is passed on, so DecreaseFillBuilder builds a fresh
                    // fill each time this button's template is applied.
                    decreaseTemplate.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(DecreaseFillBuilder.Build, serviceProvider);
                    decreaseButton.SetValue(TemplatedControl.TemplateProperty, decreaseTemplate, BindingPriority.Template);
                    decreaseButton.EndInit();

                    // IncreaseButton
                    var increaseButton = new RepeatButton();
                    increaseButton.BeginInit();
                    // Unlike the decrease button, no background is set here; this button's look
                    // comes only from IncreaseFillBuilder.
                    track.SetValue(Track.IncreaseButtonProperty, increaseButton, BindingPriority.Template);
                    increaseButton.Name = "PART_IncreaseButton";
                    nameScope?.Register("PART_IncreaseButton", increaseButton);
                    // Focusable="False"
                    increaseButton.SetValue(InputElement.FocusableProperty, false, BindingPriority.Template);
                    // HorizontalAlignment="Stretch"
                    increaseButton.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch, BindingPriority.Template);
                    var increaseTemplate = new ControlTemplate();
                    increaseTemplate.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(IncreaseFillBuilder.Build, serviceProvider);
                    increaseButton.SetValue(TemplatedControl.TemplateProperty, increaseTemplate, BindingPriority.Template);
                    increaseButton.EndInit();

                    // thumb
                    var thumb = new Thumb();
                    thumb.BeginInit();
                    // Assigned through Track.Thumb so the track positions the thumb to match Value
                    // and moves it while dragging; adding it to Children would do neither.
                    track.Thumb = thumb;
                    // The vertical template names its thumb SliderThumb instead; no style in this
                    // theme selects the thumb by name, so the two names need not agree.
                    thumb.Name = "thumb";
                    nameScope?.Register("thumb", thumb);
                    var thumbTemplate = new ControlTemplate();
                    // ThumbBorderVisualBuilder draws a 9 by 11 bordered box, which fits inside the
                    // 20-unit minimum height of the middle row.
                    thumbTemplate.Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(ThumbBorderVisualBuilder.Build, serviceProvider);
                    thumb.SetValue(TemplatedControl.TemplateProperty, thumbTemplate, BindingPriority.Template);
                    thumb.EndInit();

                    // The init brackets nest: each button and the thumb end initialization before
                    // the track, and the track ends before the grid, so each parent finishes with
                    // all its parts attached.
                    track.EndInit();
                    grid.EndInit();
                    return grid;
                }

                /// <summary>
                /// The counterpart of IncreaseFillBuilder: an 11-high grid holding a centred 5-high
                /// rectangle, leaving (11 - 5) / 2 = 3 units above and below. The 1-unit gap sits
                /// on the left here, where the increase fill has it on the right.
                /// </summary>
                private class DecreaseFillBuilder
                {
                    public static object Build(IServiceProvider serviceProvider)
                    {
                        // Grid
                        var grid = new Grid();
                        grid.BeginInit();
                        // Height="11"
                        grid.SetValue(Layoutable.HeightProperty, 11d, BindingPriority.Template);
                        // Margin="1, 0, 0, 0"
                        grid.SetValue(Layoutable.MarginProperty, new Thickness(1, 0, 0, 0), BindingPriority.Template);

                        // Rectangle
                        var fill = new Rectangle();
                        fill.BeginInit();
                        grid.Children.Add(fill);
                        // (Shape.Fill)
                        AvaloniaObjectExtensions.Bind(fill, Shape.FillProperty, new DynamicResourceExtension("MediaPlayerSeekBarDecreaseBrush"));
                        // Height="5"
                        fill.SetValue(Layoutable.HeightProperty, 5d, BindingPriority.Template);
                        // VerticalAlignment="Center"
                        fill.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                        fill.EndInit();

                        // The rectangle's EndInit runs before the grid's, keeping the same
                        // child-before-parent order as the other builders.
                        grid.EndInit();
                        return grid;
                    }
                }
            }
        }
    }
}
