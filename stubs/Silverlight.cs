// Stand-in for the Silverlight plug-in and runtime: it loads the app's XAML, runs the app
// and writes its root visual as text to standard output instead of drawing it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public class UIElement { }

    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject) { ExceptionObject = exceptionObject; }
        public Exception ExceptionObject { get; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public UIElement RootVisual { get; set; }

        public void Run()
        {
            // Only exceptions thrown by Startup handlers reach UnhandledException here, whereas
            // Silverlight raises it for exceptions left unhandled anywhere in the app.
            try
            {
                Startup?.Invoke(this, new StartupEventArgs());
            }
            catch (Exception exception)
            {
                var e = new ApplicationUnhandledExceptionEventArgs(exception);
                UnhandledException?.Invoke(this, e);
                if (!e.Handled) throw;
            }
            Console.WriteLine(RootVisual);
            Exit?.Invoke(this, EventArgs.Empty);
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            var parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using var stream = component.GetType().Assembly.GetManifestResourceStream(parts[0] + "." + parts[1].Replace('/', '.'));
            Fill(component, XElement.Load(stream), component as UserControl);
        }

        static void Fill(object parent, XElement element, UserControl scope)
        {
            foreach (var child in element.Elements().Where(e => !e.Name.LocalName.Contains('.')))
            {
                var ns = child.Name.NamespaceName == "http://schemas.telerik.com/2008/xaml/presentation" ? "Telerik.Windows.Controls." : "System.Windows.Controls.";
                var created = (UIElement)Activator.CreateInstance(typeof(Application).Assembly.GetType(ns + child.Name.LocalName, true));
                var name = child.Attribute(XNamespace.Get("http://schemas.microsoft.com/winfx/2006/xaml") + "Name");
                if (name != null) scope.Names[name.Value] = created;
                if (parent is UserControl control) control.Content = created; else ((Grid)parent).Children.Add(created);
                Fill(created, child, scope);
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        /// <summary>
        /// Unlike Silverlight's Dispatcher, which queues the action to run later on the UI thread,
        /// this stub runs it at once on the calling thread, before BeginInvoke returns.
        /// </summary>
        public void BeginInvoke(Action action) => action();
    }
}

namespace System.Windows.Controls
{
    public class UserControl : UIElement
    {
        internal Dictionary<string, object> Names { get; } = new Dictionary<string, object>();
        public UIElement Content { get; set; }
        public object FindName(string name) => Names.GetValueOrDefault(name);
        public override string ToString() => Content?.ToString();
    }

    public class Grid : UIElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
        public override string ToString() => string.Join(Environment.NewLine, Children);
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // Standard error plays the browser's error console.
        public object Eval(string code)
        {
            // Silverlight's Eval runs the string as script in the page; this stub never runs it
            // and always returns null.
            Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Documents { }
namespace System.Windows.Ink { }
namespace System.Windows.Media.Animation { }
