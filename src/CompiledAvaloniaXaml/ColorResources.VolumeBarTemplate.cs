/*
 * Builds the template tree for a horizontal volume bar and the content of its decrease button,
 * both inside one resource dictionary's build context. VolumeBarTemplateBuilder.Build creates an
 * outer Grid holding an inner Grid with a Track and, drawn over it, a Path outline whose geometry
 * comes from the BoundsToPathDataConverter resource, fed with the templated parent's bounds and
 * the constant 100. The Track has a zero-width thumb and two repeat buttons whose template content
 * is a deferred factory. VolumeDecreaseIconBuilder.Build runs later, when the decrease button's
 * template is applied, and creates a filled Path fed with that button's bounds and the nearest
 * Slider ancestor's Value. Both builders follow one pattern: create an element, BeginInit, attach
 * it, push it on the context's parent stack, set properties, pop, then EndInit, so every push and
 * BeginInit is closed in nested order.
 */
namespace CompiledAvaloniaXaml {
    using global::System;
    using global::System.ComponentModel;
    
    
    public partial class ColorResources {
        
        private partial class VolumeBarThemeBuilder {
            
            private partial class VolumeBarTemplateBuilder {
                
                /// <summary>
                /// Returns the outer Grid of a fresh template instance on each call. The control it
                /// is applied to must be a RangeBase, because Track.Value is template-bound to
                /// RangeBase.Value. Slider-specific names are registered so a Slider using this
                /// template can find its parts.
                /// </summary>
                public static object Build(global::System.IServiceProvider param) {
                    // The context carries the namespace info provider and the resource URI, and
                    // serves as the IServiceProvider handed to every markup extension below. Its
                    // ProvideTargetProperty and parent stack change as the tree is built.
                    XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(param, new object[] { global::CompiledAvaloniaXaml.ColorResources.ThemeNamespaceInfoProvider.Singleton }, "avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml");
                    object obj;
                    // With a null provider, or with no IRootObjectProvider service, RootObject
                    // stays unset and the build continues without it.
                    if ((param != null)) {
                        obj = param.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                        if ((obj != null)) {
                            obj = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)(obj)).RootObject;
                            context.RootObject = ((global::Avalonia.Controls.ResourceDictionary)(obj));
                        }
                    }
                    // The outer Grid becomes the context's intermediate root, and the method
                    // returns it at the end. It has no row or column definitions, so all of its
                    // children share one cell.
                    context.IntermediateRoot = new global::Avalonia.Controls.Grid();
                    object obj1 = context.IntermediateRoot;
                    ((global::System.ComponentModel.ISupportInitialize)(obj1)).BeginInit();
                    global::Avalonia.Controls.Grid grid0;
                    grid0 = ((global::Avalonia.Controls.Grid)(obj1));
                    // Each PushParent here is matched by a PopParent after the element's
                    // properties are set, so markup extensions evaluated in between see the
                    // correct chain of parent objects.
                    context.PushParent(grid0);
                    object obj2 = obj1;
                    // grid1 and grid2 keep a reference to the outer Grid, because grid0 is
                    // reassigned to the inner Grid below.
                    global::Avalonia.Controls.Grid grid1 = grid0;
                    global::Avalonia.Controls.Grid grid2 = grid0;
                    global::Avalonia.Controls.Controls controls0 = ((global::Avalonia.Controls.Panel)(grid0)).Children;
                    // The inner Grid is added before its own children are built, so it is already
                    // in the outer Grid's Children when the Track is created.
                    global::Avalonia.Controls.Grid grid3 = new global::Avalonia.Controls.Grid();
                    global::Avalonia.Controls.Grid grid4 = grid3;
                    ((global::System.ComponentModel.ISupportInitialize)(grid3)).BeginInit();
                    ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(controls0)).Add(((global::Avalonia.Controls.Control)(grid3)));
                    global::Avalonia.Controls.Grid grid5 = grid4;
                    // From here on, grid0 and grid5 mean the inner Grid. Only grid1 still refers
                    // to the outer one, and it is used later to add the outline Path.
                    grid0 = grid5;
                    context.PushParent(grid0);
                    global::Avalonia.Controls.Grid grid6 = grid0;
                    global::Avalonia.Controls.Controls controls1 = ((global::Avalonia.Controls.Panel)(grid0)).Children;
                    // track0 through track7 are all the same Track instance. The chain of copies
                    // only names the object at each step.
                    global::Avalonia.Controls.Primitives.Track track0 = new global::Avalonia.Controls.Primitives.Track();
                    global::Avalonia.Controls.Primitives.Track track1 = track0;
                    ((global::System.ComponentModel.ISupportInitialize)(track0)).BeginInit();
                    ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(controls1)).Add(((global::Avalonia.Controls.Control)(track0)));
                    global::Avalonia.Controls.Primitives.Track track2 = track1;
                    global::Avalonia.Controls.Primitives.Track track3 = track2;
                    context.PushParent(track3);
                    global::Avalonia.Controls.Primitives.Track track4 = track3;
                    ((global::Avalonia.StyledElement)(track3)).Name = "PART_Track";
                    obj = track3;
                    context.AvaloniaNameScope.Register("PART_Track", obj);
                    // Track.Value follows the templated parent's RangeBase.Value. For a Slider at
                    // Value 35, the Track receives 35 whenever the Slider's value changes.
                    global::Avalonia.AvaloniaObjectExtensions.Bind(((global::Avalonia.AvaloniaObject)(track4)), global::Avalonia.Controls.Primitives.Track.ValueProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Controls.Primitives.RangeBase.ValueProperty).ProvideValue(), null);
                    ((global::Avalonia.AvaloniaObject)(track4)).SetValue(global::Avalonia.Controls.Primitives.Track.OrientationProperty, global::Avalonia.Layout.Orientation.Horizontal, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    global::Avalonia.Controls.Primitives.Track track5 = track4;
                    // The Thumb is assigned to Track.Thumb rather than added to a Children
                    // collection, so the Track owns its placement.
                    global::Avalonia.StyledProperty<global::Avalonia.Controls.Primitives.Thumb> styledProperty0 = global::Avalonia.Controls.Primitives.Track.ThumbProperty;
                    global::Avalonia.Controls.Primitives.Thumb thumb0 = new global::Avalonia.Controls.Primitives.Thumb();
                    global::Avalonia.Controls.Primitives.Thumb thumb1 = thumb0;
                    ((global::System.ComponentModel.ISupportInitialize)(thumb0)).BeginInit();
                    ((global::Avalonia.AvaloniaObject)(track5)).SetValue(styledProperty0, thumb0, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    // The Thumb is given a Width of 0 so it takes up no horizontal space between
                    // the two buttons. EndInit closes the Thumb here because it has no children.
                    global::Avalonia.Controls.Primitives.Thumb thumb2 = thumb1;
                    ((global::Avalonia.AvaloniaObject)(thumb1)).SetValue(global::Avalonia.Layout.Layoutable.WidthProperty, 0D, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    ((global::System.ComponentModel.ISupportInitialize)(thumb2)).EndInit();
                    global::Avalonia.Controls.Primitives.Track track6 = track4;
                    // The decrease button is assigned through Track.DecreaseButtonProperty, which
                    // is typed as Button; a RepeatButton is accepted because it derives from
                    // Button.
                    global::Avalonia.StyledProperty<global::Avalonia.Controls.Button> styledProperty1 = global::Avalonia.Controls.Primitives.Track.DecreaseButtonProperty;
                    global::Avalonia.Controls.RepeatButton repeatButton0 = new global::Avalonia.Controls.RepeatButton();
                    global::Avalonia.Controls.RepeatButton repeatButton1 = repeatButton0;
                    ((global::System.ComponentModel.ISupportInitialize)(repeatButton0)).BeginInit();
                    ((global::Avalonia.AvaloniaObject)(track6)).SetValue(styledProperty1, repeatButton0, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    global::Avalonia.Controls.RepeatButton repeatButton2 = repeatButton1;
                    global::Avalonia.Controls.RepeatButton repeatButton3 = repeatButton2;
                    // The button stays on the parent stack while its own ControlTemplate is built,
                    // then is popped after the template is set.
                    context.PushParent(repeatButton3);
                    global::Avalonia.Controls.RepeatButton repeatButton4 = repeatButton3;
                    ((global::Avalonia.StyledElement)(repeatButton3)).Name = "PART_DecreaseButton";
                    obj = repeatButton3;
                    // Like PART_Track, this name is registered so a Slider using the template can
                    // find the decrease button.
                    context.AvaloniaNameScope.Register("PART_DecreaseButton", obj);
                    ((global::Avalonia.AvaloniaObject)(repeatButton4)).SetValue(global::Avalonia.Input.InputElement.IsTabStopProperty, false, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    ((global::Avalonia.AvaloniaObject)(repeatButton4)).SetValue(global::Avalonia.Input.InputElement.FocusableProperty, false, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    // The button's Height and Width follow the templated parent's explicit Height
                    // and Width, not its measured size. If the volume bar leaves Width unset
                    // (NaN), the button gets no explicit width either and sizes through layout.
                    // With Width 120, the button is 120 wide.
                    global::Avalonia.AvaloniaObjectExtensions.Bind(((global::Avalonia.AvaloniaObject)(repeatButton4)), global::Avalonia.Layout.Layoutable.HeightProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Layout.Layoutable.HeightProperty).ProvideValue(), null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(((global::Avalonia.AvaloniaObject)(repeatButton4)), global::Avalonia.Layout.Layoutable.WidthProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Layout.Layoutable.WidthProperty).ProvideValue(), null);
                    ((global::Avalonia.AvaloniaObject)(repeatButton4)).SetValue(global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty, new global::Avalonia.Thickness(0D, 0D, 0D, 0D), (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    // Left-aligned, the decrease button covers the whole control from its left end,
                    // as the right-aligned increase button does from its right end, so both fills
                    // draw in the outline's coordinates.
                    ((global::Avalonia.AvaloniaObject)(repeatButton4)).SetValue(global::Avalonia.Layout.Layoutable.HorizontalAlignmentProperty, global::Avalonia.Layout.HorizontalAlignment.Left, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    global::Avalonia.Controls.RepeatButton repeatButton5 = repeatButton4;
                    // The decrease button gets its own ControlTemplate, replacing any template a
                    // style would supply for RepeatButton, at TemplatedParent priority.
                    global::Avalonia.StyledProperty<global::Avalonia.Controls.Templates.IControlTemplate> styledProperty2 = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
                    global::Avalonia.Markup.Xaml.Templates.ControlTemplate controlTemplate0 = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
                    global::Avalonia.Markup.Xaml.Templates.ControlTemplate controlTemplate1 = controlTemplate0;
                    context.PushParent(controlTemplate1);
                    // The content is a factory rather than a built tree.
                    // VolumeDecreaseIconBuilder.Build runs each time the template is applied, and
                    // receives a service provider derived from the current context, from which it
                    // reads the root object.
                    controlTemplate1.Content = ((global::System.Func<global::System.IServiceProvider, object>)(global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<global::Avalonia.Controls.Control>(new global::System.Func<global::System.IServiceProvider, object>(global::CompiledAvaloniaXaml.ColorResources.VolumeBarThemeBuilder.VolumeBarTemplateBuilder.VolumeDecreaseIconBuilder.Build), context)));
                    // This pop removes the ControlTemplate. The pop two statements later removes
                    // the decrease button, after the template has been assigned to it.
                    context.PopParent();
                    ((global::Avalonia.AvaloniaObject)(repeatButton5)).SetValue(styledProperty2, controlTemplate0, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    context.PopParent();
                    ((global::System.ComponentModel.ISupportInitialize)(repeatButton3)).EndInit();
                    global::Avalonia.Controls.Primitives.Track track7 = track4;
                    // The increase button is configured in the same way as the decrease button: a
                    // registered name, focus off, size bound to the templated parent, and zero
                    // padding. It differs in its LightGray background, its right alignment and its
                    // icon factory.
                    global::Avalonia.StyledProperty<global::Avalonia.Controls.Button> styledProperty3 = global::Avalonia.Controls.Primitives.Track.IncreaseButtonProperty;
                    global::Avalonia.Controls.RepeatButton repeatButton6 = new global::Avalonia.Controls.RepeatButton();
                    global::Avalonia.Controls.RepeatButton repeatButton7 = repeatButton6;
                    ((global::System.ComponentModel.ISupportInitialize)(repeatButton6)).BeginInit();
                    ((global::Avalonia.AvaloniaObject)(track7)).SetValue(styledProperty3, repeatButton6, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    global::Avalonia.Controls.RepeatButton repeatButton8 = repeatButton7;
                    global::Avalonia.Controls.RepeatButton repeatButton9 = repeatButton8;
                    // repeatButton6 through repeatButton11 are one instance, the increase button.
                    context.PushParent(repeatButton9);
                    global::Avalonia.Controls.RepeatButton repeatButton10 = repeatButton9;
                    ((global::Avalonia.StyledElement)(repeatButton9)).Name = "PART_IncreaseButton";
                    obj = repeatButton9;
                    // This name must match the increase-button part name that a Slider looks up.
                    context.AvaloniaNameScope.Register("PART_IncreaseButton", obj);
                    ((global::Avalonia.AvaloniaObject)(repeatButton10)).SetValue(global::Avalonia.Input.InputElement.IsTabStopProperty, false, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    ((global::Avalonia.AvaloniaObject)(repeatButton10)).SetValue(global::Avalonia.Input.InputElement.FocusableProperty, false, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    // Because the size is bound to the templated parent's explicit Width, a bar
                    // 120 wide yields an increase button 120 wide, anchored at the right edge. It
                    // overlaps the full-width, left-anchored decrease button.
                    global::Avalonia.AvaloniaObjectExtensions.Bind(((global::Avalonia.AvaloniaObject)(repeatButton10)), global::Avalonia.Layout.Layoutable.HeightProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Layout.Layoutable.HeightProperty).ProvideValue(), null);
                    global::Avalonia.AvaloniaObjectExtensions.Bind(((global::Avalonia.AvaloniaObject)(repeatButton10)), global::Avalonia.Layout.Layoutable.WidthProperty, new global::Avalonia.Data.TemplateBinding(global::Avalonia.Layout.Layoutable.WidthProperty).ProvideValue(), null);
                    ((global::Avalonia.AvaloniaObject)(repeatButton10)).SetValue(global::Avalonia.Controls.Primitives.TemplatedControl.PaddingProperty, new global::Avalonia.Thickness(0D, 0D, 0D, 0D), (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    ((global::Avalonia.AvaloniaObject)(repeatButton10)).SetValue(global::Avalonia.Controls.Primitives.TemplatedControl.BackgroundProperty, new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(global::Avalonia.Media.Colors.LightGray), (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    ((global::Avalonia.AvaloniaObject)(repeatButton10)).SetValue(global::Avalonia.Layout.Layoutable.HorizontalAlignmentProperty, global::Avalonia.Layout.HorizontalAlignment.Right, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    global::Avalonia.Controls.RepeatButton repeatButton11 = repeatButton10;
                    global::Avalonia.StyledProperty<global::Avalonia.Controls.Templates.IControlTemplate> styledProperty4 = global::Avalonia.Controls.Primitives.TemplatedControl.TemplateProperty;
                    // The increase button uses a separate ControlTemplate object. The two buttons
                    // never share template instances.
                    global::Avalonia.Markup.Xaml.Templates.ControlTemplate controlTemplate2 = new global::Avalonia.Markup.Xaml.Templates.ControlTemplate();
                    global::Avalonia.Markup.Xaml.Templates.ControlTemplate controlTemplate3 = controlTemplate2;
                    context.PushParent(controlTemplate3);
                    // The increase button's content comes from VolumeIncreaseIconBuilder.Build, while the
                    // decrease button uses VolumeDecreaseIconBuilder.Build.
                    controlTemplate3.Content = ((global::System.Func<global::System.IServiceProvider, object>)(global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV2<global::Avalonia.Controls.Control>(new global::System.Func<global::System.IServiceProvider, object>(global::CompiledAvaloniaXaml.ColorResources.VolumeBarThemeBuilder.VolumeBarTemplateBuilder.VolumeIncreaseIconBuilder.Build), context)));
                    // This pop removes the increase button's ControlTemplate. The next pop removes
                    // the increase button itself.
                    context.PopParent();
                    ((global::Avalonia.AvaloniaObject)(repeatButton11)).SetValue(styledProperty4, controlTemplate2, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    // The pops unwind in reverse push order: increase button, then Track, then
                    // inner Grid. Each EndInit follows its element's pop, so inner elements finish
                    // initializing before their parents.
                    context.PopParent();
                    ((global::System.ComponentModel.ISupportInitialize)(repeatButton9)).EndInit();
                    // The Track is popped only after both buttons and the thumb are attached, so
                    // EndInit sees it fully configured.
                    context.PopParent();
                    ((global::System.ComponentModel.ISupportInitialize)(track3)).EndInit();
                    // The inner Grid is closed. Only the outer Grid remains on the parent stack
                    // for the outline Path.
                    context.PopParent();
                    ((global::System.ComponentModel.ISupportInitialize)(grid5)).EndInit();
                    // grid1 is the outer Grid. Adding the Path after the inner Grid places it
                    // later in the same cell, so it is drawn on top of the Track and its buttons.
                    global::Avalonia.Controls.Controls controls2 = ((global::Avalonia.Controls.Panel)(grid1)).Children;
                    // path0 through path5 are the same outline Path.
                    global::Avalonia.Controls.Shapes.Path path0 = new global::Avalonia.Controls.Shapes.Path();
                    global::Avalonia.Controls.Shapes.Path path1 = path0;
                    ((global::System.ComponentModel.ISupportInitialize)(path0)).BeginInit();
                    ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(controls2)).Add(((global::Avalonia.Controls.Control)(path0)));
                    global::Avalonia.Controls.Shapes.Path path2 = path1;
                    global::Avalonia.Controls.Shapes.Path path3 = path2;
                    context.PushParent(path3);
                    global::Avalonia.Controls.Shapes.Path path4 = path3;
                    global::Avalonia.Controls.Shapes.Path path5 = path3;
                    global::Avalonia.StyledProperty<global::Avalonia.Media.IBrush> styledProperty5 = global::Avalonia.Controls.Shapes.Shape.StrokeProperty;
                    // A dynamic resource lookup makes the stroke follow later changes to the
                    // MediaPlayerVolumeBorderBrush resource instead of capturing its value once.
                    global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension dynamicResourceExtension0 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(((object)("MediaPlayerVolumeBorderBrush")));
                    XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context1 = context;
                    // ProvideTargetProperty is set just before ProvideValue and cleared right
                    // after, so the extension sees the property it is targeting and no stale
                    // target leaks into the next extension.
                    context.ProvideTargetProperty = global::Avalonia.Controls.Shapes.Shape.StrokeProperty;
                    global::Avalonia.Data.IBinding iBinding0 = dynamicResourceExtension0.ProvideValue(((global::System.IServiceProvider)(context1)));
                    context.ProvideTargetProperty = null;
                    // The stroke is applied as a binding, so it updates when the resource changes.
                    // The stroke thickness is then set to 1.
                    global::Avalonia.AvaloniaObjectExtensions.Bind(((global::Avalonia.AvaloniaObject)(path5)), styledProperty5, iBinding0, null);
                    ((global::Avalonia.AvaloniaObject)(path4)).SetValue(global::Avalonia.Controls.Shapes.Shape.StrokeThicknessProperty, 1D, (global::Avalonia.Data.BindingPriority.TemplatedParent));
                    global::Avalonia.StyledProperty<global::Avalonia.Media.Geometry> styledProperty6 = global::Avalonia.Controls.Shapes.Path.DataProperty;
                    // The outline geometry comes from a MultiBinding whose converter receives the
                    // bindings' values in the order they are added: first Bounds, then 100.
                    global::Avalonia.Data.MultiBinding multiBinding0 = new global::Avalonia.Data.MultiBinding();
                    global::Avalonia.Data.MultiBinding multiBinding1 = multiBinding0;
                    context.PushParent(multiBinding1);
                    global::Avalonia.Data.MultiBinding multiBinding2 = multiBinding1;
                    global::Avalonia.Data.MultiBinding multiBinding3 = multiBinding1;
                    // StaticResource resolves BoundsToPathDataConverter once, while the template
                    // is built, and casts it to IMultiValueConverter. The resource must exist and
                    // implement that interface, or the cast fails.
                    global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension staticResourceExtension0 = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(((object)("BoundsToPathDataConverter")));
                    XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context2 = context;
                    context.ProvideTargetProperty = CompiledAvaloniaXaml.XamlIlHelpers.MultiBindingConverterProperty();
                    object obj3 = staticResourceExtension0.ProvideValue(((global::System.IServiceProvider)(context2)));
                    context.ProvideTargetProperty = null;
                    multiBinding3.Converter = ((global::Avalonia.Data.Converters.IMultiValueConverter)(obj3));
                    // The converter parameter is the string "0", passed as-is to the converter on
                    // every conversion.
                    multiBinding2.ConverterParameter = ((object)("0"));
                    global::System.Collections.Generic.IList<global::Avalonia.Data.IBinding> iBindings0 = multiBinding2.Bindings;
                    global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension reflectionBindingExtension0 = new global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension();
                    global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension reflectionBindingExtension1 = reflectionBindingExtension0;
                    context.PushParent(reflectionBindingExtension1);
                    // The first input is the templated parent's Bounds, which changes after each
                    // arrange pass. For a bar arranged at 120 by 20, the converter receives a Rect
                    // of width 120 and height 20.
                    reflectionBindingExtension1.Path = "Bounds";
                    global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension reflectionBindingExtension2 = reflectionBindingExtension1;
                    // TemplatedParent mode makes Bounds come from the control that uses this
                    // template, not from the Path.
                    global::Avalonia.Markup.Xaml.MarkupExtensions.RelativeSourceExtension relativeSourceExtension0 = new global::Avalonia.Markup.Xaml.MarkupExtensions.RelativeSourceExtension(global::Avalonia.Data.RelativeSourceMode.TemplatedParent);
                    XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context3 = context;
                    context.ProvideTargetProperty = CompiledAvaloniaXaml.XamlIlHelpers.BindingRelativeSourceProperty();
                    global::Avalonia.Data.RelativeSource relativeSource0 = relativeSourceExtension0.ProvideValue(((global::System.IServiceProvider)(context3)));
                    context.ProvideTargetProperty = null;
                    reflectionBindingExtension2.RelativeSource = relativeSource0;
                    // This pop removes the first binding extension. It was pushed only while its
                    // RelativeSource was being resolved.
                    context.PopParent();
                    XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context4 = context;
                    context.ProvideTargetProperty = CompiledAvaloniaXaml.XamlIlHelpers.MultiBindingBindingsProperty();
                    // ProvideValue turns the extension into a Binding, which is appended as the
                    // MultiBinding's first input.
                    global::Avalonia.Data.Binding binding0 = reflectionBindingExtension0.ProvideValue(((global::System.IServiceProvider)(context4)));
                    context.ProvideTargetProperty = null;
                    iBindings0.Add(((global::Avalonia.Data.IBinding)(binding0)));
                    global::System.Collections.Generic.IList<global::Avalonia.Data.IBinding> iBindings1 = multiBinding2.Bindings;
                    global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension reflectionBindingExtension3 = new global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension();
                    // The second input has a Source of 100 and no Path, so the binding yields the
                    // number 100 itself. For the 120 by 20 bar, the converter is called with the
                    // Bounds Rect and 100.0.
                    reflectionBindingExtension3.Source = ((object)(100D));
                    XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context5 = context;
                    context.ProvideTargetProperty = CompiledAvaloniaXaml.XamlIlHelpers.MultiBindingBindingsProperty();
                    // Unlike the first extension, this one is never pushed as a parent, because it
                    // uses no nested extension.
                    global::Avalonia.Data.Binding binding1 = reflectionBindingExtension3.ProvideValue(((global::System.IServiceProvider)(context5)));
                    context.ProvideTargetProperty = null;
                    iBindings1.Add(((global::Avalonia.Data.IBinding)(binding1)));
                    // This pop removes the MultiBinding. The binding is attached to Path.Data
                    // right after.
                    context.PopParent();
                    // Path.Data is recomputed by the converter whenever the templated parent's
                    // Bounds change.
                    global::Avalonia.AvaloniaObjectExtensions.Bind(((global::Avalonia.AvaloniaObject)(path4)), styledProperty6, multiBinding0, null);
                    context.PopParent();
                    ((global::System.ComponentModel.ISupportInitialize)(path2)).EndInit();
                    // This pop removes the outer Grid, leaving the parent stack as it was on
                    // entry. The outer Grid's EndInit comes last, after all of its descendants
                    // have finished.
                    context.PopParent();
                    ((global::System.ComponentModel.ISupportInitialize)(obj2)).EndInit();
                    // obj1 is the outer Grid, the same object stored as the context's
                    // IntermediateRoot.
                    return obj1;
                }
                
                /// <summary>
                /// Supplies the decrease button's template content through the deferred factory set
                /// on that button's ControlTemplate.
                /// </summary>
                private class VolumeDecreaseIconBuilder {
                    
                    /// <summary>
                    /// Runs when the decrease button applies its template. The templated parent
                    /// here is the decrease button, not the volume bar. The Path's geometry depends
                    /// on the button's Bounds and on a Slider found among its ancestors.
                    /// </summary>
                    public static object Build(global::System.IServiceProvider param) {
                        XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context = new XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary>(param, new object[] { global::CompiledAvaloniaXaml.ColorResources.ThemeNamespaceInfoProvider.Singleton }, "avares://MediaPlayer.Avalonia/Styles/Default/Theme.axaml");
                        object obj;
                        // As in the outer builder, a missing provider or root-object service
                        // leaves RootObject unset and the build proceeds.
                        if ((param != null)) {
                            obj = param.GetService(typeof(global::Avalonia.Markup.Xaml.IRootObjectProvider));
                            if ((obj != null)) {
                                obj = ((global::Avalonia.Markup.Xaml.IRootObjectProvider)(obj)).RootObject;
                                context.RootObject = ((global::Avalonia.Controls.ResourceDictionary)(obj));
                            }
                        }
                        // A Grid wraps the single Path, and that Grid is what the method returns
                        // as the button's content.
                        context.IntermediateRoot = new global::Avalonia.Controls.Grid();
                        object obj4 = context.IntermediateRoot;
                        ((global::System.ComponentModel.ISupportInitialize)(obj4)).BeginInit();
                        global::Avalonia.Controls.Grid grid0;
                        grid0 = ((global::Avalonia.Controls.Grid)(obj4));
                        context.PushParent(grid0);
                        object obj5 = obj4;
                        global::Avalonia.Controls.Grid grid1 = grid0;
                        // controls0 is the wrapper Grid's Children, and the Path is its only
                        // child.
                        global::Avalonia.Controls.Controls controls0 = ((global::Avalonia.Controls.Panel)(grid0)).Children;
                        global::Avalonia.Controls.Shapes.Path path0 = new global::Avalonia.Controls.Shapes.Path();
                        global::Avalonia.Controls.Shapes.Path path1 = path0;
                        ((global::System.ComponentModel.ISupportInitialize)(path0)).BeginInit();
                        ((global::Avalonia.Collections.AvaloniaList<global::Avalonia.Controls.Control>)(controls0)).Add(((global::Avalonia.Controls.Control)(path0)));
                        global::Avalonia.Controls.Shapes.Path path2 = path1;
                        global::Avalonia.Controls.Shapes.Path path3 = path2;
                        context.PushParent(path3);
                        global::Avalonia.Controls.Shapes.Path path4 = path3;
                        global::Avalonia.Controls.Shapes.Path path5 = path3;
                        // Fill rather than Stroke is bound here, so the icon is a filled shape,
                        // not an outline.
                        global::Avalonia.StyledProperty<global::Avalonia.Media.IBrush> styledProperty0 = global::Avalonia.Controls.Shapes.Shape.FillProperty;
                        // A dynamic resource lets the fill follow later changes to
                        // MediaPlayerVolumeDecreaseBrush.
                        global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension dynamicResourceExtension0 = new global::Avalonia.Markup.Xaml.MarkupExtensions.DynamicResourceExtension(((object)("MediaPlayerVolumeDecreaseBrush")));
                        XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context1 = context;
                        context.ProvideTargetProperty = global::Avalonia.Controls.Shapes.Shape.FillProperty;
                        global::Avalonia.Data.IBinding iBinding0 = dynamicResourceExtension0.ProvideValue(((global::System.IServiceProvider)(context1)));
                        context.ProvideTargetProperty = null;
                        global::Avalonia.AvaloniaObjectExtensions.Bind(((global::Avalonia.AvaloniaObject)(path5)), styledProperty0, iBinding0, null);
                        global::Avalonia.StyledProperty<global::Avalonia.Media.Geometry> styledProperty1 = global::Avalonia.Controls.Shapes.Path.DataProperty;
                        // The converter receives the bindings in the order they are added: first
                        // the button's Bounds, then the Slider's Value. The parameter is again
                        // "0".
                        global::Avalonia.Data.MultiBinding multiBinding0 = new global::Avalonia.Data.MultiBinding();
                        global::Avalonia.Data.MultiBinding multiBinding1 = multiBinding0;
                        context.PushParent(multiBinding1);
                        global::Avalonia.Data.MultiBinding multiBinding2 = multiBinding1;
                        global::Avalonia.Data.MultiBinding multiBinding3 = multiBinding1;
                        // This resolves the same converter resource as the outline Path, once per
                        // template application.
                        global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension staticResourceExtension0 = new global::Avalonia.Markup.Xaml.MarkupExtensions.StaticResourceExtension(((object)("BoundsToPathDataConverter")));
                        XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context2 = context;
                        context.ProvideTargetProperty = CompiledAvaloniaXaml.XamlIlHelpers.MultiBindingConverterProperty();
                        object obj6 = staticResourceExtension0.ProvideValue(((global::System.IServiceProvider)(context2)));
                        context.ProvideTargetProperty = null;
                        multiBinding3.Converter = ((global::Avalonia.Data.Converters.IMultiValueConverter)(obj6));
                        multiBinding2.ConverterParameter = ((object)("0"));
                        global::System.Collections.Generic.IList<global::Avalonia.Data.IBinding> iBindings0 = multiBinding2.Bindings;
                        global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension reflectionBindingExtension0 = new global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension();
                        global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension reflectionBindingExtension1 = reflectionBindingExtension0;
                        context.PushParent(reflectionBindingExtension1);
                        // Bounds here is the decrease button's area. Since that button is
                        // left-aligned and sized from the bar's explicit Width and Height, a 120
                        // by 20 bar gives a Rect of width 120 and height 20.
                        reflectionBindingExtension1.Path = "Bounds";
                        global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension reflectionBindingExtension2 = reflectionBindingExtension1;
                        global::Avalonia.Markup.Xaml.MarkupExtensions.RelativeSourceExtension relativeSourceExtension0 = new global::Avalonia.Markup.Xaml.MarkupExtensions.RelativeSourceExtension(global::Avalonia.Data.RelativeSourceMode.TemplatedParent);
                        XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context3 = context;
                        context.ProvideTargetProperty = CompiledAvaloniaXaml.XamlIlHelpers.BindingRelativeSourceProperty();
                        global::Avalonia.Data.RelativeSource relativeSource0 = relativeSourceExtension0.ProvideValue(((global::System.IServiceProvider)(context3)));
                        context.ProvideTargetProperty = null;
                        reflectionBindingExtension2.RelativeSource = relativeSource0;
                        context.PopParent();
                        XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context4 = context;
                        context.ProvideTargetProperty = CompiledAvaloniaXaml.XamlIlHelpers.MultiBindingBindingsProperty();
                        global::Avalonia.Data.Binding binding0 = reflectionBindingExtension0.ProvideValue(((global::System.IServiceProvider)(context4)));
                        context.ProvideTargetProperty = null;
                        iBindings0.Add(((global::Avalonia.Data.IBinding)(binding0)));
                        // The second input replaces the constant 100 used by the outline with a
                        // live value from the Slider.
                        global::System.Collections.Generic.IList<global::Avalonia.Data.IBinding> iBindings1 = multiBinding2.Bindings;
                        global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension reflectionBindingExtension3 = new global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension();
                        // reflectionBindingExtension1 is reassigned here, so from this point it
                        // refers to the second binding extension, the same object as
                        // reflectionBindingExtension3.
                        reflectionBindingExtension1 = reflectionBindingExtension3;
                        context.PushParent(reflectionBindingExtension1);
                        // Value is read from the nearest Slider ancestor. For a Slider at Value
                        // 35, the converter receives the Bounds Rect and 35.0, and the Path
                        // recomputes whenever either input changes.
                        reflectionBindingExtension1.Path = "Value";
                        global::Avalonia.Markup.Xaml.MarkupExtensions.ReflectionBindingExtension reflectionBindingExtension4 = reflectionBindingExtension1;
                        // FindAncestor with AncestorType Slider searches upward from the Path for
                        // the first Slider. If the bar is not inside a Slider, this input has no
                        // value to supply.
                        global::Avalonia.Markup.Xaml.MarkupExtensions.RelativeSourceExtension relativeSourceExtension1 = new global::Avalonia.Markup.Xaml.MarkupExtensions.RelativeSourceExtension(global::Avalonia.Data.RelativeSourceMode.FindAncestor);
                        relativeSourceExtension1.AncestorType = typeof(global::Avalonia.Controls.Slider);
                        XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context5 = context;
                        context.ProvideTargetProperty = CompiledAvaloniaXaml.XamlIlHelpers.BindingRelativeSourceProperty();
                        global::Avalonia.Data.RelativeSource relativeSource1 = relativeSourceExtension1.ProvideValue(((global::System.IServiceProvider)(context5)));
                        context.ProvideTargetProperty = null;
                        reflectionBindingExtension4.RelativeSource = relativeSource1;
                        // This pop matches the push of the second binding extension. The
                        // MultiBinding stays on the stack until both bindings are added.
                        context.PopParent();
                        XamlIlContext.Context<global::Avalonia.Controls.ResourceDictionary> context6 = context;
                        context.ProvideTargetProperty = CompiledAvaloniaXaml.XamlIlHelpers.MultiBindingBindingsProperty();
                        // ProvideValue creates the Binding while the MultiBinding's Bindings
                        // property is the target, and the result becomes the second input.
                        global::Avalonia.Data.Binding binding1 = reflectionBindingExtension3.ProvideValue(((global::System.IServiceProvider)(context6)));
                        context.ProvideTargetProperty = null;
                        iBindings1.Add(((global::Avalonia.Data.IBinding)(binding1)));
                        context.PopParent();
                        // Attaching the MultiBinding to Path.Data makes the icon geometry track
                        // both the button size and the Slider value.
                        global::Avalonia.AvaloniaObjectExtensions.Bind(((global::Avalonia.AvaloniaObject)(path4)), styledProperty1, multiBinding0, null);
                        context.PopParent();
                        ((global::System.ComponentModel.ISupportInitialize)(path2)).EndInit();
                        // This final pop removes the wrapper Grid, balancing the push made at the
                        // start of this method.
                        context.PopParent();
                        ((global::System.ComponentModel.ISupportInitialize)(obj5)).EndInit();
                        // obj4 is the wrapper Grid that holds the filled Path, returned to the
                        // template as the button's content.
                        return obj4;
                    }
                }
            }
        }
    }
}
