using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Data.Core;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    internal static class XamlIlContext
    {
        /// <summary>
        /// The service provider a builder hands to markup extensions and deferred factories: its
        /// own parent stack, root object, target property and base URI, then the static
        /// providers, then the provider it was made from.
        /// </summary>
        public class Context<TTarget> : IServiceProvider, IRootObjectProvider, IAvaloniaXamlIlParentStackProvider, IProvideValueTarget, IUriContext
        {
            private readonly IServiceProvider _parentProvider;
            private readonly object[] _staticProviders;
            private readonly List<object> _parents = new List<object>();

            public Context(IServiceProvider parent, object[] staticProviders, string baseUri)
            {
                _parentProvider = parent;
                _staticProviders = staticProviders;
                BaseUri = new Uri(baseUri);
                // Names in a template go to the scope the deferred factory made for it.
                AvaloniaNameScope = parent?.GetService(typeof(INameScope)) as INameScope;
            }

            public TTarget RootObject { get; set; }
            public object IntermediateRoot { get; set; }
            public object ProvideTargetProperty { get; set; }
            public INameScope AvaloniaNameScope { get; }
            public Uri BaseUri { get; set; }

            object IRootObjectProvider.RootObject => RootObject;
            object IRootObjectProvider.IntermediateRootObject => IntermediateRoot ?? RootObject;

            // Innermost first: this builder's own parents, then those of the provider it came from.
            public IEnumerable<object> Parents
            {
                get
                {
                    var outerStack = _parentProvider?.GetService(typeof(IAvaloniaXamlIlParentStackProvider)) as IAvaloniaXamlIlParentStackProvider;
                    var ownParents = Enumerable.Reverse(_parents);
                    return outerStack == null ? ownParents : ownParents.Concat(outerStack.Parents);
                }
            }

            public object TargetObject => _parents.Count > 0 ? _parents[_parents.Count - 1] : null;
            public object TargetProperty => ProvideTargetProperty;

            public void PushParent(object parent)
            {
                _parents.Add(parent);
            }

            public void PopParent()
            {
                _parents.RemoveAt(_parents.Count - 1);
            }

            public object GetService(Type serviceType)
            {
                if (serviceType == typeof(INameScope))
                    return AvaloniaNameScope;
                if (serviceType.IsInstanceOfType(this))
                    return this;
                foreach (var provider in _staticProviders)
                {
                    if (serviceType.IsInstanceOfType(provider))
                        return provider;
                }
                return _parentProvider?.GetService(serviceType);
            }
        }
    }

    /// <summary>
    /// Target-property descriptors for the CLR properties that markup extensions are resolved for.
    /// </summary>
    internal static class XamlIlHelpers
    {
        // Setter.Value
        public static IPropertyInfo SetterValueProperty()
        {
            return new ClrPropertyInfo("Value", target => ((Setter)target).Value, (target, value) => ((Setter)target).Value = value, typeof(object));
        }

        // MultiBinding.Converter
        public static IPropertyInfo MultiBindingConverterProperty()
        {
            return new ClrPropertyInfo("Converter", target => ((MultiBinding)target).Converter, (target, value) => ((MultiBinding)target).Converter = (IMultiValueConverter)value, typeof(IMultiValueConverter));
        }

        // A binding's RelativeSource
        public static IPropertyInfo BindingRelativeSourceProperty()
        {
            return new ClrPropertyInfo("RelativeSource", target => ((ReflectionBindingExtension)target).RelativeSource, (target, value) => ((ReflectionBindingExtension)target).RelativeSource = (RelativeSource)value, typeof(RelativeSource));
        }

        // MultiBinding.Bindings, which is only added to
        public static IPropertyInfo MultiBindingBindingsProperty()
        {
            return new ClrPropertyInfo("Bindings", target => ((MultiBinding)target).Bindings, null, typeof(IList<IBinding>));
        }
    }
}
