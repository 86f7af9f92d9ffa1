// Stand-in for the XAML reader behind Application.LoadComponent: it reads the app's embedded XAML,
// makes its elements and binds their events to the class the XAML belongs to.
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace System.Windows
{
    internal static class XamlLoader
    {
        const string Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        const string Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        // Makes the class that the XAML's x:Class names; its constructor then loads the XAML.
        internal static object Create(Uri source)
        {
            XElement root = Read(source, out Assembly assembly);
            Type type = assembly.GetType(root.Attribute(XName.Get("Class", Xaml)).Value, true);
            return type.GetConstructor(Type.EmptyTypes).Invoke(BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal static void Load(object component, Uri source)
        {
            Fill(component, Read(source, out _), component);
        }

        // "/Name;component/File.xaml" is in assembly Name, "/File.xaml" in the application's.
        static XElement Read(Uri source, out Assembly assembly)
        {
            string[] parts = source.OriginalString.TrimStart('/').Split(";component/");
            assembly = parts.Length == 1 ? Application.Current.GetType().Assembly : Assembly.Load(parts[0]);
            using (Stream stream = assembly.GetManifestResourceStream(parts[parts.Length - 1]))
            {
                return XDocument.Load(stream).Root;
            }
        }

        // Events bind to the owner's method of that name, private ones too. Attributes the
        // stand-in has no member for, namespaced ones and {StaticResource} values only change looks.
        static void Fill(object target, XElement element, object owner)
        {
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes())
            {
                if (attribute.Name == XName.Get("Name", Xaml))
                    ((FrameworkElement)owner).Names[attribute.Value] = target;
                if (attribute.Name.Namespace != XNamespace.None || attribute.Value.StartsWith("{"))
                    continue;
                EventInfo handler = type.GetEvent(attribute.Name.LocalName);
                PropertyInfo property = type.GetProperty(attribute.Name.LocalName);
                if (handler != null)
                    handler.AddEventHandler(target, Delegate.CreateDelegate(handler.EventHandlerType, owner, attribute.Value));
                else if (property != null)
                    property.SetValue(target, attribute.Value);
            }
            foreach (XElement child in element.Elements())
            {
                string[] parts = child.Name.LocalName.Split('.');
                if (parts.Length == 2)
                {
                    // A property element such as Application.ApplicationLifetimeObjects.
                    if (type.GetProperty(parts[1])?.GetValue(target) is IList list)
                        foreach (XElement item in child.Elements())
                            list.Add(Make(item, owner));
                }
                else if (target is Grid grid)
                    grid.Children.Add((UIElement)Make(child, owner));
                else if (target is PhoneApplicationPage page)
                    page.Content = Make(child, owner);
            }
        }

        static object Make(XElement element, object owner)
        {
            object made = Activator.CreateInstance(TypeOf(element.Name));
            Fill(made, element, owner);
            return made;
        }

        // The presentation namespace is System.Windows.Controls; "clr-namespace:N;assembly=A" is N in A.
        static Type TypeOf(XName name)
        {
            if (name.NamespaceName == Presentation)
                return typeof(Grid).Assembly.GetType("System.Windows.Controls." + name.LocalName, true);
            string[] parts = name.NamespaceName.Substring("clr-namespace:".Length).Split(";assembly=");
            return Type.GetType(parts[0] + "." + name.LocalName + ", " + parts[1], true);
        }
    }
}
