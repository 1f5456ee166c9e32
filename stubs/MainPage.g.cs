// Stand-in for what the Silverlight build generates from MainPage.xaml: its named elements and
// InitializeComponent.
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace LookUpTable
{
    public partial class MainPage
    {
        internal RadTreeView lookupTableTree;
        internal Button butAdd;

        public void InitializeComponent()
        {
            lookupTableTree = new RadTreeView();
            butAdd = new Button();
            butAdd.Click += butAdd_Click_1;
        }
    }
}
