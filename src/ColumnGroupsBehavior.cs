/*
 * Attaches to a RadGridView and, once its data first loads, inserts a SecondaryHeader into row 1
 * of the grid's template Grid named "HierrarchyBackground". On attach it turns off the group
 * panel, column freezing and column reordering. It hands its own CommonHeaders collection to the
 * header it creates, so the header groups shown are the ones added to the behavior.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Interactivity;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace ColumnHeaderGroups
{
public class ColumnGroupsBehavior : Behavior<RadGridView>
{
    public ColumnGroupsBehavior()
    {
        this.CommonHeaders = new ObservableCollection<CommonHeader>();
    }

    protected override void OnAttached()
    {
        base.OnAttached();
        this.AssociatedObject.DataLoaded += AssociatedObject_DataLoaded;
        this.AssociatedObject.ShowGroupPanel = false;
        this.AssociatedObject.CanUserFreezeColumns = false;
        this.AssociatedObject.CanUserReorderColumns = false;
    }

    void AssociatedObject_DataLoaded(object sender, EventArgs e)
    {
        // Unsubscribing first means the header row is added only on the first DataLoaded, not
        // again on later loads.
        this.AssociatedObject.DataLoaded -= AssociatedObject_DataLoaded;
        this.PlaceSecondaryHeader();
    }

    private void PlaceSecondaryHeader()
    {
        SecondaryHeader secondaryHeader = new SecondaryHeader();
        secondaryHeader.ParentGridView = this.AssociatedObject;
        Grid hierrarchyBackground = this.AssociatedObject.ChildrenOfType<Grid>().Where(c => c.Name == "HierrarchyBackground").FirstOrDefault();
        hierrarchyBackground.Children.Add(secondaryHeader);
        secondaryHeader.SetValue(Grid.RowProperty, 1);
        secondaryHeader.CommonHeaders = this.CommonHeaders;
    }

    public ObservableCollection<CommonHeader> CommonHeaders { get; internal set; }
}
}
