// Stand-in for the Silverlight runtime: only what MainPage and App call. What the plug-in alone
// does (raising Startup, Loaded and a click, running the dispatcher's queue) is internal.
using System.Collections.Generic;
using System.Windows.Threading;

namespace System.Windows
{
    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class StartupEventArgs : EventArgs
    {
    }

    public class UIElement
    {
        public Dispatcher Dispatcher
        {
            get { return Dispatcher.UI; }
        }

        // Raises an event, then runs what its handlers queued, as the plug-in's UI thread does.
        internal void Raise(RoutedEventHandler handler)
        {
            if (handler != null)
            {
                handler(this, new RoutedEventArgs());
            }
            Dispatcher.Run();
        }
    }

    public class Application
    {
        public UIElement RootVisual { get; set; }

        public event EventHandler<StartupEventArgs> Startup;

        internal void RaiseStartup()
        {
            if (Startup != null)
            {
                Startup(this, new StartupEventArgs());
            }
            Dispatcher.UI.Run();
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : UIElement
    {
        public event RoutedEventHandler Loaded;

        internal void RaiseLoaded()
        {
            Raise(Loaded);
        }
    }

    public class Button : UIElement
    {
        public event RoutedEventHandler Click;

        internal void RaiseClick()
        {
            Raise(Click);
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        // The plug-in's one UI thread.
        internal static readonly Dispatcher UI = new Dispatcher();
        private readonly Queue<Action> queue = new Queue<Action>();

        public void BeginInvoke(Action action)
        {
            queue.Enqueue(action);
        }

        internal void Run()
        {
            while (queue.Count > 0)
            {
                queue.Dequeue()();
            }
        }
    }
}
