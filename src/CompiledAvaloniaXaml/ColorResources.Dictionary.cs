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

namespace CompiledAvaloniaXaml
{
    public partial class ColorResources
    {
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
