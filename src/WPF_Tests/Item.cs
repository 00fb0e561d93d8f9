/*
 * Models a tree node: each Item pairs a header string with an ObservableCollection of child Items,
 * which raises change notifications when children are added or removed.
 */
using System.Collections.ObjectModel;

namespace WPF_Tests
{
   public class Item
    {
        #region Fields
        private ObservableCollection<Item> items;
        private string header;
        #endregion
        #region Properties
        public string Header
        {
            get { return this.header; }
            set { this.header = value; }
        }
        public ObservableCollection<Item> Items
        {
            get { return this.items; }
            set { this.items = value; }
        }
        #endregion
        #region Constructors
        public Item(string header)
        {
            this.Header = header;
            this.Items = new ObservableCollection<Item>();
        }
        public Item(string header, ObservableCollection<Item> items)
        {
            this.Header = header;
            // A null argument is replaced by an empty collection, so Items is non-null when either
            // constructor returns.
            this.Items = items ?? new ObservableCollection<Item>();
        }
        #endregion
    }
}
