/*
 * Builds the visual pieces of a seek-bar theme and a horizontal Slider control theme, using
 * Avalonia objects whose brushes come from resource keys that can be replaced at run time. Each
 * builder creates its own context, which holds the service provider and the resource dictionary at
 * the root. Each one pushes every container onto the context's parent stack before building that
 * container's children and pops it afterwards, so markup extensions resolved in between see the
 * right ancestors. Every element is wrapped in a BeginInit/EndInit pair, so a container finishes
 * initializing only after its children and bindings exist. Two of the track builders differ only
 * in one border edge and one resource key. The thumb builder returns a lone Border, and the theme
 * builder returns a ControlTheme whose template content is built lazily by VolumeBarTemplateBuilder.Build.
 */
namespace CompiledAvaloniaXaml {
    using System;

    public partial class ColorResources {

        private partial class SeekBarVerticalThemeBuilder {
            private partial class TrackTemplateBuilder {
                /// <summary>
                /// Returns a new Grid holding a 14-wide Rectangle and a 4-wide Border in the same
                /// single cell, because no rows or columns are defined. The Border is open at the
                /// top, and its border brush and background follow the
                /// MediaPlayerSeekBarBorderBrush and MediaPlayerSeekBarIncreaseBrush resources.
                /// Each call builds a fresh tree, so instances never share elements.
                /// </summary>
                private class DecreaseTrackBuilder {
                    public static object Build(IServiceProvider _) {
                        // The context gets the service provider, a parent-stack seed containing
                        // ThemeNamespaceInfoProvider.Singleton, and the theme's avares URI as its base
                        // location.
                        XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(_, new object[] {
                                ThemeNamespaceInfoProvider.Singleton,}, @"avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml");
                        object root;
                        // When the provider is null or offers no IRootObjectProvider, RootObject
                        // stays unset and the tree is still built. A root object that is not a
                        // ResourceDictionary throws InvalidCastException at the cast.
                        if (_ != null) {
                            root = ((IServiceProvider)_).GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                            if (root != null) {
                                root = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)root).RootObject;
                                context.RootObject = ((global::Avalonia.Controls.ResourceDictionary)(root));
                            }
                        }
                        // The Grid becomes the intermediate root, and this same object is what the
                        // method returns.
                        context.IntermediateRoot = new global::Avalonia.Controls.Grid();
                        object obj = context.IntermediateRoot;
                        ((global::System.ComponentModel.ISupportInitialize)(obj)).BeginInit();
                        global::Avalonia.Controls.Grid relem = ((global::Avalonia.Controls.Grid)(obj));
                        // Pushed so that markup extensions evaluated for the children see the Grid
                        // as their ancestor. It is matched by the final PopParent.
                        context.PushParent(relem);
                        object relem2 = obj;
                        global::Avalonia.Controls.Grid relem3 = relem;
                        // relem and relem3 are the same Grid, so relem5 and relem8 are the same
                        // Children collection.
                        global::Avalonia.Controls.Controls relem5 = ((global::Avalonia.Controls.Panel)(relem)).Children;
                        global::Avalonia.Controls.Shapes.Rectangle relem6 = new global::Avalonia.Controls.Shapes.Rectangle();
                        global::Avalonia.Controls.Shapes.Rectangle obj2 = relem6;
                        ((global::System.ComponentModel.ISupportInitialize)(relem6)).BeginInit();
                        ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(relem5)).Add(((global::Avalonia.Controls.Control)(relem6)));
                        global::Avalonia.Controls.Shapes.Rectangle relem7 = obj2;
                        ((global::Avalonia.AvaloniaObject)(relem7)).SetValue(global::Avalonia.Layout.Layoutable.WidthProperty, 14d, global::Avalonia.Data.BindingPriority.Template);
                        ((global::System.ComponentModel.ISupportInitialize)(relem7)).EndInit();
                        global::Avalonia.Controls.Controls relem8 = ((global::Avalonia.Controls.Panel)(relem3)).Children;
                        global::Avalonia.Controls.Border relem9 = new global::Avalonia.Controls.Border();
                        global::Avalonia.Controls.Border obj3 = relem9;
                        ((global::System.ComponentModel.ISupportInitialize)(relem9)).BeginInit();
                        ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(relem8)).Add(((global::Avalonia.Controls.Control)(relem9)));
                        global::Avalonia.Controls.Border relem10 = obj3;
                        global::Avalonia.Controls.Border relem11 = relem10;
                        // The Border is pushed only while its own dynamic resources are resolved
                        // and popped before the Grid's EndInit, keeping the stack balanced.
                        context.PushParent(relem11);
                        global::Avalonia.Controls.Border relem12 = relem11;
                        ((global::Avalonia.AvaloniaObject)(relem12)).SetValue(global::Avalonia.Controls.Decorator.PaddingProperty, new global::Avalonia.Thickness(0d, 0d, 0d, 0d), global::Avalonia.Data.BindingPriority.Template);
                        ((global::Avalonia.AvaloniaObject)(relem12)).SetValue(global::Avalonia.Controls.Border.BorderThicknessProperty, new global::Avalonia.Thickness(1d, 0d, 1d, 1d), global::Avalonia.Data.BindingPriority.Template);
                        global::Avalonia.Controls.Border relem13 = relem12;
                        global::Avalonia.StyledProperty<Avalonia.Media.IBrush> item = global::Avalonia.Controls.Border.BorderBrushProperty;
                        // The extension is keyed by name only, and the brush is looked up through
                        // the resource tree when the binding attaches.
                        global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension item2 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(@"MediaPlayerSeekBarBorderBrush");
                        // The target property is set just before ProvideValue so the extension
                        // knows it is producing an IBrush. It is cleared right after so the next
                        // extension does not see a stale target.
                        context.ProvideTargetProperty = global::Avalonia.Controls.Border.BorderBrushProperty;
                        global::Avalonia.Data.IBinding item3 = ((global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension)(item2)).ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        // relem13 and relem12 are the same Border. The dynamic-resource binding
                        // makes the brush follow later changes to the resource.
                        global::Avalonia.AvaloniaObjectExtensions.Bind(relem13, item, item3, null);
                        global::Avalonia.StyledProperty<Avalonia.Media.IBrush> item4 = global::Avalonia.Controls.Border.BackgroundProperty;
                        global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension item5 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(@"MediaPlayerSeekBarIncreaseBrush");
                        context.ProvideTargetProperty = global::Avalonia.Controls.Border.BackgroundProperty;
                        global::Avalonia.Data.IBinding item6 = ((global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension)(item5)).ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        // The background uses the same key in both track builders, so the two
                        // pieces always share a fill.
                        global::Avalonia.AvaloniaObjectExtensions.Bind(relem12, item4, item6, null);
                        ((global::Avalonia.AvaloniaObject)(relem12)).SetValue(global::Avalonia.Layout.Layoutable.WidthProperty, 4d, global::Avalonia.Data.BindingPriority.Template);
                        // Pops run innermost first: the Border is popped and ended, then the Grid
                        // is popped and ended.
                        context.PopParent();
                        ((global::System.ComponentModel.ISupportInitialize)(relem10)).EndInit();
                        context.PopParent();
                        ((global::System.ComponentModel.ISupportInitialize)(relem2)).EndInit();
                        return obj;
                    }
                }

                /// <summary>
                /// Builds the same Grid, Rectangle and 4-wide Border tree as
                /// DecreaseTrackBuilder. Here the Border is open at the bottom instead of the
                /// top, and its border brush follows MediaPlayerSeekBarBorderColor rather than
                /// MediaPlayerSeekBarBorderBrush.
                /// </summary>
                private class IncreaseTrackBuilder {
                    public static object Build(IServiceProvider _) {
                        XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(_, new object[] {
                                ThemeNamespaceInfoProvider.Singleton,}, @"avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml");
                        object root;
                        // Same root lookup as the first builder: with no provider or no
                        // root-object service, RootObject is left unset.
                        if (_ != null) {
                            root = ((IServiceProvider)_).GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                            if (root != null) {
                                root = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)root).RootObject;
                                context.RootObject = ((global::Avalonia.Controls.ResourceDictionary)(root));
                            }
                        }
                        context.IntermediateRoot = new global::Avalonia.Controls.Grid();
                        object obj = context.IntermediateRoot;
                        ((global::System.ComponentModel.ISupportInitialize)(obj)).BeginInit();
                        global::Avalonia.Controls.Grid relem = ((global::Avalonia.Controls.Grid)(obj));
                        context.PushParent(relem);
                        object relem2 = obj;
                        global::Avalonia.Controls.Grid relem3 = relem;
                        global::Avalonia.Controls.Controls relem5 = ((global::Avalonia.Controls.Panel)(relem)).Children;
                        global::Avalonia.Controls.Shapes.Rectangle relem6 = new global::Avalonia.Controls.Shapes.Rectangle();
                        global::Avalonia.Controls.Shapes.Rectangle obj2 = relem6;
                        ((global::System.ComponentModel.ISupportInitialize)(relem6)).BeginInit();
                        ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(relem5)).Add(((global::Avalonia.Controls.Control)(relem6)));
                        global::Avalonia.Controls.Shapes.Rectangle relem7 = obj2;
                        ((global::Avalonia.AvaloniaObject)(relem7)).SetValue(global::Avalonia.Layout.Layoutable.WidthProperty, 14d, global::Avalonia.Data.BindingPriority.Template);
                        ((global::System.ComponentModel.ISupportInitialize)(relem7)).EndInit();
                        // relem3 is the same Grid as relem, so this Border joins the Rectangle in
                        // one Children list.
                        global::Avalonia.Controls.Controls relem8 = ((global::Avalonia.Controls.Panel)(relem3)).Children;
                        global::Avalonia.Controls.Border relem9 = new global::Avalonia.Controls.Border();
                        global::Avalonia.Controls.Border obj3 = relem9;
                        ((global::System.ComponentModel.ISupportInitialize)(relem9)).BeginInit();
                        ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(relem8)).Add(((global::Avalonia.Controls.Control)(relem9)));
                        global::Avalonia.Controls.Border relem10 = obj3;
                        global::Avalonia.Controls.Border relem11 = relem10;
                        context.PushParent(relem11);
                        global::Avalonia.Controls.Border relem12 = relem11;
                        ((global::Avalonia.AvaloniaObject)(relem12)).SetValue(global::Avalonia.Controls.Decorator.PaddingProperty, new global::Avalonia.Thickness(0d, 0d, 0d, 0d), global::Avalonia.Data.BindingPriority.Template);
                        ((global::Avalonia.AvaloniaObject)(relem12)).SetValue(global::Avalonia.Controls.Border.BorderThicknessProperty, new global::Avalonia.Thickness(1d, 1d, 1d, 0d), global::Avalonia.Data.BindingPriority.Template);
                        global::Avalonia.Controls.Border relem13 = relem12;
                        global::Avalonia.StyledProperty<Avalonia.Media.IBrush> item = global::Avalonia.Controls.Border.BorderBrushProperty;
                        // Only this key differs from the first builder; the background key below
                        // is identical.
                        global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension item2 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(@"MediaPlayerSeekBarBorderColor");
                        context.ProvideTargetProperty = global::Avalonia.Controls.Border.BorderBrushProperty;
                        global::Avalonia.Data.IBinding item3 = ((global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension)(item2)).ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        global::Avalonia.AvaloniaObjectExtensions.Bind(relem13, item, item3, null);
                        global::Avalonia.StyledProperty<Avalonia.Media.IBrush> item4 = global::Avalonia.Controls.Border.BackgroundProperty;
                        // Same background key as the first builder, so both pieces share one fill
                        // resource.
                        global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension item5 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(@"MediaPlayerSeekBarIncreaseBrush");
                        context.ProvideTargetProperty = global::Avalonia.Controls.Border.BackgroundProperty;
                        global::Avalonia.Data.IBinding item6 = ((global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension)(item5)).ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        global::Avalonia.AvaloniaObjectExtensions.Bind(relem12, item4, item6, null);
                        ((global::Avalonia.AvaloniaObject)(relem12)).SetValue(global::Avalonia.Layout.Layoutable.WidthProperty, 4d, global::Avalonia.Data.BindingPriority.Template);
                        // Same pop order as before: the Border is popped and ended first, then the
                        // Grid.
                        context.PopParent();
                        ((global::System.ComponentModel.ISupportInitialize)(relem10)).EndInit();
                        context.PopParent();
                        ((global::System.ComponentModel.ISupportInitialize)(relem2)).EndInit();
                        return obj;
                    }
                }

                /// <summary>
                /// Returns a single 10-wide, 6-high Border with a 1-unit edge on every side, which
                /// leaves an 8 by 4 interior. Its fill and edge brushes follow
                /// MediaPlayerThumbFillBrush and MediaPlayerThumbBorderBrush, so swapping those
                /// resources recolours every thumb built here.
                /// </summary>
                private class ThumbFactory {
                    public static object Build(IServiceProvider _) {
                        XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(_, new object[] {
                                ThemeNamespaceInfoProvider.Singleton,}, @"avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml");
                        object root;
                        // The root lookup matches the other builders. A non-ResourceDictionary
                        // root throws at the cast.
                        if (_ != null) {
                            root = ((IServiceProvider)_).GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                            if (root != null) {
                                root = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)root).RootObject;
                                context.RootObject = ((global::Avalonia.Controls.ResourceDictionary)(root));
                            }
                        }
                        // There is no Grid here: the Border itself is the root and the return
                        // value, and it has no children.
                        context.IntermediateRoot = new global::Avalonia.Controls.Border();
                        object obj = context.IntermediateRoot;
                        ((global::System.ComponentModel.ISupportInitialize)(obj)).BeginInit();
                        global::Avalonia.Controls.Border relem = ((global::Avalonia.Controls.Border)(obj));
                        context.PushParent(relem);
                        object relem2 = obj;
                        global::Avalonia.Controls.Border relem3 = relem;
                        ((global::Avalonia.AvaloniaObject)(relem3)).SetValue(global::Avalonia.Controls.Border.BorderThicknessProperty, new global::Avalonia.Thickness(1d, 1d, 1d, 1d), global::Avalonia.Data.BindingPriority.Template);
                        ((global::Avalonia.AvaloniaObject)(relem3)).SetValue(global::Avalonia.Layout.Layoutable.HeightProperty, 6d, global::Avalonia.Data.BindingPriority.Template);
                        ((global::Avalonia.AvaloniaObject)(relem3)).SetValue(global::Avalonia.Layout.Layoutable.WidthProperty, 10d, global::Avalonia.Data.BindingPriority.Template);
                        global::Avalonia.Controls.Border relem4 = relem3;
                        global::Avalonia.StyledProperty<Avalonia.Media.IBrush> item = global::Avalonia.Controls.Border.BackgroundProperty;
                        // The fill comes from a dynamic resource rather than a fixed colour, so a
                        // theme can replace it after the thumb exists.
                        global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension item2 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(@"MediaPlayerThumbFillBrush");
                        context.ProvideTargetProperty = global::Avalonia.Controls.Border.BackgroundProperty;
                        global::Avalonia.Data.IBinding item3 = ((global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension)(item2)).ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        global::Avalonia.AvaloniaObjectExtensions.Bind(relem4, item, item3, null);
                        global::Avalonia.StyledProperty<Avalonia.Media.IBrush> item4 = global::Avalonia.Controls.Border.BorderBrushProperty;
                        global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension item5 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(@"MediaPlayerThumbBorderBrush");
                        // The target property is set and then cleared around ProvideValue, in the
                        // same way as in the other builders.
                        context.ProvideTargetProperty = global::Avalonia.Controls.Border.BorderBrushProperty;
                        global::Avalonia.Data.IBinding item6 = ((global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension)(item5)).ProvideValue(context);
                        context.ProvideTargetProperty = null;
                        global::Avalonia.AvaloniaObjectExtensions.Bind(relem3, item4, item6, null);
                        // The single push of this Border is undone before its EndInit.
                        context.PopParent();
                        ((global::System.ComponentModel.ISupportInitialize)(relem2)).EndInit();
                        return obj;
                    }
                }
            }
        }

        private partial class VolumeBarThemeBuilder {
            /// <summary>
            /// Returns a ControlTheme for Slider containing one nested style. That style only
            /// applies to a Slider in the :horizontal state, where it turns off focus and supplies
            /// a ControlTemplate. Building the template's visual tree is deferred to
            /// VolumeBarTemplateBuilder.Build.
            /// </summary>
            public static object Build(IServiceProvider _) {
                XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(_, new object[] {
                        ThemeNamespaceInfoProvider.Singleton,}, @"avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml");
                object root;
                // With no provider or no root-object service, RootObject stays unset before the
                // theme objects are created.
                if (_ != null) {
                    root = ((IServiceProvider)_).GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                    if (root != null) {
                        root = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)root).RootObject;
                        context.RootObject = ((global::Avalonia.Controls.ResourceDictionary)(root));
                    }
                }
                global::Avalonia.Styling.ControlTheme relem = new global::Avalonia.Styling.ControlTheme();
                context.PushParent(relem);
                ((global::Avalonia.Styling.ControlTheme)(relem)).TargetType = typeof(global::Avalonia.Controls.Slider);
                global::Avalonia.Styling.ControlTheme relem2 = relem;
                global::Avalonia.Styling.Style relem3 = new global::Avalonia.Styling.Style();
                context.PushParent(relem3);
                ((global::Avalonia.Styling.Style)(relem3)).Selector = global::Avalonia.Styling.Selectors.Class(global::Avalonia.Styling.Selectors.Nesting(null), ":horizontal");
                global::Avalonia.Styling.Style relem4 = relem3;
                ((global::Avalonia.Styling.StyleBase)(relem3)).Add(new global::Avalonia.Styling.Setter {
                    Property = global::Avalonia.Input.InputElement.FocusableProperty, 
                    Value = false});
                global::Avalonia.Styling.Setter relem5 = new global::Avalonia.Styling.Setter();
                // The setter is pushed while its template is built so the template's context sees
                // the Setter and then the ControlTemplate as ancestors.
                context.PushParent(relem5);
                ((global::Avalonia.Styling.Setter)(relem5)).Property = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
                global::Avalonia.Styling.Setter relem6 = relem5;
                global::Avalonia.Markup.Xaml.Templates.ControlTemplate relem7 = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
                context.PushParent(relem7);
                ((global::Avalonia.Markup.Xaml.Templates.ControlTemplate)(relem7)).Content = Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<global::Avalonia.Controls.Control>(VolumeBarThemeBuilder.VolumeBarTemplateBuilder.Build, context);
                context.PopParent();
                ((global::Avalonia.Styling.Setter)(relem6)).Value = relem7;
                context.PopParent();
                ((global::Avalonia.Styling.StyleBase)(relem4)).Add(relem5);
                context.PopParent();
                ((global::Avalonia.Styling.StyleBase)(relem2)).Add(((global::Avalonia.Styling.IStyle)(relem3)));
                context.PopParent();
                return relem;
            }
        }
    }
}
