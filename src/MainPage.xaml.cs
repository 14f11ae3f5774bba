/*
 * Shows the main page and fills its RadGridView1 with a fixed list of six Vehicle objects. Vehicle
 * is a plain data holder, and each grid row draws its values from one Vehicle's properties.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;

namespace ColumnHeaderGroups
{
public partial class MainPage : UserControl
{
    public MainPage()
    {
        InitializeComponent();

        this.RadGridView1.ItemsSource = Vehicle.GetSampleListOfVehicles();
    }
}

public class Vehicle
{
    public Vehicle(string make, string model, double l, double w, double h, string price)
    {
        this.Make = make;
        this.Model = model;
        this.L = l;
        this.W = w;
        this.H = h;
        this.Price = price;
    }

    public string Make { get; set; }
    public string Model { get; set; }
    public double L { get; set; }
    public double W { get; set; }
    public double H { get; set; }
    /// <summary>
    /// Price is text, holding either "n/a" or digits grouped with spaces, so comparing it works on
    /// strings, not amounts.
    /// </summary>
    public string Price { get; set; }

    public static List<Vehicle> GetSampleListOfVehicles()
    {
        // A new list is built on each call, so changing one result does not affect later calls.
        List<Vehicle> listOfVehicles = new List<Vehicle>();
        listOfVehicles.Add(new Vehicle("Pagani", "Zonda R", 4886, 2014, 1141, "n/a"));
        listOfVehicles.Add(new Vehicle("Rolls-Royce", "Phantom", 5834, 1990, 1630, "n/a"));
        listOfVehicles.Add(new Vehicle("Porsche", "Turbo", 4450, 1852, 1300, "170 000"));
        listOfVehicles.Add(new Vehicle("Mini", "John Cooper Works", 3714, 1683, 1407, "31 500"));
        listOfVehicles.Add(new Vehicle("Mercedes-Benz", "CLS 63 AMG", 4917, 1873, 1430, "131 300"));
        listOfVehicles.Add(new Vehicle("Mazda", "RX-8", 4430, 1770, 1340, "34 200"));

        return listOfVehicles;
    }
}
}
