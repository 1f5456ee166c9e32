// Stand-in for the Silverlight plug-in in a browser, and the start: `LookUpTable.exe N` shows the
// page, then clicks Add N times, printing the tree each time.
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace LookUpTable
{
    internal static class Plugin
    {
        private static void Main(string[] args)
        {
            var page = (MainPage)Start(new App());
            Console.Write(Print(page.lookupTableTree));
            for (int i = 0; i < (args.Length > 0 ? int.Parse(args[0]) : 0); i++)
            {
                page.butAdd.RaiseClick();
                Console.Write(Print(page.lookupTableTree));
            }
        }

        internal static UIElement Start(Application app)
        {
            app.RaiseStartup();
            ((UserControl)app.RootVisual).RaiseLoaded();
            return app.RootVisual;
        }

        // The items one to a line, marked where selected or editing, then a blank line.
        internal static string Print(RadTreeView tree)
        {
            var text = new StringBuilder();
            foreach (LookupTableItem item in tree.Items)
            {
                var container = tree.ContainerFromItemRecursive(item);
                text.Append(item.Name + (container.IsSelected ? " [selected]" : "") + (container.IsInEditMode ? " [editing]" : "") + "\n");
            }
            return text.Append("\n").ToString();
        }
    }
}
