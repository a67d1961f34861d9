/*
 * Round-trips data through save and load, and checks details of the table and the CSV export. A
 * vehicle keeps its creation time. A name with a quote and a semicolon keeps its date filter.
 * Deleting a row under a filter shrinks both views. Exported rows end with the notes, and route
 * lengths are shown in the configured unit.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DorsaVia.Products.BenzinVerbrauch.SMP;
using Xunit;

public class SlipTests : AppTest
{
	[Fact]
	public void SaveAndLoadKeepTheCreationTime()
	{
		// Saving and loading work only in the registered state.
		Register();
		DataManagerClass.AddCar("Golf", "B-X 1", 0, "", "1/2/2003 4:05:06 AM");
		DataManagerClass.SaveAllData();
		DataManagerClass.LoadAllData();

		Assert.Equal("1/2/2003 4:05:06 AM", DataManagerClass.GetCarClass("Golf").created);
	}

	[Fact]
	public void AVehicleNamedWithQuoteAndSemicolonKeepsItsFilter()
	{
		Register();
		// The name contains the quote and the semicolon that the data file uses around and between
		// fields.
		AddCar("Tom's; car", 0, F(2026, 1, 10, 500, 40, 1.5f, true), F(2026, 3, 10, 1000, 40, 1.5f, true));
		// A filter from February 1 hides the January fuel-up, leaving one shown.
		DataManagerClass.GetCarClass("Tom's; car").SetStartFilter(new System.DateTime(2026, 2, 1));
		DataManagerClass.SaveAllData();
		DataManagerClass.LoadAllData();

		Assert.True(DataManagerClass.GetCarClass("Tom's; car").isstartfiltered);
		Assert.Single(DataManagerClass.GetRefuelTasks("Tom's; car"));
	}

	[Fact]
	public void DeletingFromTheTableUnderAFilterDropsTheRow()
	{
		// The filter from February 1 shows the March and April fuel-ups. Deleting the first row
		// leaves one shown and two unfiltered, together with the hidden January one.
		AddCar("Golf", 0, F(2026, 1, 10, 500, 40, 1.5f, true), F(2026, 3, 10, 1000, 40, 1.5f, true), F(2026, 4, 10, 1500, 40, 1.5f, true));
		DataManagerClass.GetCarClass("Golf").SetStartFilter(new System.DateTime(2026, 2, 1));
		TabularViewForm table = new TabularViewForm("Golf");
		WhileShown(table, () =>
		{
			Get<ListView>(table, "listView1").Items[0].Selected = true;
			Script(Box(DialogResult.Yes, new List<string>()));
			Click(table, "menuItem3");
		});

		Assert.Single(DataManagerClass.GetRefuelTasks("Golf"));
		Assert.Single(Get<ListView>(table, "listView1").Items);
		Assert.Equal(2, DataManagerClass.GetCarClass("Golf").UnfilteredRefuelTasks.Count);
	}

	[Fact]
	public void TheExportedRowsCarryTheNotes()
	{
		AddCar("Golf", 0);
		DataManagerClass.AddRefuelTask("Golf", "1/10/2026", 500, 40, 1.5f, "new tyres", true);
		string file = Path.Combine(dir, "golf.csv");
		DataManagerClass.ExportToCSVData("Golf", file);

		Assert.EndsWith(";\"Yes\";\"new tyres\"", File.ReadAllLines(file)[1]);
	}

	[Fact]
	public void TheTableShowsTheRouteLengthInTheConfiguredUnit()
	{
		ConfigManagerClass.routeunit = "mi";
		// With a starting odometer of 100, the first fuel-up at 500 gives a route of 400.
		AddCar("Golf", 100, F(2026, 1, 10, 500, 40, 1.5f, true));
		TabularViewForm table = new TabularViewForm("Golf");

		Assert.Equal("400 mi", Get<ListView>(table, "listView1").Items[0].SubItems[4].Text);
	}
}
