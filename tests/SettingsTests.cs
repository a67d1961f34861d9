/*
 * Saves settings through the settings dialog and reads them back from the config file in the test
 * folder. Cancel changes nothing in memory or on disk.
 */
using System.IO;
using DorsaVia.Products.BenzinVerbrauch.SMP;
using Xunit;

public class SettingsTests : AppTest
{
	[Fact]
	public void SavedSettingsAreWrittenAndReadBack()
	{
		ConfigManagerClass.lang = "DE";
		// The registration data is written too, but this code leaves the program unregistered
		// after loading.
		ConfigManagerClass.reginfo = "Jane Doe";
		ConfigManagerClass.regcode = "12345";
		SettingsForm form = new SettingsForm();
		// Surrounding spaces are trimmed before storing.
		Type(form, "currency_textbox", " USD ");
		Type(form, "tankeinheit_textbox", "gal");
		Type(form, "streckeneinheit_textbox", "mi");
		Click(form, "menuItem1");
		Assert.Equal("USD", ConfigManagerClass.currency);
		Assert.True(File.Exists(Path.Combine(dir, "BenzinVerbrauchSMP.cfg")));

		// Two starts: the first one must leave the file for the second.
		for (int start = 0; start < 2; start++)
		{
			// The defaults are restored first, so every expected value can only come from the
			// file.
			DefaultConfig();
			ConfigManagerClass.LoadConfigData();

			Assert.Equal(new[] { "DE", "USD", "gal", "mi", ";", "Jane Doe", "12345" }, new[] { ConfigManagerClass.lang, ConfigManagerClass.currency, ConfigManagerClass.fuelunit, ConfigManagerClass.routeunit, ConfigManagerClass.exportcsvseparator, ConfigManagerClass.reginfo, ConfigManagerClass.regcode });
			Assert.False(ConfigManagerClass.IsRegistered);
		}
	}

	[Fact]
	public void CancelLeavesTheSettingsAlone()
	{
		SettingsForm form = new SettingsForm();
		Type(form, "currency_textbox", "USD");
		Click(form, "menuItem2");

		// EUR is the default that DefaultConfig set.
		Assert.Equal("EUR", ConfigManagerClass.currency);
		Assert.False(File.Exists(Path.Combine(dir, "BenzinVerbrauchSMP.cfg")));
	}
}
