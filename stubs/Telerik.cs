// Stand-in for Telerik's RadGridView. It lays nothing out: a column's ActualWidth is its Width.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Data
{
}

namespace Telerik.Windows.Controls
{
public class RadGridView : UIElement
{
    private IEnumerable itemsSource;

    public RadGridView()
    {
        this.ShowGroupPanel = true;
        this.CanUserFreezeColumns = true;
        this.CanUserReorderColumns = true;
        Grid hierrarchyBackground = new Grid() { Name = "HierrarchyBackground" };
        hierrarchyBackground.Children.Add(new GridViewScrollViewer());
        this.VisualChildren.Add(hierrarchyBackground);
    }

    public event EventHandler DataLoaded;

    public List<GridViewColumn> Columns { get; private set; }

    public bool ShowGroupPanel { get; set; }

    public bool CanUserFreezeColumns { get; set; }

    public bool CanUserReorderColumns { get; set; }

    public IEnumerable ItemsSource
    {
        get
        {
            return this.itemsSource;
        }
        set
        {
            this.itemsSource = value;
            // Each set replaces Columns with new columns of width 100, one per public property of
            // the source's first generic argument, whereas RadGridView fills one lasting Columns
            // collection and sizes its columns by layout.
            this.Columns = value.GetType().GetGenericArguments()[0].GetProperties().Select(p => new GridViewColumn() { Width = 100 }).ToList();
            if (this.DataLoaded != null)
            {
                this.DataLoaded(this, EventArgs.Empty);
            }
        }
    }
}

public static class ChildrenOfTypeExtensions
{
    public static IEnumerable<T> ChildrenOfType<T>(this UIElement element) where T : UIElement
    {
        return element.VisualChildren.SelectMany(c => c.ChildrenOfType<UIElement>().Prepend(c)).OfType<T>();
    }
}
}

namespace Telerik.Windows.Controls.GridView
{
public class GridViewColumn
{
    public double Width { get; set; }

    public double ActualWidth
    {
        get
        {
            return this.Width;
        }
    }
}

public class GridViewScrollViewer : ScrollViewer
{
    public event EventHandler<ScrollChangedEventArgs> ScrollChanged;

    public override void ScrollToHorizontalOffset(double offset)
    {
        base.ScrollToHorizontalOffset(offset);
        if (this.ScrollChanged != null)
        {
            this.ScrollChanged(this, new ScrollChangedEventArgs() { HorizontalOffset = offset });
        }
    }
}

public class ScrollChangedEventArgs : EventArgs
{
    public double HorizontalOffset { get; set; }
}
}
