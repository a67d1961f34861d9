/*
 * xUnit tests of DataManagerClass's data file handling, using dir, Register, AddCar and F from
 * AppTest. They check that cars, refuel tasks, notes full of separator characters and filters
 * survive a save and load; that without Register nothing is written or read; that a file with a
 * wrong first line or a broken backup is refused without losing the current vehicles; that an
 * older file beside the program is taken over; that the CSV export has the expected rows; and that
 * number parsing accepts both decimal separators.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using DorsaVia.Products.BenzinVerbrauch.SMP;
using Xunit;

public class DataTests : AppTest
{
	/// <summary>
	/// The file the manager saves to and loads from in the test folder.
	/// </summary>
	string DataFile { get { return Path.Combine(dir, "BenzinVerbrauchDB.dbM"); } }

	[Fact]
	public void SavingAndLoadingBringBackVehiclesFuelUpsNotesAndFilters()
	{
		Register();
		// Notes with a quote, a semicolon and a line break, the characters the line format uses,
		// to show they come back unchanged.
		DataManagerClass.AddCar("Golf", "B-AB 123", 100, "it's;\r\nnew");
		DataManagerClass.AddRefuelTask("Golf", "1/10/2026", 500, 40, 1.5f, "a;b 'c'\nd", true);
		DataManagerClass.AddRefuelTask("Golf", "3/10/2026", 1000, 30, 1.6f, "", false);
		// An end on 28 Feb hides the 10 March refuel, so after reloading one task is shown while
		// two remain unfiltered.
		DataManagerClass.GetCarClass("Golf").SetEndFilter(new DateTime(2026, 2, 28));
		Assert.True(DataManagerClass.SaveAllData());
		Assert.True(DataManagerClass.LoadAllData());

		CarClass car = DataManagerClass.GetCarClass("Golf");
		Assert.Equal(new object[] { "B-AB 123", 100f, "it's;\r\nnew" }, new object[] { car.sign, car.startkm, car.notes });
		Assert.Equal(2, car.UnfilteredRefuelTasks.Count);
		RefuelTaskClass shown = (RefuelTaskClass)Assert.Single(car.RefuelTasks);
		Assert.Equal(new object[] { 500f, 40f, 1.5f, true, "a;b 'c'\nd" }, new object[] { shown.km, shown.liters, shown.costs, shown.full, shown.notes });
		Assert.Equal(new DateTime(2026, 2, 28), car.filterend);
	}

	[Fact]
	public void AnUnregisteredCopyNeitherWritesNorReads()
	{
		// No Register call here: saving still returns true but creates no file, and loading a
		// valid-looking file returns true yet adds no car.
		DataManagerClass.AddCar("Golf", "", 0, "");
		Assert.True(DataManagerClass.SaveAllData());
		Assert.False(File.Exists(DataFile));

		File.WriteAllLines(DataFile, new[] { "'DorsaVia BenzinVerbrauch';'1';'9'", "'CAR';'Golf';'';'0';'';'now'" });
		Assert.True(DataManagerClass.LoadAllData());
		Assert.Equal(0, DataManagerClass.GetNumberOfCars());
	}

	[Fact]
	public void AFileWithAWrongFirstLineIsRefused()
	{
		Register();
		// Only the first line differs from a good file, and that alone makes loading fail with no
		// car added.
		File.WriteAllLines(DataFile, new[] { "'Other program';'1';'9'", "'CAR';'Golf';'';'0';'';'now'" });

		Assert.False(DataManagerClass.LoadAllData());
		Assert.Equal(0, DataManagerClass.GetNumberOfCars());

		// Saving works again after the refused load.
		DataManagerClass.AddCar("Polo", "", 0, "");
		// The refused load must not block later saves to the same file.
		DataManagerClass.SaveAllData();
		Assert.Contains("'CAR';'Polo'", File.ReadAllText(DataFile));
	}

	[Fact]
	public void ABackupRestoresTheSameVehiclesIntoTheDataFile()
	{
		Register();
		AddCar("Golf", 0, F(2026, 1, 10, 500, 40, 1.5f, true));
		string backup = Path.Combine(dir, "backup.dbM");
		Assert.True(DataManagerClass.BackupAllData(backup));
		// The state is changed after the backup so that restoring it is visible.
		DataManagerClass.RemoveCar("Golf");
		DataManagerClass.AddCar("Polo", "", 0, "");

		Assert.True(DataManagerClass.RestoreAllData(backup));
		Assert.Equal(new[] { "Golf" }, DataManagerClass.GetCars());
		Assert.Single(DataManagerClass.GetRefuelTasks("Golf"));
		// Restoring also rewrites the data file with the same text as the backup.
		Assert.Equal(File.ReadAllText(backup), File.ReadAllText(DataFile));

		// A broken backup is refused and leaves the vehicles as they were.
		File.WriteAllLines(backup, new[] { "'DorsaVia BenzinVerbrauch';'1';'9'", "'CAR';'Polo';'';'0';'';'now'", "'CAR';'Up';'';'many';'';'now'" });
		// The third line has "many" as its odometer, which fails the whole restore.
		Assert.False(DataManagerClass.RestoreAllData(backup));
		Assert.Equal(new[] { "Golf" }, DataManagerClass.GetCars());
		Assert.Single(DataManagerClass.GetRefuelTasks("Golf"));
	}

	[Fact]
	public void WithoutADataFileTheOldOneBesideTheProgramIsTakenOver()
	{
		Register();
		// The private static folder searched for the older file is pointed at a test folder and
		// set back in finally so other tests see the original value.
		FieldInfo old = typeof(DataManagerClass).GetField("oldhomepath", BindingFlags.NonPublic | BindingFlags.Static);
		object oldhomepath = old.GetValue(null);
		Directory.CreateDirectory(Path.Combine(dir, "program"));
		old.SetValue(null, Path.Combine(dir, "program") + "/");
		try
		{
			// The older file name, next to the program, differs from the .dbM data file.
			File.WriteAllLines(Path.Combine(dir, "program", "BenzinVerbrauch.db"), new[] { "'DorsaVia BenzinVerbrauch';'1';'9'", "'CAR';'Golf';'';'0';'';'now'" });

			Assert.True(DataManagerClass.LoadAllData());
			Assert.Equal(new[] { "Golf" }, DataManagerClass.GetCars());
			// Taking over the older file also writes the current data file.
			Assert.Contains("'CAR';'Golf'", File.ReadAllText(DataFile));
		}
		finally
		{
			old.SetValue(null, oldhomepath);
		}
	}

	[Fact]
	public void TheExportHasAHeaderAndARowPerFuelUp()
	{
		AddCar("Golf", 0, F(2026, 1, 10, 500, 40, 1.5f, true), F(2026, 2, 10, 1000, 30, 1.6f, true));
		string file = Path.Combine(dir, "golf.csv");
		Assert.True(DataManagerClass.ExportToCSVData("Golf", file));

		// Rows are newest first. For the second refuel: route 1000 − 500 = 500, costs 30 × 1.6 =
		// 48, consumption 30 / 500 × 100 = 6; the first has route 500 − 0 start odometer, costs 40
		// × 1.5 = 60 and an empty consumption.
		Assert.Equal(new[] {
			"\"Date\";\"Tachometervalue\";\"Fuel amount\";\"Route length\";\"Costs / Liter\";\"Overallcosts\";\"Consumption\";\"full refill?\";\"Notes\"",
			"\"02/10/2026\";\"1000\";\"30\";\"500\";\"1.6\";\"48\";\"6\";\"Yes\";\"\"",
			"\"01/10/2026\";\"500\";\"40\";\"500\";\"1.5\";\"60\";\"\";\"Yes\";\"\"" }, File.ReadAllLines(file));
	}

	[Fact]
	public void NumbersAreReadWithEitherSeparatorAndOthersRejected()
	{
		// Surrounding spaces are ignored and a comma works as decimal separator.
		Assert.Equal(12.5f, DataManagerClass.parseFloatValue(" 12,5 "));
		Assert.Throws<FormatException>(() => DataManagerClass.parseFloatValue("12a"));
		Assert.Throws<FormatException>(() => DataManagerClass.parseFloatValue(""));

		// Under a German culture a dot is still read as the decimal separator.
		Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
		Assert.Equal(12.5f, DataManagerClass.parseFloatValue("12.5"));
	}
}
