// Stands in for the Telerik control library, which is not served here: only what Window1 uses,
// built on WPF's own TreeViewItem.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    public class RadTreeViewItem : TreeViewItem
    {
        private TextBox editBox;
        private object savedHeader;
        private DataTemplate savedHeaderTemplate;

        internal RadTreeView ParentTreeView { get; set; }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ParentTreeView.OnItemPrepared((RadTreeViewItem)element);
        }

        /// <summary>
        /// Puts a text box with the entry's text in the header's place; the header template steps
        /// aside until the edit ends, since it would hide the box.
        /// </summary>
        public void BeginEdit()
        {
            if (editBox != null || ParentTreeView == null || !ParentTreeView.IsEditable)
                return;
            editBox = new TextBox { Text = Convert.ToString(DataContext) };
            // The box takes focus once loaded, after a Focus() on the item that follows this call.
            editBox.Loaded += (s, e) => { ((TextBox)s).Focus(); ((TextBox)s).SelectAll(); };
            editBox.LostKeyboardFocus += (s, e) => EndEdit(true);
            editBox.PreviewKeyDown += OnEditBoxKeyDown;
            savedHeader = Header;
            savedHeaderTemplate = HeaderTemplate;
            HeaderTemplate = null;
            Header = editBox;
        }

        private void OnEditBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Escape)
            {
                e.Handled = true;
                EndEdit(e.Key == Key.Enter);
                Focus();
            }
        }

        private void EndEdit(bool commit)
        {
            if (editBox == null)
                return;
            string newText = editBox.Text;
            editBox = null;
            Header = savedHeader;
            HeaderTemplate = savedHeaderTemplate;
            if (commit)
                ParentTreeView.OnEdited(this, newText);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.F2 && editBox == null)
            {
                e.Handled = true;
                BeginEdit();
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
