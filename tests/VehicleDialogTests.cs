/*
 * Adds, renames and deletes vehicles through the main window and the vehicle dialog. A non-number
 * odometer only warns, keeps the dialog open and stores nothing. Each dialog is filled by a Script
 * step queued before the menu click that opens it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DorsaVia.Products.BenzinVerbrauch.SMP;
using Xunit;

public class VehicleDialogTests : AppTest
{
	[Fact]
	public void AddingThroughTheMenuStoresTheVehicleAndListsIt()
	{
		BenzinVerbrauchSMP main = MainForm();
		Script(dialog =>
		{
			Type(dialog, "name_textbox", "Golf");
			Type(dialog, "sign_textbox", "B-AB 123");
			Type(dialog, "km_textbox", "12000");
			Type(dialog, "notes_textbox", "winter tyres");
			Click(dialog, "menuItem1");
		});
		Click(main, "menuItem4");

		CarClass car = DataManagerClass.GetCarClass("Golf");
		Assert.Equal("B-AB 123", car.sign);
		Assert.Equal(12000f, car.startkm);
		Assert.Equal("winter tyres", car.notes);
		// The new vehicle is selected in the list, and the labels show its sign and notes.
		Assert.Equal("Golf", Get<ComboBox>(main, "vehicles_combobox").SelectedItem);
		Assert.Equal("B-AB 123", Get<Label>(main, "tag_label").Text);
		Assert.Equal("winter tyres", Get<Label>(main, "notes_label").Text);
	}

	[Fact]
	public void EditingRenamesTheVehicleAndKeepsItsFuelUps()
	{
		AddCar("Golf", 0, F(2026, 1, 1, 500, 40, 1.5f, true), F(2026, 2, 1, 1000, 40, 1.5f, true));
		BenzinVerbrauchSMP main = MainForm();
		string shownName = null;
		Script(dialog =>
		{
			shownName = Get<TextBox>(dialog, "name_textbox").Text;
			Type(dialog, "name_textbox", "Polo");
			// Under the invariant culture, the point is the decimal mark, giving 250.5.
			Type(dialog, "km_textbox", "250.5");
			Click(dialog, "menuItem1");
		});
		Click(main, "menuItem5");

		Assert.Equal("Golf", shownName);
		Assert.Null(DataManagerClass.GetCarClass("Golf"));
		Assert.Equal(2, DataManagerClass.GetRefuelTasks("Polo").Count);
		Assert.Equal(250.5f, DataManagerClass.GetCarClass("Polo").startkm);
		// The rename replaces the old entry rather than adding a second one.
		Assert.Equal(new[] { "Polo" }, DataManagerClass.GetCars());
	}

	[Fact]
	public void RenamingAndDeletingWhileTheMainFormIsShownKeepsItOpen()
	{
		AddCar("Golf", 0);
		AddCar("Polo", 0);
		BenzinVerbrauchSMP main = MainForm();
		// Showing the form makes visibility meaningful for the check that rename and delete do not
		// close it.
		main.Show();
		ComboBox list = Get<ComboBox>(main, "vehicles_combobox");
		list.SelectedItem = "Polo";
		Script(dialog =>
		{
			Type(dialog, "name_textbox", "Polo GTI");
			Click(dialog, "menuItem1");
		});
		Click(main, "menuItem5");

		List<string> shown = new List<string>();
		list.SelectedItem = "Golf";
		// Yes answers the delete question and OK answers the hint that follows.
		Script(Box(DialogResult.Yes, shown), Box(DialogResult.OK, shown));
		Click(main, "menuItem6");

		Assert.True(main.Visible);
		Assert.Equal(new object[] { "Polo GTI" }, list.Items.Cast<object>());
		main.Close();
	}

	[Fact]
	public void ANonNumberOdometerWarnsKeepsTheDialogOpenAndStoresNothing()
	{
		List<string> shown = new List<string>();
		bool openAfterWarning = false;
		Script(dialog =>
		{
			Type(dialog, "name_textbox", "Golf");
			Type(dialog, "km_textbox", "12a");
			// The warning box is raised by the click below, so its answer is queued first, from
			// inside the outer step.
			Script(Box(DialogResult.OK, shown));
			Click(dialog, "menuItem1");
			// A still-visible dialog means the warning did not close it.
			openAfterWarning = dialog.Visible;
			// Cancel closes the dialog so that ShowDialog returns.
			Click(dialog, "menuItem2");
		});
		using (AddEditCarForm form = new AddEditCarForm()) form.ShowDialog();

		Assert.Equal(new[] { "Caution!: Only numbers allowed!" }, shown);
		Assert.True(openAfterWarning);
		Assert.Equal(0, DataManagerClass.GetNumberOfCars());
	}
}
