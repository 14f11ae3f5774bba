// Fields Silverlight's build writes for the views' named elements.
#pragma warning disable 649
namespace ColumnHeaderGroups
{
public partial class MainPage
{
    internal Telerik.Windows.Controls.RadGridView RadGridView1;
}

public partial class SecondaryHeader
{
    internal System.Windows.Controls.ScrollViewer ScrollViewer;
    internal System.Windows.Controls.Grid SecondaryHeadersGrid;
}
}
