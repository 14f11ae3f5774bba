/*
 * A caption for one header group, meant to span ColumnSpan grid columns starting at
 * StartColumnIndex. It is its own DataContext, so bindings in its XAML resolve against its
 * properties, and Caption defaults to an empty string.
 */
using System.Windows;
using System.Windows.Controls;

namespace ColumnHeaderGroups
{
public partial class CommonHeader : UserControl
{
    public CommonHeader()
    {
        this.InitializeComponent();
        this.DataContext = this;
    }

    public int StartColumnIndex { get; set; }

    public int ColumnSpan { get; set; }

    public string Caption
    {
        get
        {
            return (string)GetValue(CaptionProperty);
        }
        set
        {
            SetValue(CaptionProperty, value);
        }
    }


    public static readonly DependencyProperty CaptionProperty =
        DependencyProperty.Register("Caption", typeof(string), typeof(CommonHeader), new PropertyMetadata(string.Empty));
}
}
