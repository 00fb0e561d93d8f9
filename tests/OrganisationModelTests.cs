/*
 * Checks OrganisationModel through its public surface: the sample tree that GetTopOrganisation
 * builds, inserting a child and expanding the parent, and renaming. Two helpers turn model state
 * into plain values that are easy to assert on: a log of PropertyChanged names and a string of the
 * tree's shape.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using WPF_Tests;
using Xunit;

public class OrganisationModelTests
{
    /// <summary>
    /// Subscribes before the test changes anything, so the returned list stays empty now and fills
    /// later, one property name per event, with duplicates kept.
    /// </summary>
    private static List<string> Notifications(OrganisationModel model)
    {
        var names = new List<string>();
        model.PropertyChanged += (s, e) => names.Add(e.PropertyName);
        return names;
    }

    /// <summary>
    /// Renders the tree recursively as a name followed by its children in parentheses, so a node X
    /// with leaf children Y and Z gives "X(Y,Z)"; leaves get no parentheses.
    /// </summary>
    private static string Shape(OrganisationModel model)
    {
        var children = model.Children.Cast<OrganisationModel>().Select(Shape);
        return model.OrganisationName + (model.Children.Count == 0 ? "" : "(" + string.Join(",", children) + ")");
    }

    [Fact]
    public void WindowShowsTheSampleTreeNamedByToString()
    {
        var top = OrganisationModel.GetTopOrganisation("A");

        Assert.Equal("Top Organisation A(Organisation 1.1 A(Organisation 2.1 A(Organisation 3.1 A,Organisation 3.2 A),Organisation 2.2 A))", Shape(top));
        Assert.Equal("Top Organisation A", top.ToString());
    }

    [Fact]
    public void NewInsertsChildAtTopAndExpandsOnce()
    {
        var parent = OrganisationModel.GetTopOrganisation("A");
        var names = Notifications(parent);
        var inserts = new List<NotifyCollectionChangedEventArgs>();
        ((INotifyCollectionChanged)parent.Children).CollectionChanged += (s, e) => inserts.Add(e);

        parent.Children.Insert(0, new OrganisationModel() { OrganisationName = "New Organisation" });
        parent.IsExpanded = true;
        // Repeats the same value, so the single "IsExpanded" entry asserted below shows that an
        // unchanged value raises no event.
        parent.IsExpanded = true;

        var insert = Assert.Single(inserts);
        Assert.Equal(NotifyCollectionChangedAction.Add, insert.Action);
        Assert.Equal(0, insert.NewStartingIndex);
        Assert.Equal("New Organisation", parent.Children[0].ToString());
        Assert.Equal(new[] { "IsExpanded" }, names);
    }

    [Fact]
    public void RenameWritesNameAndNotifiesOnlyOnChange()
    {
        var model = new OrganisationModel() { OrganisationName = "New Organisation" };
        var names = Notifications(model);

        model.OrganisationName = "Sales";
        // Same value again, so only one OrganisationName notification may appear.
        model.OrganisationName = "Sales";

        Assert.Equal("Sales", model.OrganisationName);
        Assert.Equal(new[] { "OrganisationName" }, names);
    }
}
