/*
 * Shows the sample tree with suffix "A" in a RadTreeView and writes edited text back into the
 * matching OrganisationModel. A "New" menu item inserts a "New Organisation" child at the top of a
 * node and expands it. When that child's container is prepared, it is put into edit mode once the
 * dispatcher is idle. A right-button press selects the tree item under the mouse before any menu
 * acts.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace WPF_Tests
{
    public partial class Window1 : Window
    {
        static Window1()
        {
            // These class handlers run for every MenuItem and RadTreeViewItem in the application,
            // not only this window's, and are registered once when the type loads.
            EventManager.RegisterClassHandler(typeof(MenuItem), MenuItem.ClickEvent, new RoutedEventHandler(OnContextMenuClick));
            EventManager.RegisterClassHandler(typeof(RadTreeViewItem), Mouse.PreviewMouseDownEvent, new MouseButtonEventHandler(OnPreviewMouseDown));
        }

        public Window1()
        {
            this.InitializeComponent();

            // Wrapping the root in a collection gives the tree exactly one top-level item.
            treeView.ItemsSource = new ObservableCollection<OrganisationModel>() {OrganisationModel.GetTopOrganisation("A")};
            
            treeView.ItemPrepared += treeView_ItemPrepared;
            treeView.Edited += treeView_Edited;
        }

        void treeView_Edited(object sender, RadTreeViewItemEditedEventArgs e)
        {
            RadTreeViewItem treeViewItem = e.OriginalSource as RadTreeViewItem;
            OrganisationModel editedOrganisationModel = treeViewItem.DataContext as OrganisationModel;
            editedOrganisationModel.OrganisationName = e.NewText;
        }

        void treeView_ItemPrepared(object sender, RadTreeViewItemPreparedEventArgs e)
        {
            RadTreeViewItem treeViewItem = e.PreparedItem;
            var organisationModel = treeViewItem.DataContext as OrganisationModel;
            // Any prepared item whose name equals the placeholder text enters edit mode, including
            // one renamed back to it.
            if (organisationModel.OrganisationName.Equals("New Organisation"))
            {
                // Waiting for ContextIdle lets the container finish loading before BeginEdit and
                // Focus run.
                treeViewItem.Dispatcher.BeginInvoke(new Action(() =>
                                                    {
                                                        treeViewItem.BeginEdit();
                                                        treeViewItem.Focus();
                                                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);
            }
        }

        static void OnContextMenuClick(object sender, RoutedEventArgs e)
        {
            MenuItem menuItem = sender as MenuItem;
            OrganisationModel organisationModel = menuItem.DataContext as OrganisationModel;

            // The menu item's DataContext is used as the node that receives the new child.
            if ("New".Equals(menuItem.Header))
            {
                // Index 0 puts the new child first. Expanding the parent lets its container be
                // prepared, which triggers the edit above.
                organisationModel.Children.Insert(0, new OrganisationModel() {OrganisationName = "New Organisation"});
                organisationModel.IsExpanded = true;                
            }
        }

        static void OnPreviewMouseDown(object sender, MouseEventArgs e)
        {
            // PreviewMouseDown tunnels, so outer items run first and the innermost item under the
            // mouse is selected last.
            if (e.RightButton == MouseButtonState.Pressed)
            {
                RadTreeViewItem treeViewItem = sender as RadTreeViewItem;
                if (treeViewItem != null)
                {
                    treeViewItem.IsSelected = true;
                }
            }
        }
    }
}
