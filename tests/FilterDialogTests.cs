/*
 * Drives the date filter dialog, opened from a vehicle's overview, and checks what checked from/to
 * bounds do to the listed fuel-ups and to the overview. It also checks that a checked bound on a
 * vehicle without fuel-ups only warns. Each dialog is handled by a Script step that is queued
 * before the click that opens it, because the modal dialog blocks that click until it closes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DorsaVia.Products.BenzinVerbrauch.SMP;
using Xunit;

public class FilterDialogTests : AppTest
{
	[Fact]
	public void AMonthFilterNarrowsTheOverviewAndUncheckingBringsAllBack()
	{
		// The fuel-ups fall in December 2025, January 2026 and March 2026, so a January-to-January
		// 2026 filter leaves only the one at 1000 km.
		AddCar("Golf", 0, F(2025, 12, 20, 500, 40, 1.5f, true), F(2026, 1, 31, 1000, 40, 1.5f, true), F(2026, 3, 5, 1500, 40, 1.5f, true));
		OverviewForm overview = new OverviewForm("Golf");
		string[] monthsOf2026 = null;
		Script(filter =>
		{
			Get<CheckBox>(filter, "from_checkbox").Checked = true;
			Get<CheckBox>(filter, "to_checkbox").Checked = true;
			Get<ComboBox>(filter, "fromyear_cb").SelectedItem = "2026";
			monthsOf2026 = new[] { (string)Get<ComboBox>(filter, "frommonth_cb").Items[0], (string)Get<ComboBox>(filter, "frommonth_cb").Items[1] };
			Get<ComboBox>(filter, "frommonth_cb").SelectedItem = "January";
			Get<ComboBox>(filter, "toyear_cb").SelectedItem = "2026";
			Get<ComboBox>(filter, "tomonth_cb").SelectedItem = "January";
			Click(filter, "menuItem1");
		});
		Click(overview, "menuItem1");

		Assert.Equal(new[] { "March", "January" }, monthsOf2026);
		// The leading asterisk marks the overview's filter item while a bound is active.
		Assert.Equal("*Filter", Get<MenuItem>(overview, "menuItem1").Text);
		Assert.Equal("1", Get<Label>(overview, "number_label").Text);
		// GetRefuelTasks returns the filtered list, so its first entry is the January fuel-up.
		Assert.Equal(1000f, ((RefuelTaskClass)DataManagerClass.GetRefuelTasks("Golf")[0]).km);

		bool shownChecked = false;
		string shownMonth = null;
		// On reopening, the dialog shows the stored bounds. Unchecking both bounds brings back all
		// three fuel-ups.
		Script(filter =>
		{
			shownChecked = Get<CheckBox>(filter, "from_checkbox").Checked;
			shownMonth = (string)Get<ComboBox>(filter, "tomonth_cb").SelectedItem;
			Get<CheckBox>(filter, "from_checkbox").Checked = false;
			Get<CheckBox>(filter, "to_checkbox").Checked = false;
			Click(filter, "menuItem1");
		});
		Click(overview, "menuItem1");

		Assert.True(shownChecked);
		Assert.Equal("January", shownMonth);
		Assert.Equal("Filter", Get<MenuItem>(overview, "menuItem1").Text);
		Assert.Equal("3", Get<Label>(overview, "number_label").Text);
	}

	[Fact]
	public void ACheckedBoundWithoutFuelUpsWarnsAndSetsNothing()
	{
		AddCar("Golf", 0);
		List<string> shown = new List<string>();
		using (FilterForm filter = new FilterForm("Golf"))
		{
			Get<CheckBox>(filter, "from_checkbox").Checked = true;
			// The warning box is modal, so its answer has to be queued before the click that
			// raises it.
			Script(Box(DialogResult.OK, shown));
			Click(filter, "menuItem1");
		}

		Assert.Equal(new[] { "Caution!: You entered a wrong date!" }, shown);
		Assert.False(DataManagerClass.GetCarClass("Golf").isstartfiltered);
	}
}
