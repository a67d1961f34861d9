using System.IO;
using DorsaVia.Products.BenzinVerbrauch.SMP;
using Xunit;

public class SettingsTests : AppTest
{
	[Fact]
	public void SavedSettingsAreWrittenAndReadBack()
	{
		SettingsForm form = new SettingsForm();
		Type(form, "currency_textbox", " USD ");
		Type(form, "tankeinheit_textbox", "gal");
		Type(form, "streckeneinheit_textbox", "mi");
		Click(form, "menuItem1");
		Assert.Equal("USD", ConfigManagerClass.currency);
		Assert.True(File.Exists(Path.Combine(dir, "BenzinVerbrauchSMP.cfg")));

		ConfigManagerClass.currency = "EUR";
		ConfigManagerClass.fuelunit = "Liter";
		ConfigManagerClass.routeunit = "km";
		ConfigManagerClass.LoadConfigData();

		Assert.Equal(new[] { "USD", "gal", "mi", ";" }, new[] { ConfigManagerClass.currency, ConfigManagerClass.fuelunit, ConfigManagerClass.routeunit, ConfigManagerClass.exportcsvseparator });
		Assert.False(ConfigManagerClass.IsRegistered);
	}

	[Fact]
	public void CancelLeavesTheSettingsAlone()
	{
		SettingsForm form = new SettingsForm();
		Type(form, "currency_textbox", "USD");
		Click(form, "menuItem2");

		Assert.Equal("EUR", ConfigManagerClass.currency);
		Assert.False(File.Exists(Path.Combine(dir, "BenzinVerbrauchSMP.cfg")));
	}
}
