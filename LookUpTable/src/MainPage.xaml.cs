using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TreeView;

namespace LookUpTable
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Bound as the tree's ItemsSource; adding to this collection is what makes the tree create
        /// a new container and raise ItemPrepared.
        /// </summary>
        public ObservableCollection<LookupTableItem> MyItems;
        private bool onAdd = false;

        public MainPage()
        {
            InitializeComponent();
            Loaded += MainPage_Loaded;
        }

        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Unhooked first so data and the ItemPrepared handler are set up once even if Loaded
            // fires again.
            Loaded -= MainPage_Loaded;
            InitData();
        }

        public void InitData()
        {
            MyItems = new ObservableCollection<LookupTableItem>();
            MyItems.Add(new LookupTableItem() { Name = "AAA" });
            MyItems.Add(new LookupTableItem() { Name = "BBB" });
            MyItems.Add(new LookupTableItem() { Name = "CCC" });

            lookupTableTree.ItemsSource = MyItems;
            lookupTableTree.ItemPrepared += lookupTableTree_ItemPrepared;
        }

        private void lookupTableTree_ItemPrepared(object sender, RadTreeViewItemPreparedEventArgs e)
        {
            if (onAdd)
            {
                // Assumes the item just added is the last one, which holds because the add button
                // appends to the end.
                var requestedItem = lookupTableTree.Items[lookupTableTree.Items.Count - 1];

                var container = lookupTableTree.ContainerFromItemRecursive(requestedItem);
                // Remove editing from previously selected (if there is such)
                if (lookupTableTree.SelectedContainer != null &&
                    lookupTableTree.SelectedContainer != container)
                {
                    // Deferred through the dispatcher so editing on the old item is closed after
                    // the tree finishes preparing the new container. The old item is read now,
                    // before the new one is selected.
                    var previous = lookupTableTree.SelectedContainer;
                    this.Dispatcher.BeginInvoke(() => previous.IsInEditMode = false);
                }

                // Edit the newly added item
                if (container != null)
                {
                    container.IsSelected = true;
                    this.Dispatcher.BeginInvoke(() => container.IsInEditMode = true);

                    container.BeginEdit();
                    onAdd = false;
                }
            }
        }

        private void butAdd_Click_1(object sender, RoutedEventArgs e)
        {
            // Set until the next ItemPrepared finds the new item's container.
            onAdd = true;
            LookupTableItem item = new LookupTableItem();
            MyItems.Add(item);
        }
    }
}
