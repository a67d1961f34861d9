/*
 * Exercises the main window. Deleting a vehicle asks first, the language menu switches the texts
 * and writes the choice to the config file, exit writes the data file, and Escape in the vehicle
 * list exits only after a yes. Every message box is answered by a Script step queued before the
 * click that raises it. Each answer's caption and text is collected in shown, in order.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DorsaVia.Products.BenzinVerbrauch.SMP;
using Xunit;

public class MainFormTests : AppTest
{
	[Fact]
	public void DeletingAVehicleAsksFirstThenDropsItWithItsFuelUps()
	{
		AddCar("Golf", 0, F(2026, 1, 1, 500, 40, 1.5f, true));
		BenzinVerbrauchSMP main = MainForm();
		List<string> shown = new List<string>();
		// Answering No to the question leaves the vehicle in place.
		Script(Box(DialogResult.No, shown));
		Click(main, "menuItem6");
		Assert.NotNull(DataManagerClass.GetCarClass("Golf"));

		// Yes answers the second question and OK the hint after it, so shown holds the first
		// question, the second question and then the hint.
		Script(Box(DialogResult.Yes, shown), Box(DialogResult.OK, shown));
		Click(main, "menuItem6");

		Assert.Equal("Hint: Vehicle has been deleted.", shown[2]);
		Assert.Null(DataManagerClass.GetCarClass("Golf"));
		Assert.Empty(Get<ComboBox>(main, "vehicles_combobox").Items);
	}

	[Fact]
	public void TheLanguageMenuSwitchesTheTextsAndSavesTheChoice()
	{
		BenzinVerbrauchSMP main = MainForm();
		Click(main, "menuItem15");
		Assert.Equal("Fahrzeugliste", Get<Label>(main, "label3").Text);
		Assert.Equal("Tanken", Get<MenuItem>(main, "menuItem1").Text);
		Assert.Equal("- kein Fahrzeug gefunden - ", Get<Label>(main, "notes_label").Text);
		// Memory is reset to EN before reloading, so DE can only come back from the config file
		// written by the menu click.
		ConfigManagerClass.lang = "EN";
		ConfigManagerClass.LoadConfigData();
		Assert.Equal("DE", ConfigManagerClass.lang);

		Click(main, "menuItem16");
		Assert.Equal("List of vehicles", Get<Label>(main, "label3").Text);
		Assert.Equal("unregistered version", Get<Label>(main, "register_label").Text);
	}

	[Fact]
	public void ExitSavesTheData()
	{
		// Data is written only in the registered state.
		Register();
		BenzinVerbrauchSMP main = MainForm();
		AddCar("Golf", 0);
		Click(main, "menuItem11");

		Assert.Contains("'CAR';'Golf'", File.ReadAllText(Path.Combine(dir, "BenzinVerbrauchDB.dbM")));
	}

	[Fact]
	public void EscapeInTheVehicleListExitsOnlyWhenAnsweredYes()
	{
		Register();
		BenzinVerbrauchSMP main = MainForm();
		AddCar("Golf", 0);
		ComboBox list = Get<ComboBox>(main, "vehicles_combobox");
		// The key handler is private, so reflection calls it directly with an Escape key press.
		MethodInfo keyPress = typeof(BenzinVerbrauchSMP).GetMethod("combobox_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
		List<string> shown = new List<string>();
		Script(Box(DialogResult.No, shown));
		keyPress.Invoke(main, new object[] { list, new KeyPressEventArgs((char)Keys.Escape) });
		// After a No, nothing has been saved yet.
		Assert.False(File.Exists(Path.Combine(dir, "BenzinVerbrauchDB.dbM")));

		Script(Box(DialogResult.Yes, shown));
		keyPress.Invoke(main, new object[] { list, new KeyPressEventArgs((char)Keys.Escape) });

		Assert.Equal("Question: Do you want to exit this program?", shown[1]);
		Assert.True(File.Exists(Path.Combine(dir, "BenzinVerbrauchDB.dbM")));
	}
}
