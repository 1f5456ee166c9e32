/*
 * Shows a new MainPage as the root visual once the application raises Startup.
 */
using System.Windows;

namespace LookUpTable
{
    public class App : Application
    {
        public App()
        {
            Startup += (sender, e) => RootVisual = new MainPage();
        }
    }
}
