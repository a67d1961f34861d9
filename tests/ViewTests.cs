/*
 * Checks the figures the overview, the graphs and the table derive from fuel-ups. It also checks
 * the overview's text when there is too little data, and that the graph paints grey marker lines.
 */
using System.Drawing;
using System.Windows.Forms;
using DorsaVia.Products.BenzinVerbrauch.SMP;
using Xunit;

public class ViewTests : AppTest
{
	[Fact]
	public void TheOverviewSumsTheFuelUpsAfterTheFirst()
	{
		// Worked example: the route is 2100 − 1000 = 1100, and the fuel after the first fill is 30
		// + 36 = 66. The costs are 30 × 1.6 + 36 × 1.5 = 102, which gives 66 / 1100 × 100 = 6 per
		// 100 km and 102 / 66 ≈ 1.545 per litre. The count still includes all three fuel-ups.
		AddCar("Golf", 1000, F(2026, 1, 1, 1000, 40, 1.5f, true), F(2026, 1, 15, 1500, 30, 1.6f, true), F(2026, 2, 1, 2100, 36, 1.5f, true));
		OverviewForm overview = new OverviewForm("Golf");

		Assert.Equal("1100 km", Get<Label>(overview, "tacho_label").Text);
		Assert.Equal("3", Get<Label>(overview, "number_label").Text);
		Assert.Equal("66 Liter", Get<Label>(overview, "label11").Text);
		Assert.Equal("102 EUR", Get<Label>(overview, "costs_label").Text);
		Assert.Equal("6 Liter per 100 km", Get<Label>(overview, "verbrauch_label").Text);
		Assert.Equal("1.545 EUR per Liter", Get<Label>(overview, "cpl_label").Text);
	}

	[Fact]
	public void TheOverviewSaysSoWhenThereIsTooLittleData()
	{
		// A single fuel-up gives no route, so the overview shows placeholders.
		AddCar("Golf", 1000, F(2026, 1, 1, 1000, 40, 1.5f, true));
		OverviewForm overview = new OverviewForm("Golf");

		Assert.Equal("-", Get<Label>(overview, "tacho_label").Text);
		Assert.Equal("less refuel tasks", Get<Label>(overview, "verbrauch_label").Text);
		Assert.Equal("", Get<Label>(overview, "cpl_label").Text);
	}

	/// <summary>Newest first: a full, a partial, and two full fill-ups.</summary>
	static void AddMixedFuelUps()
	{
		// The table's route is each odometer minus the one before it, or the start of 0: 400, 600,
		// 500 and 500. The partial fill and the full fill right after it show no consumption. The
		// others give 30 / 500 × 100 = 6.0 and 35 / 500 × 100 = 7.0.
		AddCar("Golf", 0, F(2026, 1, 1, 500, 35, 1.3f, true), F(2026, 2, 1, 1000, 30, 1.4f, true), F(2026, 3, 1, 1600, 20, 1.5f, false), F(2026, 4, 1, 2000, 40, 1.6f, true));
	}

	[Theory]
	[InlineData(0, new float[] { 1 }, new float[] { 6 })]
	[InlineData(1, new float[] { 3, 2, 1, 0 }, new float[] { 1.6f, 1.5f, 1.4f, 1.3f })]
	[InlineData(2, new float[] { 3, 2, 1 }, new float[] { 400, 600, 500 })]
	[InlineData(3, new float[] { 1 }, new float[] { 7.8f })]
	public void EachGraphPlotsThePointsOfItsRule(int graph, float[] x, float[] y)
	{
		AddMixedFuelUps();
		GraphForm form = new GraphForm("Golf");
		// Changing the graph type refills the display image's point arrays.
		Get<ComboBox>(form, "graphtype_combobox").SelectedIndex = graph;
		GraphDisplayImage image = Get<GraphDisplayImage>(form, "gdi");

		Assert.Equal(x, image.xvalues);
		Assert.Equal(y.Length, image.yvalues.Length);
		// The y values are compared to three decimal places.
		for (int i = 0; i < y.Length; i++) Assert.Equal(y[i], image.yvalues[i], 3);

		// The light grey lines mark the highest and lowest value, also where they are one.
		Bitmap painted = new Bitmap(image.Width, image.Height);
		image.DrawToBitmap(painted, new Rectangle(0, 0, image.Width, image.Height));
		int grey = 0;
		// Counts the light grey pixels in the rightmost column. One line means the highest and
		// lowest values coincide, as with a single point.
		for (int row = 0; row < painted.Height; row++) if (painted.GetPixel(painted.Width - 1, row).ToArgb() == Color.LightGray.ToArgb()) grey++;
		Assert.InRange(grey, 1, 2);
	}

	[Fact]
	public void TheTableShowsDistanceAndConsumptionPerRow()
	{
		AddMixedFuelUps();
		ListView rows = Get<ListView>(new TabularViewForm("Golf"), "listView1");

		Assert.Equal(4, rows.Items.Count);
		string[][] cells = new string[4][];
		for (int i = 0; i < 4; i++) cells[i] = new[] { rows.Items[i].SubItems[4].Text, rows.Items[i].SubItems[7].Text, rows.Items[i].SubItems[8].Text };
		Assert.Equal(new[] { "400 km", "-", "Yes" }, cells[0]);
		Assert.Equal(new[] { "600 km", "-", "No" }, cells[1]);
		Assert.Equal(new[] { "500 km", "6.0 Liter", "Yes" }, cells[2]);
		Assert.Equal(new[] { "500 km", "7.0 Liter", "Yes" }, cells[3]);
		Assert.Equal("2000.0 km", rows.Items[0].SubItems[2].Text);
		Assert.Equal("64.00 EUR", rows.Items[0].SubItems[6].Text);
	}
}
