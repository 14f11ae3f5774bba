// Stand-in for the Silverlight plug-in and libraries. Main runs the application and prints its elements.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;

namespace System.Windows
{
public class Application
{
    public event EventHandler<StartupEventArgs> Startup;
    public event EventHandler Exit;
    public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

    public UIElement RootVisual { get; set; }

    public static void Main()
    {
        Application application = new ColumnHeaderGroups.App();
        application.Run();
        Print(application.RootVisual, string.Empty);
    }

    public void Run()
    {
        try
        {
            this.Startup(this, new StartupEventArgs());
            this.RootVisual.RaiseLoaded();
        }
        catch (Exception exception)
        {
            ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs() { ExceptionObject = exception };
            this.UnhandledException(this, e);
            if (!e.Handled)
            {
                throw;
            }
        }
        this.Exit(this, EventArgs.Empty);
    }

    protected void InitializeComponent()
    {
        LoadComponent(this);
    }

    internal static void LoadComponent(object component)
    {
        Fill(component, XElement.Load(component.GetType().Assembly.GetManifestResourceStream(component.GetType().Name + ".xaml")), component);
    }

    private static void Fill(object target, XElement element, object component)
    {
        foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration && a.Name.LocalName != "Class"))
        {
            string name = attribute.Name.LocalName;
            // Only the form {Binding Path} is read here, with the path taken as a plain property
            // name, whereas Silverlight's XAML parser also accepts other binding settings.
            if (attribute.Value.StartsWith("{Binding "))
            {
                DependencyProperty property = (DependencyProperty)target.GetType().GetField(name + "Property").GetValue(null);
                ((DependencyObject)target).SetBinding(property, new Binding(attribute.Value.Substring(9).TrimEnd('}')));
                continue;
            }
            PropertyInfo info = target.GetType().GetProperty(name);
            info.SetValue(target, Convert.ChangeType(attribute.Value, info.PropertyType));
            if (name == "Name")
            {
                component.GetType().GetField(attribute.Value, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(component, target);
            }
        }
        foreach (XElement child in element.Elements())
        {
            string[] parts = child.Name.LocalName.Split('.');
            if (parts.Length == 1)
            {
                UIElement created = (UIElement)Create(child, component);
                created.Parent = (UIElement)target;
                ((UIElement)target).VisualChildren.Add(created);
                continue;
            }
            Type owner = FindType(parts[0]);
            PropertyInfo info = owner.GetProperty(parts[1]);
            IList list = (IList)(info != null ? info.GetValue(target) : owner.GetMethod("Get" + parts[1]).Invoke(null, new object[] { target }));
            foreach (XElement item in child.Elements())
            {
                list.Add(Create(item, component));
            }
        }
    }

    private static object Create(XElement element, object component)
    {
        object created = Activator.CreateInstance(FindType(element.Name.LocalName));
        Fill(created, element, component);
        return created;
    }

    private static Type FindType(string name)
    {
        // Types are matched by simple name among this assembly's types, ignoring XML namespaces,
        // unlike Silverlight, which maps each XAML namespace to CLR namespaces and assemblies.
        return typeof(Application).Assembly.GetTypes().Single(t => t.Name == name);
    }

    private static void Print(UIElement element, string indent)
    {
        Console.WriteLine("{0}{1} {2} column {3} span {4} width {5} {6}", indent, element.GetType().Name, element.Name, element.GetValue(Grid.ColumnProperty), element.GetValue(Grid.ColumnSpanProperty), element.GetValue(UIElement.WidthProperty), element.GetValue(TextBlock.TextProperty));
        foreach (UIElement child in element.VisualChildren)
        {
            Print(child, indent + "  ");
        }
    }
}

public class StartupEventArgs : EventArgs
{
}

public class ApplicationUnhandledExceptionEventArgs : EventArgs
{
    public Exception ExceptionObject { get; set; }

    public bool Handled { get; set; }
}

public class Deployment
{
    public static readonly Deployment Current = new Deployment();
    public readonly Dispatcher Dispatcher = new Dispatcher();
}

public class Dispatcher
{
    public void BeginInvoke(Action action)
    {
        // Runs the action at once on the calling thread, whereas Silverlight's Dispatcher queues
        // it to run later.
        action();
    }
}

public class PropertyMetadata
{
    internal readonly object DefaultValue;

    public PropertyMetadata(object defaultValue)
    {
        this.DefaultValue = defaultValue;
    }
}

public class DependencyProperty
{
    internal object DefaultValue;

    public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
    {
        // The name, property type and owner are ignored and only the default value is kept, unlike
        // Silverlight, which registers the property under that name and owner.
        return new DependencyProperty() { DefaultValue = typeMetadata.DefaultValue };
    }
}

public class DependencyObject
{
    private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

    public object GetValue(DependencyProperty dp)
    {
        object value;
        if (!this.values.TryGetValue(dp, out value))
        {
            return dp.DefaultValue;
        }
        Binding binding = value as Binding;
        return binding == null ? value : binding.Read(this);
    }

    public void SetValue(DependencyProperty dp, object value)
    {
        this.values[dp] = value;
    }

    public void SetBinding(DependencyProperty dp, Binding binding)
    {
        this.values[dp] = binding;
    }
}

public class RoutedEventArgs : EventArgs
{
}

public class UIElement : DependencyObject
{
    public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(UIElement), new PropertyMetadata(double.NaN));

    internal readonly List<UIElement> VisualChildren = new List<UIElement>();
    internal UIElement Parent;

    public event EventHandler<RoutedEventArgs> Loaded;

    public string Name { get; set; }

    public object DataContext { get; set; }

    internal void RaiseLoaded()
    {
        if (this.Loaded != null)
        {
            this.Loaded(this, new RoutedEventArgs());
        }
        foreach (UIElement child in this.VisualChildren.ToList())
        {
            child.RaiseLoaded();
        }
    }
}

public struct GridLength
{
    /// <summary>
    /// Both arguments are dropped, so every GridLength here is alike, unlike Silverlight's, which
    /// keeps the value and the unit.
    /// </summary>
    public GridLength(double value, GridUnitType type)
    {
    }

    public static readonly GridLength Auto = new GridLength(1, GridUnitType.Auto);
}

public enum GridUnitType
{
    Auto,
    Star
}
}

namespace System.Windows.Controls
{
public class UserControl : UIElement
{
    protected void InitializeComponent()
    {
        Application.LoadComponent(this);
    }
}

public class ScrollViewer : UIElement
{
    public double HorizontalOffset { get; private set; }

    public virtual void ScrollToHorizontalOffset(double offset)
    {
        // Stores any offset at once, without the clamping to the scrollable range that
        // Silverlight's ScrollViewer applies.
        this.HorizontalOffset = offset;
    }
}

public class Grid : UIElement
{
    public static readonly DependencyProperty RowProperty = DependencyProperty.Register("Row", typeof(int), typeof(Grid), new PropertyMetadata(0));
    public static readonly DependencyProperty ColumnProperty = DependencyProperty.Register("Column", typeof(int), typeof(Grid), new PropertyMetadata(0));
    public static readonly DependencyProperty ColumnSpanProperty = DependencyProperty.Register("ColumnSpan", typeof(int), typeof(Grid), new PropertyMetadata(1));

    public Grid()
    {
        this.ColumnDefinitions = new List<ColumnDefinition>();
        this.Children = this.VisualChildren;
    }

    public List<ColumnDefinition> ColumnDefinitions { get; private set; }

    public List<UIElement> Children { get; private set; }
}

public class ColumnDefinition
{
    public GridLength Width { get; set; }
}

public class Border : UIElement
{
}

public class TextBlock : UIElement
{
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextBlock), new PropertyMetadata(string.Empty));
}
}

namespace System.Windows.Data
{
public class Binding
{
    public Binding(string path)
    {
        this.Path = path;
    }

    public string Path { get; private set; }

    public object Source { get; set; }

    internal object Read(DependencyObject target)
    {
        // Without a Source, the DataContext inherited in the view is read.
        object source = this.Source;
        for (UIElement element = (UIElement)target; source == null; element = element.Parent)
        {
            source = element.DataContext;
        }
        return source.GetType().GetProperty(this.Path).GetValue(source);
    }
}
}

namespace System.Windows.Browser
{
public static class HtmlPage
{
    public static readonly HtmlWindow Window = new HtmlWindow();
}

public class HtmlWindow
{
    public void Eval(string code)
    {
        // Writes the script to standard error instead of running it as JavaScript in the page, as
        // Silverlight does.
        Console.Error.WriteLine(code);
    }
}
}

namespace System.Windows.Documents
{
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Media.Animation
{
}
