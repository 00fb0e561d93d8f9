/*
 * A tree node for an organisation hierarchy that holds a name, an expanded flag and a list of
 * child nodes. Changes to the name and the expanded flag raise PropertyChanged so bound views can
 * update. A static factory builds a fixed sample tree whose names all end with a given suffix. The
 * constructor gives each node an ObservableCollection of children, so inserts made later raise
 * collection-change notifications.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace WPF_Tests
{
    public class OrganisationModel : INotifyPropertyChanged
    {
        private string organisationName;
        private bool isExpanded;

        /// <summary>
        /// Builds one top node with one child, which has two children; the first of those has two
        /// more. Every name ends with the suffix, so "A" gives "Top Organisation A" down to
        /// "Organisation 3.2 A".
        /// </summary>
        public static OrganisationModel GetTopOrganisation(string name)
        {
            // The nested Children initializers call Add on the collection the constructor already
            // created, so they depend on that constructor running first.
            return new OrganisationModel()
                   {
                       OrganisationName = string.Format("Top Organisation {0}", name),
                       Children =
                       {

                           new OrganisationModel()
                           {
                               OrganisationName = string.Format("Organisation 1.1 {0}", name),

                               Children =
                               {
                                   new OrganisationModel()
                                   {
                                       OrganisationName = string.Format("Organisation 2.1 {0}", name),
                                       Children =
                                       { 
                                           new OrganisationModel()
                                           {
                                               OrganisationName = string.Format("Organisation 3.1 {0}", name)
                                           },
                                           new OrganisationModel()
                                           {
                                               OrganisationName = string.Format("Organisation 3.2 {0}", name)
                                           }
                                       }
                                   },
                                   new OrganisationModel()
                                   {
                                       OrganisationName = string.Format("Organisation 2.2 {0}", name)

                                   }
                               }
                           }
                       }
                   };
        }

        public OrganisationModel()
        {
            // The list is typed as object so any item can be added, while the ObservableCollection
            // behind it reports inserts to a bound tree.
            Children = new ObservableCollection<object>();
        }

        private IList<object> children;
        public IList<object> Children
        {
            get { return children; }
            // Replacing the whole list raises no PropertyChanged, so a view bound to the old list
            // keeps showing it.
            set { children = value; }
        }
        public string OrganisationName
        {
            get { return organisationName; }
            set
            {
                // Assigning the same name again is a no-op and raises no event.
                if (organisationName != value)
                {
                    organisationName = value;
                    OnPropertyChanged("OrganisationName");
                }
            }
        }

        public bool IsExpanded
        {
            get
            {
                return isExpanded;
            }
            set
            {
                // The event is raised only on a real change, so setting true on an already
                // expanded node notifies nobody.
                if (this.isExpanded != value)
                {
                    this.isExpanded = value;
                    this.OnPropertyChanged("IsExpanded");
                }
            }
        }

        /// <summary>
        /// Lets an item shown without a template display its name; returns null while no name is
        /// set.
        /// </summary>
        public override string ToString()
        {
            return this.OrganisationName;
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Null or empty property names are dropped rather than raised.
            if (string.IsNullOrEmpty(propertyName))
                return;

            // When no handler is subscribed, nothing is raised.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
