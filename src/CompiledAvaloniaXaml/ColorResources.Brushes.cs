/*
 * Builds the media player's theme brushes on demand. Each nested builder's static Build creates
 * one brush, resolves its colour by name through a StaticResourceExtension, and returns the brush
 * as an object. Every Build runs the same sequence: create a context from the service provider,
 * adopt the caller's root ResourceDictionary if one is offered, push the new brush as parent, set
 * the target property, resolve the key, clear the target property, hand the value to a setter,
 * then pop the parent. The setters turn the resolved value into a Color in one of three ways
 * (unset marker, binding, plain Color) and throw on anything else. The two toolbar brushes share
 * one accent colour and differ only in opacity, the background is a two-stop top-to-bottom
 * gradient, and the remaining brushes are solid colours at the default opacity.
 */
#pragma warning disable 1584,1711,1572,1581,1580
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Styling;
namespace CompiledAvaloniaXaml {
    public partial class ColorResources {
        /// <summary>
        /// Produces one of the two toolbar tints: a new SolidColorBrush coloured by the
        /// MediaPlayerToolbarAccentColor resource and drawn at opacity 0.35.
        /// </summary>
        class ToolbarHoverBrushBuilder {
            /// <summary>
            /// Every call builds a fresh brush and a fresh context, so nothing is cached or shared
            /// between calls. When serviceProvider is null, the root-object lookup below is skipped
            /// entirely.
            /// </summary>
            public static object Build(IServiceProvider serviceProvider) {
                // The context wraps the caller's service provider and is later passed itself as
                // the service provider to the resource lookup. That lookup therefore sees the
                // parent stack and root object set up in this method. ColorsNamespaceInfoProvider.Singleton
                // goes in as the single entry of the object array, alongside the resource location
                // string.
                XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> __context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(serviceProvider, new[]{(object)ColorsNamespaceInfoProvider.Singleton}, "avares://MediaPlayer.Avalonia/Styles/Default/Colors.axaml");
                // Adopting the caller's root lets the key lookup search the dictionary currently
                // being loaded. With no provider, or no IRootObjectProvider service, RootObject
                // keeps whatever the constructor gave it.
                if (serviceProvider != null) {
                    var par = ((IServiceProvider)serviceProvider).GetService(typeof(IRootObjectProvider));
                    if (par != null) {
                        var rootObject = ((IRootObjectProvider)par).RootObject;
                        // This is a direct cast. A root that is not a ResourceDictionary throws
                        // InvalidCastException here, while a null root passes through as null.
                        __context.RootObject = (Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                // The brush starts with default properties. Its Color is filled in only by the
                // setter call further down.
                var brush = new SolidColorBrush();
                // Makes the brush the innermost parent for the duration of the lookup. It is
                // matched by the PopParent just before return, which keeps pushes and pops
                // balanced on this context.
                __context.PushParent(brush);
                // The key is a fixed resource name, and both toolbar builders use this same key.
                // Changing the string points this brush at a different theme colour.
                var colorResource = new StaticResourceExtension("MediaPlayerToolbarAccentColor");
                // Set immediately before the lookup so the extension can see that the result is
                // meant for SolidColorBrush.ColorProperty. Cleared straight afterwards so a later
                // lookup on the same context never sees a stale target.
                __context.ProvideTargetProperty = SolidColorBrush.ColorProperty;
                // The resolved value comes back as a plain object. It can be a Color, a binding or
                // the unset marker, which is why it goes through ApplyValue rather than being
                // assigned directly to Color.
                var colorValue = colorResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                // If the resource holds something other than a colour, binding or unset marker,
                // the exception from ApplyValue escapes Build and no brush is returned. On success
                // the brush's Opacity is then set to 0.35. With a fully opaque accent colour the
                // brush therefore covers about 35%, and a colour that already has alpha is reduced
                // further.
                ToolbarHoverSetters.ApplyValue(brush, colorValue);
                brush.Opacity = 0.35d;
                // Undoes the push made right after the brush was created. The context's parent
                // stack is empty again before the brush leaves the method.
                __context.PopParent();
                // The return type is object, so a caller that needs a SolidColorBrush must cast
                // the result.
                return brush;
            }
            /// <summary>
            /// Converts the untyped result of a resource lookup into SolidColorBrush.Color. It
            /// tries, in a fixed order: the unset marker, then a binding, then a Color, and
            /// otherwise fails.
            /// </summary>
            class ToolbarHoverSetters {
                /// <summary>
                /// Examples: a boxed Color such as opaque red is assigned directly. The string
                /// "#FF0000" is neither a binding nor a Color, so it throws InvalidCastException,
                /// because no text parsing happens here. A null value throws
                /// NullReferenceException.
                /// </summary>
                public static void ApplyValue(SolidColorBrush target, object value) {
                    var typed = target;
                    var untyped = value;
                    // Checked first so the unset marker is never treated as a colour. Writing
                    // UnsetValue at LocalValue priority leaves Color without a local value instead
                    // of throwing.
                    if (value is global::Avalonia.UnsetValueType) {
                        ((AvaloniaObject)typed).SetValue((AvaloniaProperty)SolidColorBrush.ColorProperty, (object)(AvaloniaProperty.UnsetValue), BindingPriority.LocalValue);
                        return;
                    }
                    // The binding is attached rather than evaluated once. The brush colour keeps
                    // following the binding's source after Build has returned.
                    var casted0 = untyped as IBinding;
                    if (casted0 != null) {
                        var cast = casted0;
                        AvaloniaObjectExtensions.Bind((AvaloniaObject)typed, (AvaloniaProperty)SolidColorBrush.ColorProperty, (IBinding)cast, null);
                        return;
                    }
                    // The as-cast to Color? succeeds only for a boxed Color. Reading .Value
                    // afterwards is sound because the null check comes first.
                    var casted1 = untyped as Avalonia.Media.Color?;
                    if (casted1 != null) {
                        var cast = ((Avalonia.Media.Color?)casted1);
                        typed.Color = cast.Value;
                        return;
                    }
                    // A null value raises NullReferenceException rather than InvalidCastException,
                    // so the two failure kinds remain distinguishable to the caller.
                    if (untyped == null) {
                        throw new global::System.NullReferenceException();
                    }
                    // Every other type ends here, including brushes and numbers; there is no
                    // conversion fallback.
                    throw new global::System.InvalidCastException();
                }
            }
        }
        /// <summary>
        /// Same steps and same MediaPlayerToolbarAccentColor key as ToolbarHoverBrushBuilder; the
        /// only difference is opacity 0.6 instead of 0.35. Editing that one theme colour changes
        /// both tints together. With an opaque accent, this brush covers about 60% where the other
        /// covers 35%.
        /// </summary>
        class ToolbarPressedBrushBuilder {
            /// <summary>
            /// Like its sibling, this returns a new brush each call and keeps no state between
            /// calls.
            /// </summary>
            public static object Build(IServiceProvider serviceProvider) {
                // Context creation and root adoption match the first builder. A root that is not a
                // ResourceDictionary fails the cast a few lines down.
                XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> __context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(serviceProvider, new[]{(object)ColorsNamespaceInfoProvider.Singleton}, "avares://MediaPlayer.Avalonia/Styles/Default/Colors.axaml");
                if (serviceProvider != null) {
                    var par = ((IServiceProvider)serviceProvider).GetService(typeof(IRootObjectProvider));
                    if (par != null) {
                        var rootObject = ((IRootObjectProvider)par).RootObject;
                        __context.RootObject = (Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                var brush = new SolidColorBrush();
                // The push here is balanced by the PopParent just before the return.
                __context.PushParent(brush);
                // This key is shared with the 0.35 toolbar brush. Giving this brush its own colour
                // means changing only this string and defining a resource under the new name.
                var colorResource = new StaticResourceExtension("MediaPlayerToolbarAccentColor");
                // The target property is published only around the single ProvideValue call,
                // exactly as in the other builders.
                __context.ProvideTargetProperty = SolidColorBrush.ColorProperty;
                var colorValue = colorResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                // Goes through this class's own setter, whose logic is identical to
                // ToolbarHoverSetters. Any change to value handling has to be repeated in every
                // setter class.
                ToolbarPressedSetters.ApplyValue(brush, colorValue);
                brush.Opacity = 0.6d;
                __context.PopParent();
                return brush;
            }
            /// <summary>
            /// Same dispatch as ToolbarHoverSetters, applied to the pressed toolbar brush: unset, then
            /// binding, then Color, otherwise throw.
            /// </summary>
            class ToolbarPressedSetters {
                public static void ApplyValue(SolidColorBrush target, object value) {
                    var typed = target;
                    var untyped = value;
                    // Clears the local colour rather than storing one when the lookup produced the
                    // unset marker.
                    if (value is global::Avalonia.UnsetValueType) {
                        ((AvaloniaObject)typed).SetValue((AvaloniaProperty)SolidColorBrush.ColorProperty, (object)(AvaloniaProperty.UnsetValue), BindingPriority.LocalValue);
                        return;
                    }
                    // A binding found under the key is bound live to Color instead of being read
                    // once.
                    var casted0 = untyped as IBinding;
                    if (casted0 != null) {
                        var cast = casted0;
                        AvaloniaObjectExtensions.Bind((AvaloniaObject)typed, (AvaloniaProperty)SolidColorBrush.ColorProperty, (IBinding)cast, null);
                        return;
                    }
                    // Only a boxed Color passes this test. Any other value type yields null here.
                    var casted1 = untyped as Avalonia.Media.Color?;
                    if (casted1 != null) {
                        var cast = ((Avalonia.Media.Color?)casted1);
                        typed.Color = cast.Value;
                        return;
                    }
                    // Null and wrong-type values fail with different exception types.
                    if (untyped == null) {
                        throw new global::System.NullReferenceException();
                    }
                    throw new global::System.InvalidCastException();
                }
            }
        }
        /// <summary>
        /// Builds the player background: a LinearGradientBrush from MediaPlayerBackgroundStartColor
        /// to MediaPlayerBackgroundEndColor, drawn at opacity 0.8.
        /// </summary>
        class BackgroundGradientBrushBuilder {
            /// <summary>
            /// The brush is pushed as a parent first, then each of the two stops is pushed and
            /// popped in turn, so the context's innermost parent always matches whatever object is
            /// currently being coloured.
            /// </summary>
            public static object Build(IServiceProvider serviceProvider) {
                XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> __context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(serviceProvider, new[]{(object)ColorsNamespaceInfoProvider.Singleton}, "avares://MediaPlayer.Avalonia/Styles/Default/Colors.axaml");
                if (serviceProvider != null) {
                    var par = ((IServiceProvider)serviceProvider).GetService(typeof(IRootObjectProvider));
                    if (par != null) {
                        var rootObject = ((IRootObjectProvider)par).RootObject;
                        __context.RootObject = (Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                // A gradient brush, unlike the solid builders. Its colour lives on the stops, not
                // on the brush itself.
                var gradient = new LinearGradientBrush();
                // This push covers the whole gradient, including both stops. It is popped only
                // after the second stop has been added.
                __context.PushParent(gradient);
                // StartPoint (0.5, 0) and EndPoint (0.5, 1) are relative to the painted area, so
                // the gradient runs vertically at any control size. On a 200-pixel-high control, y
                // = 50 lies a quarter of the way from the start colour to the end colour. The
                // brush's Opacity of 0.8 applies on top of both stop colours.
                gradient.EndPoint = new RelativePoint(0.5d, 1d, RelativeUnit.Relative);
                gradient.StartPoint = new RelativePoint(0.5d, 0d, RelativeUnit.Relative);
                gradient.Opacity = 0.8d;
                // Takes the brush's existing GradientStops collection. Stops are appended to it
                // rather than replacing it, so they appear in the order they are added.
                var gradientStops = gradient.GradientStops;
                // First stop. It is pushed as parent while its colour is resolved, so during this
                // lookup the innermost parent is the stop, not the brush.
                var startStop = new GradientStop();
                __context.PushParent(startStop);
                // Resource name for the top colour. It is resolved at build time, when this brush
                // is created.
                var startColorResource = new StaticResourceExtension("MediaPlayerBackgroundStartColor");
                // The target here is GradientStop.ColorProperty, because this colour lands on the
                // stop rather than on the brush.
                __context.ProvideTargetProperty = GradientStop.ColorProperty;
                var startColorValue = startColorResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                // Once the colour is applied, the stop is given Offset 0, which places it at
                // StartPoint, the top edge.
                GradientStopSetters.ApplyValue(startStop, startColorValue);
                startStop.Offset = 0d;
                // Pops the stop, leaving the brush as the innermost parent, before the stop joins
                // the collection.
                __context.PopParent();
                gradientStops.Add(startStop);
                // Second stop. It is built exactly like the first but with the end-colour key.
                var endStop = new GradientStop();
                __context.PushParent(endStop);
                // Resource name for the bottom colour.
                var endColorResource = new StaticResourceExtension("MediaPlayerBackgroundEndColor");
                // The target is again the stop's Color property. It is set and cleared around this
                // lookup alone.
                __context.ProvideTargetProperty = GradientStop.ColorProperty;
                var endColorValue = endColorResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                // Offset 1 follows, placing this colour at EndPoint. Between offsets 0 and 1 the
                // two colours blend, so halfway down the control the colour is an even mix of
                // start and end.
                GradientStopSetters.ApplyValue(endStop, endColorValue);
                endStop.Offset = 1d;
                // Pops the second stop. The brush is once more the only parent on the stack.
                __context.PopParent();
                gradientStops.Add(endStop);
                // Pops the brush pushed at the start. Each push in Build now has a matching pop:
                // brush, first stop, second stop.
                __context.PopParent();
                return gradient;
            }
            /// <summary>
            /// Does the same dispatch as the solid-brush setters but writes
            /// GradientStop.ColorProperty. It serves both stops of the gradient.
            /// </summary>
            class GradientStopSetters {
                /// <summary>
                /// A boxed Color sets the stop's colour, a binding is attached to it, and the unset
                /// marker clears it; null or any other type throws.
                /// </summary>
                public static void ApplyValue(GradientStop target, object value) {
                    var typed = target;
                    var untyped = value;
                    // Clears the stop's local colour when the lookup produced the unset marker.
                    if (value is global::Avalonia.UnsetValueType) {
                        ((AvaloniaObject)typed).SetValue((AvaloniaProperty)GradientStop.ColorProperty, (object)(AvaloniaProperty.UnsetValue), BindingPriority.LocalValue);
                        return;
                    }
                    // Binds the stop's colour live when a binding was supplied under the key.
                    var casted0 = untyped as IBinding;
                    if (casted0 != null) {
                        var cast = casted0;
                        AvaloniaObjectExtensions.Bind((AvaloniaObject)typed, (AvaloniaProperty)GradientStop.ColorProperty, (IBinding)cast, null);
                        return;
                    }
                    // Only a boxed Color passes this test; the assignment after it cannot see
                    // null.
                    var casted1 = untyped as Avalonia.Media.Color?;
                    if (casted1 != null) {
                        var cast = ((Avalonia.Media.Color?)casted1);
                        typed.Color = cast.Value;
                        return;
                    }
                    // A missing value is reported as NullReferenceException.
                    if (untyped == null) {
                        throw new global::System.NullReferenceException();
                    }
                    // A value of the wrong type, for example a whole brush stored under a colour
                    // key, ends here.
                    throw new global::System.InvalidCastException();
                }
            }
        }
        /// <summary>
        /// Builds a plain SolidColorBrush from MediaPlayerSeekBarBorderColor. Unlike the toolbar
        /// and background brushes it sets no Opacity, so the brush keeps its default.
        /// </summary>
        class SeekBarBorderBrushBuilder2 {
            /// <summary>
            /// Follows the same sequence as the toolbar builders, minus the opacity step.
            /// </summary>
            public static object Build(IServiceProvider serviceProvider) {
                XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> __context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(serviceProvider, new[]{(object)ColorsNamespaceInfoProvider.Singleton}, "avares://MediaPlayer.Avalonia/Styles/Default/Colors.axaml");
                if (serviceProvider != null) {
                    var par = ((IServiceProvider)serviceProvider).GetService(typeof(IRootObjectProvider));
                    if (par != null) {
                        var rootObject = ((IRootObjectProvider)par).RootObject;
                        __context.RootObject = (Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                var brush = new SolidColorBrush();
                __context.PushParent(brush);
                // Resource name for the seek bar's border colour.
                var colorResource = new StaticResourceExtension("MediaPlayerSeekBarBorderColor");
                __context.ProvideTargetProperty = SolidColorBrush.ColorProperty;
                var colorValue = colorResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                // The value passes through the nested SeekBarBorderSetters.ApplyValue, which
                // throws if the resource is not a colour, a binding or the unset marker.
                SeekBarBorderSetters.ApplyValue(brush, colorValue);
                __context.PopParent();
                return brush;
            }
            /// <summary>
            /// Same three-way dispatch onto SolidColorBrush.Color as the other solid-brush setters.
            /// </summary>
            class SeekBarBorderSetters {
                public static void ApplyValue(SolidColorBrush target, object value) {
                    var typed = target;
                    var untyped = value;
                    // The unset marker leaves Color without a local value.
                    if (value is global::Avalonia.UnsetValueType) {
                        ((AvaloniaObject)typed).SetValue((AvaloniaProperty)SolidColorBrush.ColorProperty, (object)(AvaloniaProperty.UnsetValue), BindingPriority.LocalValue);
                        return;
                    }
                    // A binding stays attached after Build returns.
                    var casted0 = untyped as IBinding;
                    if (casted0 != null) {
                        var cast = casted0;
                        AvaloniaObjectExtensions.Bind((AvaloniaObject)typed, (AvaloniaProperty)SolidColorBrush.ColorProperty, (IBinding)cast, null);
                        return;
                    }
                    // A boxed Color is copied into the brush.
                    var casted1 = untyped as Avalonia.Media.Color?;
                    if (casted1 != null) {
                        var cast = ((Avalonia.Media.Color?)casted1);
                        typed.Color = cast.Value;
                        return;
                    }
                    // Null and foreign types throw different exceptions.
                    if (untyped == null) {
                        throw new global::System.NullReferenceException();
                    }
                    throw new global::System.InvalidCastException();
                }
            }
        }
        /// <summary>
        /// Solid brush coloured from MediaPlayerSeekBarDecreaseColor, at default opacity.
        /// </summary>
        class SeekBarDecreaseBrushBuilder2 {
            public static object Build(IServiceProvider serviceProvider) {
                XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> __context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(serviceProvider, new[]{(object)ColorsNamespaceInfoProvider.Singleton}, "avares://MediaPlayer.Avalonia/Styles/Default/Colors.axaml");
                if (serviceProvider != null) {
                    var par = ((IServiceProvider)serviceProvider).GetService(typeof(IRootObjectProvider));
                    if (par != null) {
                        var rootObject = ((IRootObjectProvider)par).RootObject;
                        __context.RootObject = (Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                var brush = new SolidColorBrush();
                __context.PushParent(brush);
                // Resource name for this seek bar colour.
                var colorResource = new StaticResourceExtension("MediaPlayerSeekBarDecreaseColor");
                __context.ProvideTargetProperty = SolidColorBrush.ColorProperty;
                var colorValue = colorResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                // Applied through SeekBarDecreaseSetters, which follows the same dispatch order as
                // the other setters.
                SeekBarDecreaseSetters.ApplyValue(brush, colorValue);
                __context.PopParent();
                return brush;
            }
            /// <summary>
            /// Converts the looked-up value into the brush colour in order: unset, binding, Color,
            /// otherwise throw.
            /// </summary>
            class SeekBarDecreaseSetters {
                public static void ApplyValue(SolidColorBrush target, object value) {
                    var typed = target;
                    var untyped = value;
                    // Clearing the local value lets Color fall back to its default.
                    if (value is global::Avalonia.UnsetValueType) {
                        ((AvaloniaObject)typed).SetValue((AvaloniaProperty)SolidColorBrush.ColorProperty, (object)(AvaloniaProperty.UnsetValue), BindingPriority.LocalValue);
                        return;
                    }
                    // A binding is bound to Color rather than evaluated once.
                    var casted0 = untyped as IBinding;
                    if (casted0 != null) {
                        var cast = casted0;
                        AvaloniaObjectExtensions.Bind((AvaloniaObject)typed, (AvaloniaProperty)SolidColorBrush.ColorProperty, (IBinding)cast, null);
                        return;
                    }
                    // Only a boxed Color reaches the direct assignment.
                    var casted1 = untyped as Avalonia.Media.Color?;
                    if (casted1 != null) {
                        var cast = ((Avalonia.Media.Color?)casted1);
                        typed.Color = cast.Value;
                        return;
                    }
                    // Null fails with NullReferenceException; other types fall through to
                    // InvalidCastException.
                    if (untyped == null) {
                        throw new global::System.NullReferenceException();
                    }
                    throw new global::System.InvalidCastException();
                }
            }
        }
        /// <summary>
        /// Solid brush coloured from MediaPlayerSeekBarIncreaseColor, at default opacity.
        /// </summary>
        class SeekBarIncreaseBrushBuilder2 {
            public static object Build(IServiceProvider serviceProvider) {
                XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> __context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(serviceProvider, new[]{(object)ColorsNamespaceInfoProvider.Singleton}, "avares://MediaPlayer.Avalonia/Styles/Default/Colors.axaml");
                if (serviceProvider != null) {
                    var par = ((IServiceProvider)serviceProvider).GetService(typeof(IRootObjectProvider));
                    if (par != null) {
                        var rootObject = ((IRootObjectProvider)par).RootObject;
                        __context.RootObject = (Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                var brush = new SolidColorBrush();
                __context.PushParent(brush);
                // Resource name for this seek bar colour. It differs from the decrease key only in
                // its name.
                var colorResource = new StaticResourceExtension("MediaPlayerSeekBarIncreaseColor");
                __context.ProvideTargetProperty = SolidColorBrush.ColorProperty;
                var colorValue = colorResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                // Applied through SeekBarIncreaseSetters.
                SeekBarIncreaseSetters.ApplyValue(brush, colorValue);
                __context.PopParent();
                return brush;
            }
            /// <summary>
            /// The same unset, binding, Color, throw dispatch as SeekBarDecreaseSetters.
            /// </summary>
            class SeekBarIncreaseSetters {
                public static void ApplyValue(SolidColorBrush target, object value) {
                    var typed = target;
                    var untyped = value;
                    // The unset marker clears the local colour.
                    if (value is global::Avalonia.UnsetValueType) {
                        ((AvaloniaObject)typed).SetValue((AvaloniaProperty)SolidColorBrush.ColorProperty, (object)(AvaloniaProperty.UnsetValue), BindingPriority.LocalValue);
                        return;
                    }
                    // A binding is attached live.
                    var casted0 = untyped as IBinding;
                    if (casted0 != null) {
                        var cast = casted0;
                        AvaloniaObjectExtensions.Bind((AvaloniaObject)typed, (AvaloniaProperty)SolidColorBrush.ColorProperty, (IBinding)cast, null);
                        return;
                    }
                    // A boxed Color is assigned.
                    var casted1 = untyped as Avalonia.Media.Color?;
                    if (casted1 != null) {
                        var cast = ((Avalonia.Media.Color?)casted1);
                        typed.Color = cast.Value;
                        return;
                    }
                    // Null and wrong types throw.
                    if (untyped == null) {
                        throw new global::System.NullReferenceException();
                    }
                    throw new global::System.InvalidCastException();
                }
            }
        }
        /// <summary>
        /// Solid brush for the thumb outline, coloured from MediaPlayerThumbBorderColor, at default
        /// opacity.
        /// </summary>
        class ThumbBorderBrushBuilder2 {
            public static object Build(IServiceProvider serviceProvider) {
                XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> __context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(serviceProvider, new[]{(object)ColorsNamespaceInfoProvider.Singleton}, "avares://MediaPlayer.Avalonia/Styles/Default/Colors.axaml");
                if (serviceProvider != null) {
                    var par = ((IServiceProvider)serviceProvider).GetService(typeof(IRootObjectProvider));
                    if (par != null) {
                        var rootObject = ((IRootObjectProvider)par).RootObject;
                        __context.RootObject = (Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                var brush = new SolidColorBrush();
                __context.PushParent(brush);
                // Resource name for the thumb border colour.
                var colorResource = new StaticResourceExtension("MediaPlayerThumbBorderColor");
                __context.ProvideTargetProperty = SolidColorBrush.ColorProperty;
                var colorValue = colorResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                // Applied through ThumbBorderSetters; a failure there escapes Build.
                ThumbBorderSetters.ApplyValue(brush, colorValue);
                __context.PopParent();
                return brush;
            }
            /// <summary>
            /// Same dispatch onto SolidColorBrush.Color as the other setters.
            /// </summary>
            class ThumbBorderSetters {
                public static void ApplyValue(SolidColorBrush target, object value) {
                    var typed = target;
                    var untyped = value;
                    // The unset marker clears the local colour.
                    if (value is global::Avalonia.UnsetValueType) {
                        ((AvaloniaObject)typed).SetValue((AvaloniaProperty)SolidColorBrush.ColorProperty, (object)(AvaloniaProperty.UnsetValue), BindingPriority.LocalValue);
                        return;
                    }
                    // A binding keeps the colour tied to its source.
                    var casted0 = untyped as IBinding;
                    if (casted0 != null) {
                        var cast = casted0;
                        AvaloniaObjectExtensions.Bind((AvaloniaObject)typed, (AvaloniaProperty)SolidColorBrush.ColorProperty, (IBinding)cast, null);
                        return;
                    }
                    // A boxed Color is copied in.
                    var casted1 = untyped as Avalonia.Media.Color?;
                    if (casted1 != null) {
                        var cast = ((Avalonia.Media.Color?)casted1);
                        typed.Color = cast.Value;
                        return;
                    }
                    // A null value throws NullReferenceException.
                    if (untyped == null) {
                        throw new global::System.NullReferenceException();
                    }
                    throw new global::System.InvalidCastException();
                }
            }
        }
        /// <summary>
        /// Solid brush for the thumb interior, coloured from MediaPlayerThumbFillColor, at default
        /// opacity.
        /// </summary>
        class ThumbFillBrushBuilder2 {
            public static object Build(IServiceProvider serviceProvider) {
                XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> __context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(serviceProvider, new[]{(object)ColorsNamespaceInfoProvider.Singleton}, "avares://MediaPlayer.Avalonia/Styles/Default/Colors.axaml");
                if (serviceProvider != null) {
                    var par = ((IServiceProvider)serviceProvider).GetService(typeof(IRootObjectProvider));
                    if (par != null) {
                        var rootObject = ((IRootObjectProvider)par).RootObject;
                        __context.RootObject = (Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                var brush = new SolidColorBrush();
                __context.PushParent(brush);
                // Resource name for the thumb fill colour.
                var colorResource = new StaticResourceExtension("MediaPlayerThumbFillColor");
                __context.ProvideTargetProperty = SolidColorBrush.ColorProperty;
                var colorValue = colorResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                // Applied through ThumbFillSetters.
                ThumbFillSetters.ApplyValue(brush, colorValue);
                __context.PopParent();
                return brush;
            }
            /// <summary>
            /// Same dispatch as ThumbBorderSetters, for the fill brush.
            /// </summary>
            class ThumbFillSetters {
                public static void ApplyValue(SolidColorBrush target, object value) {
                    var typed = target;
                    var untyped = value;
                    // The unset marker clears the local colour.
                    if (value is global::Avalonia.UnsetValueType) {
                        ((AvaloniaObject)typed).SetValue((AvaloniaProperty)SolidColorBrush.ColorProperty, (object)(AvaloniaProperty.UnsetValue), BindingPriority.LocalValue);
                        return;
                    }
                    // A binding is attached live.
                    var casted0 = untyped as IBinding;
                    if (casted0 != null) {
                        var cast = casted0;
                        AvaloniaObjectExtensions.Bind((AvaloniaObject)typed, (AvaloniaProperty)SolidColorBrush.ColorProperty, (IBinding)cast, null);
                        return;
                    }
                    // A boxed Color is assigned.
                    var casted1 = untyped as Avalonia.Media.Color?;
                    if (casted1 != null) {
                        var cast = ((Avalonia.Media.Color?)casted1);
                        typed.Color = cast.Value;
                        return;
                    }
                    // Null and wrong types throw.
                    if (untyped == null) {
                        throw new global::System.NullReferenceException();
                    }
                    throw new global::System.InvalidCastException();
                }
            }
        }
        /// <summary>
        /// Solid brush for the volume slider's background, coloured from
        /// MediaPlayerVolumeBackgroundColor, at default opacity.
        /// </summary>
        class VolumeBackgroundBrushBuilder2 {
            public static object Build(IServiceProvider serviceProvider) {
                XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> __context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(serviceProvider, new[]{(object)ColorsNamespaceInfoProvider.Singleton}, "avares://MediaPlayer.Avalonia/Styles/Default/Colors.axaml");
                if (serviceProvider != null) {
                    var par = ((IServiceProvider)serviceProvider).GetService(typeof(IRootObjectProvider));
                    if (par != null) {
                        var rootObject = ((IRootObjectProvider)par).RootObject;
                        __context.RootObject = (Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                var brush = new SolidColorBrush();
                __context.PushParent(brush);
                // Resource name for the volume background colour.
                var colorResource = new StaticResourceExtension("MediaPlayerVolumeBackgroundColor");
                __context.ProvideTargetProperty = SolidColorBrush.ColorProperty;
                var colorValue = colorResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                // Applied through VolumeBackgroundSetters.
                VolumeBackgroundSetters.ApplyValue(brush, colorValue);
                __context.PopParent();
                return brush;
            }
            /// <summary>
            /// Same three-way dispatch onto SolidColorBrush.Color.
            /// </summary>
            class VolumeBackgroundSetters {
                public static void ApplyValue(SolidColorBrush target, object value) {
                    var typed = target;
                    var untyped = value;
                    // The unset marker clears the local colour.
                    if (value is global::Avalonia.UnsetValueType) {
                        ((AvaloniaObject)typed).SetValue((AvaloniaProperty)SolidColorBrush.ColorProperty, (object)(AvaloniaProperty.UnsetValue), BindingPriority.LocalValue);
                        return;
                    }
                    // A binding is attached live.
                    var casted0 = untyped as IBinding;
                    if (casted0 != null) {
                        var cast = casted0;
                        AvaloniaObjectExtensions.Bind((AvaloniaObject)typed, (AvaloniaProperty)SolidColorBrush.ColorProperty, (IBinding)cast, null);
                        return;
                    }
                    // A boxed Color is assigned.
                    var casted1 = untyped as Avalonia.Media.Color?;
                    if (casted1 != null) {
                        var cast = ((Avalonia.Media.Color?)casted1);
                        typed.Color = cast.Value;
                        return;
                    }
                    // Null and wrong types throw.
                    if (untyped == null) {
                        throw new global::System.NullReferenceException();
                    }
                    throw new global::System.InvalidCastException();
                }
            }
        }
        /// <summary>
        /// Solid brush for the volume slider's decrease side, coloured from
        /// MediaPlayerVolumeDecreaseColor, at default opacity.
        /// </summary>
        class VolumeDecreaseBrushBuilder2 {
            public static object Build(IServiceProvider serviceProvider) {
                XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> __context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(serviceProvider, new[]{(object)ColorsNamespaceInfoProvider.Singleton}, "avares://MediaPlayer.Avalonia/Styles/Default/Colors.axaml");
                if (serviceProvider != null) {
                    var par = ((IServiceProvider)serviceProvider).GetService(typeof(IRootObjectProvider));
                    if (par != null) {
                        var rootObject = ((IRootObjectProvider)par).RootObject;
                        __context.RootObject = (Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                var brush = new SolidColorBrush();
                __context.PushParent(brush);
                // Resource name for the volume decrease colour.
                var colorResource = new StaticResourceExtension("MediaPlayerVolumeDecreaseColor");
                __context.ProvideTargetProperty = SolidColorBrush.ColorProperty;
                var colorValue = colorResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                // Applied through VolumeDecreaseSetters.
                VolumeDecreaseSetters.ApplyValue(brush, colorValue);
                __context.PopParent();
                return brush;
            }
            /// <summary>
            /// Same dispatch as the other solid-brush setters.
            /// </summary>
            class VolumeDecreaseSetters {
                public static void ApplyValue(SolidColorBrush target, object value) {
                    var typed = target;
                    var untyped = value;
                    // The unset marker clears the local colour.
                    if (value is global::Avalonia.UnsetValueType) {
                        ((AvaloniaObject)typed).SetValue((AvaloniaProperty)SolidColorBrush.ColorProperty, (object)(AvaloniaProperty.UnsetValue), BindingPriority.LocalValue);
                        return;
                    }
                    // A binding is attached live.
                    var casted0 = untyped as IBinding;
                    if (casted0 != null) {
                        var cast = casted0;
                        AvaloniaObjectExtensions.Bind((AvaloniaObject)typed, (AvaloniaProperty)SolidColorBrush.ColorProperty, (IBinding)cast, null);
                        return;
                    }
                    // A boxed Color is assigned.
                    var casted1 = untyped as Avalonia.Media.Color?;
                    if (casted1 != null) {
                        var cast = ((Avalonia.Media.Color?)casted1);
                        typed.Color = cast.Value;
                        return;
                    }
                    // Null and wrong types throw.
                    if (untyped == null) {
                        throw new global::System.NullReferenceException();
                    }
                    throw new global::System.InvalidCastException();
                }
            }
        }
        partial class VolumeBorderBrushBuilder2 {
            /// <summary>
            /// Same steps as the other solid builders, with the MediaPlayerVolumeBorderColor key
            /// and no opacity change.
            /// </summary>
            public static object Build(IServiceProvider serviceProvider) {
                XamlIlContext.Context<Avalonia.Controls.ResourceDictionary> __context = new XamlIlContext.Context<Avalonia.Controls.ResourceDictionary>(serviceProvider, new[]{(object)ColorsNamespaceInfoProvider.Singleton}, "avares://MediaPlayer.Avalonia/Styles/Default/Colors.axaml");
                if (serviceProvider != null) {
                    var par = ((IServiceProvider)serviceProvider).GetService(typeof(IRootObjectProvider));
                    if (par != null) {
                        var rootObject = ((IRootObjectProvider)par).RootObject;
                        __context.RootObject = (Avalonia.Controls.ResourceDictionary)rootObject;
                    }
                }
                var brush = new SolidColorBrush();
                __context.PushParent(brush);
                // Resource name for the volume border colour.
                var colorResource = new StaticResourceExtension("MediaPlayerVolumeBorderColor");
                __context.ProvideTargetProperty = SolidColorBrush.ColorProperty;
                var colorValue = colorResource.ProvideValue(__context);
                __context.ProvideTargetProperty = null;
                VolumeBorderSetters.ApplyValue(brush, colorValue);
                // Balances the push made when the brush was created, as in every other builder.
                __context.PopParent();
                return brush;
            }
        }
    }
}
