// Stands in for the Telerik control library, which is not served here: only what Window1 uses,
// built on WPF's own TreeView.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    public class RadTreeView : TreeView
    {
        public bool IsEditable { get; set; }

        /// <summary>Raised for every container that the tree or any nested item prepares.</summary>
        public event EventHandler<RadTreeViewItemPreparedEventArgs> ItemPrepared;

        /// <summary>Raised when an edit ends with Enter or by losing focus, not with Escape.</summary>
        public event EventHandler<RadTreeViewItemEditedEventArgs> Edited;

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            OnItemPrepared((RadTreeViewItem)element);
        }

        internal void OnItemPrepared(RadTreeViewItem item)
        {
            item.ParentTreeView = this;
            if (ItemPrepared != null)
                ItemPrepared(this, new RadTreeViewItemPreparedEventArgs(item));
        }

        internal void OnEdited(RadTreeViewItem item, string newText)
        {
            if (Edited != null)
                Edited(this, new RadTreeViewItemEditedEventArgs(item, newText));
        }
    }

    public class RadTreeViewItemPreparedEventArgs : EventArgs
    {
        public RadTreeViewItemPreparedEventArgs(RadTreeViewItem preparedItem)
        {
            PreparedItem = preparedItem;
        }

        public RadTreeViewItem PreparedItem { get; private set; }
    }

    /// <summary>OriginalSource is the edited RadTreeViewItem.</summary>
    public class RadTreeViewItemEditedEventArgs : RoutedEventArgs
    {
        public RadTreeViewItemEditedEventArgs(RadTreeViewItem item, string newText) : base(null, item)
        {
            NewText = newText;
        }

        public string NewText { get; private set; }
    }
}
