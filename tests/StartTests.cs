/*
 * Runs the program's entry point as a real start. The first step answers the unregistered notice,
 * and the second reads the main form's list and labels, then closes it so the run ends.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DorsaVia.Products.BenzinVerbrauch.SMP;
using Xunit;

public class StartTests : AppTest
{
	[Fact]
	public void MainShowsTheUnregisteredNoticeThenAnEmptyVehicleList()
	{
		List<string> shown = new List<string>();
		int vehicles = -1;
		string notes = null, register = null;
		Script(Box(DialogResult.OK, shown), main =>
		{
			vehicles = Get<ComboBox>(main, "vehicles_combobox").Items.Count;
			notes = Get<Label>(main, "notes_label").Text;
			register = Get<Label>(main, "register_label").Text;
			main.Close();
		});

		// This call blocks until the main form closes. The Script timer drives both forms from
		// inside its message loop.
		typeof(BenzinVerbrauchSMP).Assembly.EntryPoint.Invoke(null, null);

		Assert.Equal(new[] { "Hint: Your are using the unregisterd version. Saving and loading is disabled. Please get a registration key at http://www.DorsaVia.com." }, shown);
		Assert.Equal(0, vehicles);
		Assert.Equal("- no vehicle found - ", notes);
		Assert.Equal("unregistered version", register);
	}
}
