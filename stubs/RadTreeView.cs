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
        private readonly List<RadTreeViewItem> containers = new List<RadTreeViewItem>();

        public event EventHandler<RadTreeViewItemPreparedEventArgs> ItemPrepared;

        // Follows the collection's additions.
        public IEnumerable ItemsSource
        {
            set
            {
                items.Clear();
                containers.Clear();
                Prepare(value);
                var collection = value as INotifyCollectionChanged;
                if (collection != null)
                {
                    // Only additions are followed in this stub. Silverlight's ItemsControl, which
                    // the real tree builds on, also drops removed items and rebuilds on a reset.
                    collection.CollectionChanged += (sender, e) => Prepare(e.Action == NotifyCollectionChangedAction.Add ? e.NewItems : new object[0]);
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
            int index = items.IndexOf(item);
            return index < 0 ? null : containers[index];
        }

        private void Prepare(IEnumerable added)
        {
            foreach (object item in added)
            {
                items.Add(item);
                containers.Add(new RadTreeViewItem(this));
                if (ItemPrepared != null)
                {
                    ItemPrepared(this, new RadTreeViewItemPreparedEventArgs());
                }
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
    /// <summary>
    /// Carries no data in this stub, unlike Telerik's, whose PreparedItem gives the container just
    /// prepared.
    /// </summary>
    public class RadTreeViewItemPreparedEventArgs : EventArgs
    {
    }
}
