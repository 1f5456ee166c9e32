// Stand-in for Telerik's RadTreeView for Silverlight: a flat tree with one container per item,
// holding only what MainPage calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Telerik.Windows.Controls.TreeView;

namespace Telerik.Windows.Controls
{
    public class RadTreeView
    {
        private readonly List<object> items = new List<object>();
        private readonly Dictionary<object, RadTreeViewItem> containers = new Dictionary<object, RadTreeViewItem>();

        public event EventHandler<RadTreeViewItemPreparedEventArgs> ItemPrepared;

        public IEnumerable ItemsSource
        {
            set
            {
                items.Clear();
                containers.Clear();
                foreach (object item in value)
                {
                    Prepare(item);
                }
                var collection = value as INotifyCollectionChanged;
                if (collection != null)
                {
                    collection.CollectionChanged += (sender, e) =>
                    {
                        if (e.Action == NotifyCollectionChangedAction.Add)
                        {
                            foreach (object item in e.NewItems)
                            {
                                Prepare(item);
                            }
                        }
                    };
                }
            }
        }

        public IList Items
        {
            get { return items; }
        }

        public RadTreeViewItem SelectedContainer { get; internal set; }

        public RadTreeViewItem ContainerFromItemRecursive(object item)
        {
            RadTreeViewItem container;
            containers.TryGetValue(item, out container);
            return container;
        }

        private void Prepare(object item)
        {
            items.Add(item);
            containers[item] = new RadTreeViewItem(this);
            if (ItemPrepared != null)
            {
                ItemPrepared(this, new RadTreeViewItemPreparedEventArgs());
            }
        }
    }

    public class RadTreeViewItem
    {
        private readonly RadTreeView tree;

        internal RadTreeViewItem(RadTreeView tree)
        {
            this.tree = tree;
        }

        public bool IsInEditMode { get; set; }

        // The tree holds one selected container, so selecting one unselects the other.
        public bool IsSelected
        {
            get { return tree.SelectedContainer == this; }
            set
            {
                if (value)
                {
                    tree.SelectedContainer = this;
                }
                else if (IsSelected)
                {
                    tree.SelectedContainer = null;
                }
            }
        }

        public void BeginEdit()
        {
            IsInEditMode = true;
        }
    }
}

namespace Telerik.Windows.Controls.TreeView
{
    public class RadTreeViewItemPreparedEventArgs : EventArgs
    {
    }
}
