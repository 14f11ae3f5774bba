/*
 * Tests run the application through App.Run and check the page it builds: the six vehicles, the
 * caption headers inside the grid, how the captions follow scrolling, and how an error thrown
 * during Startup is reported. Start gives each test a fresh App, but the last test redirects
 * Console's error writer for the whole process and does not restore it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Xunit;

namespace ColumnHeaderGroups.Tests
{
public class JobTests
{
    [Fact]
    public void StartListsTheSixVehicles()
    {
        Vehicle[] vehicles = Start().RadGridView1.ItemsSource.Cast<Vehicle>().ToArray();

        Assert.Equal("Pagani Rolls-Royce Porsche Mini Mercedes-Benz Mazda", string.Join(" ", vehicles.Select(v => v.Make)));
        Assert.Equal("n/a 170 000", vehicles[1].Price + " " + vehicles[2].Price);
    }

    [Fact]
    public void CaptionsSpanTheirColumnsAndFollowTheirWidths()
    {
        RadGridView grid = Start().RadGridView1;
        Grid captions = grid.ChildrenOfType<SecondaryHeader>().Single().SecondaryHeadersGrid;

        Assert.False(grid.ShowGroupPanel || grid.CanUserFreezeColumns || grid.CanUserReorderColumns);
        // Each entry is text, column and span: Vehicle covers columns 0–1, Dimensions covers 2–4,
        // and an untitled header sits alone on column 6.
        Assert.Equal("Vehicle 0 2,Dimensions 2 3, 6 1", string.Join(",", captions.Children.OfType<CommonHeader>().Select(c => c.ChildrenOfType<TextBlock>().Single().GetValue(TextBlock.TextProperty) + " " + c.GetValue(Grid.ColumnProperty) + " " + c.GetValue(Grid.ColumnSpanProperty))));
        grid.Columns[3].Width = 250;
        Assert.Equal(250.0, captions.Children.OfType<Border>().ElementAt(3).GetValue(Border.WidthProperty));
    }

    [Fact]
    public void CaptionsFollowTheGridsScroll()
    {
        MainPage page = Start();
        page.RadGridView1.ItemsSource = page.RadGridView1.ItemsSource;

        page.ChildrenOfType<GridViewScrollViewer>().Single().ScrollToHorizontalOffset(120);

        Assert.Equal(120, page.ChildrenOfType<SecondaryHeader>().Single().ScrollViewer.HorizontalOffset);
    }

    [Fact]
    public void AnErrorEscapingStartupReachesThePage()
    {
        App app = new App();
        bool exited = false;
        app.Startup += delegate { throw new Exception("a \"b\"\r\nc"); };
        app.Exit += delegate { exited = true; };
        StringWriter page = new StringWriter();
        // HtmlWindow.Eval in the stub writes to standard error, so this captures the script the
        // page receives.
        Console.SetError(page);

        app.Run();

        Assert.True(exited);
        // The message a "b" followed by CRLF and c arrives as a 'b'\nc: the quotes become
        // apostrophes and the line break becomes a literal \n inside the script.
        Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b'\\nc", page.ToString());
    }

    private static MainPage Start()
    {
        App app = new App();
        app.Run();
        return (MainPage)app.RootVisual;
    }
}
}
