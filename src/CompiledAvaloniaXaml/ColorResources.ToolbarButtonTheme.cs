/*
 * Builds two pieces of a media player's XAML resources in code: a volume icon whose shape follows
 * a slider, and a control theme for toolbar buttons. The icon builder resolves static resources
 * from the root dictionary first and the running application second, then feeds a multi-value
 * converter from the templated parent's bounds and the nearest Slider's value to draw a Path. The
 * button theme sets plain defaults (transparent, unfocusable, centred, icon font at size 22) and
 * installs a template built lazily by ButtonTemplateFactory. It then layers pseudo-class styles
 * that recolour the ContentPresenter inside that template, and their order matters because later
 * matching styles win.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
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
        private partial class VolumeBarThemeBuilder
        {
            private partial class VolumeBarTemplateBuilder
            {
                private class VolumeIncreaseIconBuilder
                {
                    /// <summary>
                    /// The provider may be null; the icon is still built, but static resources can
                    /// then come only from Application.Current.
                    /// </summary>
                    public static object Build(IServiceProvider serviceProvider)
                    {
                        ResourceDictionary root = null;
                        if (serviceProvider != null)
                        {
                            // The root object is cast directly, so a root that is not a
                            // ResourceDictionary throws InvalidCastException instead of falling
                            // back to application resources.
                            var rootProvider = serviceProvider.GetService(typeof(IRootObjectProvider)) as IRootObjectProvider;
                            if (rootProvider != null)
                                root = (ResourceDictionary)rootProvider.RootObject;
                        }

                        // Looks a key up once, at build time: the local dictionary wins over
                        // application resources, and a key found in neither yields null, not an
                        // exception.
                        object FindStaticResource(object key)
                        {
                            object value;
                            if (root != null && root.TryGetResource(key, null, out value))
                                return value;
                            if (Application.Current != null && Application.Current.TryGetResource(key, null, out value))
                                return value;
                            return null;
                        }

                        var grid = new Grid();
                        var path = new Path();
                        grid.Children.Add(path);

                        // A dynamic resource, so the fill follows resource changes after the icon
                        // is built.
                        path.Bind(Shape.FillProperty, new DynamicResourceExtension("MediaPlayerVolumeBackgroundBrush"));

                        // The converter is fetched once here; if the key is missing, casting null
                        // succeeds and the binding simply has no converter. The parameter is the
                        // string "1", not a number, and reaches the converter unchanged.
                        var data = new MultiBinding
                        {
                            Converter = (IMultiValueConverter)FindStaticResource("BoundsToPathDataConverter"),
                            ConverterParameter = "1"
                        };
                        // Values reach the converter in the order added: index 0 is the templated
                        // parent's Bounds, index 1 the Value of the nearest Slider ancestor, so
                        // the path data is recomputed when the control resizes or the slider
                        // moves.
                        data.Bindings.Add(new Binding("Bounds")
                        {
                            RelativeSource = new RelativeSource(RelativeSourceMode.TemplatedParent)
                        });
                        data.Bindings.Add(new Binding("Value")
                        {
                            RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
                            {
                                AncestorType = typeof(Slider)
                            }
                        });
                        path.Bind(Path.DataProperty, data);

                        // The Grid is the returned root and the Path its only child.
                        return grid;
                    }
                }
            }
        }

        private partial class ButtonThemeFactory
        {
            public static object Build(IServiceProvider serviceProvider)
            {
                // Base for resolving the relative font path below; the part after '#' in that path
                // names the family inside the font file.
                var baseUri = new Uri("avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml");

                // Selects ContentPresenters inside the styled button's template while the button
                // has the given pseudo-class; it matches by type, so every ContentPresenter in the
                // template is affected.
                Selector PresenterSelector(string pseudoClass)
                {
                    return Selectors.OfType(
                        Selectors.Template(Selectors.Class(Selectors.Nesting(null), pseudoClass)),
                        typeof(ContentPresenter));
                }

                var theme = new ControlTheme { TargetType = typeof(Button) };

                theme.Add(new Setter(TemplatedControl.ForegroundProperty, new DynamicResourceExtension("ButtonForeground")));
                theme.Add(new Setter(TemplatedControl.PaddingProperty, new Thickness(2, 2, 2, 2)));
                theme.Add(new Setter(TemplatedControl.BorderThicknessProperty, new Thickness(0, 0, 0, 0)));
                theme.Add(new Setter(TemplatedControl.BackgroundProperty, new ImmutableSolidColorBrush(Colors.Transparent)));
                theme.Add(new Setter(TemplatedControl.BorderBrushProperty, new ImmutableSolidColorBrush(Colors.Transparent)));
                theme.Add(new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center));
                theme.Add(new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center));
                theme.Add(new Setter(ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Center));
                theme.Add(new Setter(ContentControl.VerticalContentAlignmentProperty, VerticalAlignment.Center));
                // Clicking the button does not move keyboard focus to it.
                theme.Add(new Setter(InputElement.FocusableProperty, false));
                theme.Add(new Setter(TemplatedControl.FontFamilyProperty, new FontFamily(baseUri, "/Styles/Default/Icons.otf#Icons")));
                theme.Add(new Setter(TemplatedControl.FontSizeProperty, 22d));
                // The template content is produced by ButtonTemplateFactory.Build each time the
                // template is applied, with this provider passed through.
                theme.Add(new Setter(TemplatedControl.TemplateProperty, new ControlTemplate
                {
                    Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<Control>(ButtonTemplateFactory.Build, serviceProvider)
                }));

                // Hover and checked use the same brush key, so the two states look alike unless
                // the combined style below applies.
                var pointerOverStyle = new Style { Selector = PresenterSelector(":pointerover") };
                pointerOverStyle.Add(new Setter(ContentPresenter.BackgroundProperty, new DynamicResourceExtension("MediaPlayerToolbarHoverBrush")));
                theme.Add(pointerOverStyle);

                var checkedStyle = new Style { Selector = PresenterSelector(":checked") };
                checkedStyle.Add(new Setter(ContentPresenter.BackgroundProperty, new DynamicResourceExtension("MediaPlayerToolbarHoverBrush")));
                theme.Add(checkedStyle);

                // A checked button under the pointer: both pseudo-classes.
                var checkedPointerOverStyle = new Style { Selector = Selectors.OfType(Selectors.Template(Selectors.Class(Selectors.Class(Selectors.Nesting(null), ":checked"), ":pointerover")), typeof(ContentPresenter)) };
                // Added after both single-state styles so that, for a checked button under the
                // pointer, this brush wins over theirs.
                checkedPointerOverStyle.Add(new Setter(ContentPresenter.BackgroundProperty, new DynamicResourceExtension("MediaPlayerToolbarCheckedHoverBrush")));
                theme.Add(checkedPointerOverStyle);

                // Placed after the hover and checked styles, so a press overrides their background
                // while it lasts.
                var pressedStyle = new Style { Selector = PresenterSelector(":pressed") };
                pressedStyle.Add(new Setter(ContentPresenter.BackgroundProperty, new DynamicResourceExtension("MediaPlayerToolbarPressedBrush")));
                theme.Add(pressedStyle);

                // Last of the state styles, so a disabled button gets a transparent presenter
                // background whatever other pseudo-classes it still carries; its opacity comes
                // from a resource key.
                var disabledStyle = new Style { Selector = PresenterSelector(":disabled") };
                disabledStyle.Add(new Setter(ContentPresenter.BackgroundProperty, new ImmutableSolidColorBrush(Colors.Transparent)));
                disabledStyle.Add(new Setter(Visual.OpacityProperty, new DynamicResourceExtension("MediaPlayerDisabledOpacity")));
                theme.Add(disabledStyle);

                var fontFamilyStyle = new Style
                {
                    Selector = Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(ContentPresenter))
                };
                // TemplateBinding reads the same property from the button, so the button's font
                // family, including the icon font set above, is copied to the presenter.
                fontFamilyStyle.Add(new Setter(ContentPresenter.FontFamilyProperty, new TemplateBinding(ContentPresenter.FontFamilyProperty)));
                theme.Add(fontFamilyStyle);

                var fontSizeStyle = new Style
                {
                    Selector = Selectors.OfType(Selectors.Template(Selectors.Nesting(null)), typeof(ContentPresenter))
                };
                // Same for the size: the presenter shows the button's 22 unless the button sets
                // its own FontSize.
                fontSizeStyle.Add(new Setter(ContentPresenter.FontSizeProperty, new TemplateBinding(ContentPresenter.FontSizeProperty)));
                theme.Add(fontSizeStyle);

                return theme;
            }

            private class ButtonTemplateFactory
            {
                /// <summary>
                /// Builds the button's template: a Border holding the ContentPresenter that the
                /// state styles above find as PART_ContentPresenter.
                /// </summary>
                public static object Build(IServiceProvider serviceProvider)
                {
                    // Without a provider or name scope the presenter is still created and named,
                    // just not registered in a scope for lookup.
                    var nameScope = serviceProvider?.GetService(typeof(INameScope)) as INameScope;

                    // Binds a property of a template part to a property of the templated button.
                    void TemplateBind(AvaloniaObject target, AvaloniaProperty property, AvaloniaProperty source)
                    {
                        // ProvideValue turns the TemplateBinding into a value that Bind can attach
                        // to the target property.
                        AvaloniaObjectExtensions.Bind(target, property, new TemplateBinding(source).ProvideValue());
                    }

                    var border = new Border();
                    TemplateBind(border, Border.BackgroundProperty, TemplatedControl.BackgroundProperty);
                    TemplateBind(border, Border.BorderBrushProperty, TemplatedControl.BorderBrushProperty);
                    TemplateBind(border, Border.BorderThicknessProperty, TemplatedControl.BorderThicknessProperty);
                    // Padding is bound here and again on the presenter, so the button's default
                    // Padding of 2 insets the content by 2 + 2 = 4 on each side.
                    TemplateBind(border, Decorator.PaddingProperty, TemplatedControl.PaddingProperty);

                    var presenter = new ContentPresenter { Name = "PART_ContentPresenter" };
                    nameScope?.Register("PART_ContentPresenter", presenter);
                    // Background, border brush and thickness are bound on both the border and the
                    // presenter, so both draw from the button's own values until a state style
                    // changes the presenter.
                    TemplateBind(presenter, ContentPresenter.BackgroundProperty, TemplatedControl.BackgroundProperty);
                    TemplateBind(presenter, ContentPresenter.BorderBrushProperty, TemplatedControl.BorderBrushProperty);
                    TemplateBind(presenter, ContentPresenter.BorderThicknessProperty, TemplatedControl.BorderThicknessProperty);
                    TemplateBind(presenter, ContentPresenter.CornerRadiusProperty, TemplatedControl.CornerRadiusProperty);
                    TemplateBind(presenter, ContentPresenter.ContentTemplateProperty, ContentControl.ContentTemplateProperty);
                    TemplateBind(presenter, ContentPresenter.ContentProperty, ContentControl.ContentProperty);
                    TemplateBind(presenter, ContentPresenter.PaddingProperty, TemplatedControl.PaddingProperty);
                    // An underscore in text content then marks an access key instead of being
                    // shown.
                    presenter.RecognizesAccessKey = true;
                    TemplateBind(presenter, ContentPresenter.ForegroundProperty, TemplatedControl.ForegroundProperty);
                    TemplateBind(presenter, ContentPresenter.HorizontalContentAlignmentProperty, ContentControl.HorizontalContentAlignmentProperty);
                    TemplateBind(presenter, ContentPresenter.VerticalContentAlignmentProperty, ContentControl.VerticalContentAlignmentProperty);
                    presenter.TextAlignment = TextAlignment.Justify;
                    // The presenter is the border's only child, and the border is the template's
                    // root.
                    border.Child = presenter;

                    return border;
                }
            }
        }
    }
}
