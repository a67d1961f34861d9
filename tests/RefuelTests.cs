/*
 * Records fuel-ups through the add/edit dialog and edits or deletes them through the tabular view.
 * It checks the stored values, the price per litre worked out from total costs and liters, and the
 * warnings for a bad date or a non-number. Record queues a step that fills and saves the dialog,
 * then shows it modally. It returns the texts of any warning boxes that were answered along the
 * way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DorsaVia.Products.BenzinVerbrauch.SMP;
using Xunit;

public class RefuelTests : AppTest
{
	/// <summary>
	/// The year combo box is set by its string item, so the current year is held as text.
	/// </summary>
	static readonly string year = DateTime.Now.Year + "";

	/// <summary>Fills the fuel-up dialog, saves it, and cancels it if it is still open.</summary>
	static List<string> Record(Form form, string day, string month, string km, string liters, string costs)
	{
		List<string> shown = new List<string>();
		Script(f =>
		{
			Get<ComboBox>(f, "day_cb").SelectedItem = day;
			Get<ComboBox>(f, "month_cb").SelectedItem = month;
			Get<ComboBox>(f, "year_cb").SelectedItem = year;
			Type(f, "tachostand_textbox", km);
			Type(f, "tankmenge_textbox", liters);
			Type(f, "tankkosten_textbox", costs);
			Get<CheckBox>(f, "vollgetankt_checkbox").Checked = true;
			// The box script is stopped after the save click so that it cannot answer a form shown
			// later.
			Timer boxes = Script(Box(DialogResult.OK, shown));
			Click(f, "menuItem1");
			boxes.Stop();
			// A failed validation leaves the dialog open, so Cancel closes it and lets ShowDialog
			// return.
			if (f.Visible) Click(f, "menuItem2");
		});
		form.ShowDialog();
		return shown;
	}

	[Fact]
	public void RecordingStoresThePricePerLitreNewestFirst()
	{
		AddCar("Golf", 0);
		// A date filter that takes both in shows them as soon as they are recorded.
		DataManagerClass.GetCarClass("Golf").SetStartFilter(new DateTime(DateTime.Now.Year, 1, 1));
		// An empty list means no warning appeared. The stored price per litre is 60 / 40 = 1.5.
		Assert.Empty(Record(new AddEditRefuelTaskForm("Golf"), "10", "1", "500", "40", "60"));
		// Both a comma and a point are accepted as decimal marks here: 30.5 liters and 45.75 /
		// 30.5 = 1.5 per litre.
		Assert.Empty(Record(new AddEditRefuelTaskForm("Golf"), "20", "3", "1000", "30,5", "45.75"));

		// The list is newest first, so index 0 is the March 20 fuel-up.
		ArrayList tasks = DataManagerClass.GetRefuelTasks("Golf");
		RefuelTaskClass newest = (RefuelTaskClass)tasks[0], oldest = (RefuelTaskClass)tasks[1];
		Assert.Equal(new DateTime(DateTime.Now.Year, 3, 20), DateTime.Parse(newest.date));
		Assert.Equal(30.5f, newest.liters);
		Assert.Equal(1.5f, newest.costs);
		Assert.Equal(500f, oldest.km);
		Assert.True(oldest.full);
	}

	[Fact]
	public void AWrongDateOrANonNumberWarnsAndStoresNothing()
	{
		AddCar("Golf", 0);
		// 31 February is no date, and "forty" is no number. Neither attempt stores anything.
		Assert.Equal(new[] { "Caution!: You entered a wrong date!" }, Record(new AddEditRefuelTaskForm("Golf"), "31", "2", "500", "40", "60"));
		Assert.Equal(new[] { "Caution!: Only numbers allowed!" }, Record(new AddEditRefuelTaskForm("Golf"), "1", "2", "500", "forty", "60"));
		Assert.Empty(DataManagerClass.GetRefuelTasks("Golf"));
	}

	[Fact]
	public void TheTableEditsAndDeletesTheSelectedFuelUp()
	{
		int y = DateTime.Now.Year;
		AddCar("Golf", 0, F(y, 1, 10, 500, 40, 1.5f, true), F(y, 2, 10, 1000, 40, 1.5f, true));
		TabularViewForm table = new TabularViewForm("Golf");
		ListView rows = Get<ListView>(table, "listView1");
		string shownCosts = null, shownDay = null;
		int rowsAfterNo = 0;
		List<string> shown = new List<string>();
		WhileShown(table, () =>
		{
			// Row 1 is the January fuel-up. Its edit dialog shows total costs of 40 × 1.5 = 60,
			// and changing the liters to 50 keeps 60 as costs, so the per-litre price becomes 1.2.
			rows.Items[1].Selected = true;
			Script(edit =>
			{
				shownCosts = Get<TextBox>(edit, "tankkosten_textbox").Text;
				shownDay = (string)Get<ComboBox>(edit, "day_cb").SelectedItem;
				Type(edit, "tankmenge_textbox", "50");
				Click(edit, "menuItem1");
			});
			Click(table, "menuItem1");

			rows.Items[0].Selected = true;
			// The first delete is answered No, so both rows stay. The second is answered Yes and
			// removes row 0, the February fuel-up.
			Script(Box(DialogResult.No, shown), Box(DialogResult.Yes, shown));
			Click(table, "menuItem3");
			rowsAfterNo = rows.Items.Count;
			rows.Items[0].Selected = true;
			Click(table, "menuItem3");
		});

		Assert.Equal("60", shownCosts);
		Assert.Equal("10", shownDay);
		Assert.Equal(2, rowsAfterNo);
		Assert.Equal(new[] { "Delete: Do you really want to delete this refuel task?", "Delete: Do you really want to delete this refuel task?" }, shown);
		RefuelTaskClass left = (RefuelTaskClass)Assert.Single(DataManagerClass.GetRefuelTasks("Golf"));
		Assert.Equal(50f, left.liters);
		Assert.Equal(1.2f, left.costs);
		// The remaining row is the edited one, with liters shown to two decimals.
		Assert.Equal("50.00 Liter", ((ListViewItem)Assert.Single(rows.Items)).SubItems[3].Text);
	}
}
