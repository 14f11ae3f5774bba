/*
 * Builds a header row over a RadGridView whose cells follow the widths of the grid's columns and
 * carry CommonHeader captions spanning them. On Loaded it hooks the grid's scroll viewer, adds one
 * auto-width column per grid column sized by a Border bound to that column's ActualWidth, and
 * places the headers plus a filler. ParentGridView and CommonHeaders must be set before Loaded
 * fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace ColumnHeaderGroups
{
public partial class SecondaryHeader : UserControl
{
    public SecondaryHeader()
    {
        InitializeComponent();
        this.Loaded += SecondaryHeader_Loaded;
    }

    public RadGridView ParentGridView { get; set; }

    public IList<CommonHeader> CommonHeaders { get; internal set; }

    void SecondaryHeader_Loaded(object sender, RoutedEventArgs e)
    {
        GridViewScrollViewer scroller = this.ParentGridView.ChildrenOfType<GridViewScrollViewer>().FirstOrDefault();
        scroller.ScrollChanged += scroller_ScrollChanged;
        this.BindToColumns();
        this.PlaceCommonHeaders();
        this.SecondaryHeadersGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
    }


    private void BindToColumns()
    {
        for (int i = 0; i < this.ParentGridView.Columns.Count; i++)
        {
            this.SecondaryHeadersGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

            Border child = new Border();
            child.SetValue(Grid.ColumnProperty, i);

            this.SecondaryHeadersGrid.Children.Add(child);

            child.SetBinding(Border.WidthProperty, new Binding("ActualWidth") { Source = this.ParentGridView.Columns[i] });
        }
    }

    private void PlaceCommonHeaders()
    {
        foreach (CommonHeader header in this.CommonHeaders)
        {
            header.SetValue(Grid.ColumnSpanProperty, header.ColumnSpan);
            header.SetValue(Grid.ColumnProperty, header.StartColumnIndex);
            this.SecondaryHeadersGrid.Children.Add(header);
        }

        CommonHeader fillerHeader = new CommonHeader();
        // Count here equals the number of grid columns, for example 6 for six columns. That is the
        // index the star column gets in SecondaryHeader_Loaded, so the filler takes the leftover
        // width.
        fillerHeader.SetValue(Grid.ColumnProperty, this.SecondaryHeadersGrid.ColumnDefinitions.Count);
        this.SecondaryHeadersGrid.Children.Add(fillerHeader);
    }

    void scroller_ScrollChanged(object sender, ScrollChangedEventArgs e)
    {
        // Copies the grid's horizontal offset so the header cells stay lined up with the columns
        // beneath.
        this.ScrollViewer.ScrollToHorizontalOffset(e.HorizontalOffset);
    }
}
}
