/*
 * Checks that the about dialog shows the unregistered state and that a wrong code is denied while
 * the entered name is still kept. It also tables the codes the formula evaluator gives for sample
 * texts.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorsaVia.Products.BenzinVerbrauch.SMP;
using Xunit;

public class RegisterTests : AppTest
{
	[Fact]
	public void AboutShowsTheUnregisteredStateAndAWrongKeyIsDenied()
	{
		AboutForm about = new AboutForm();
		Assert.Equal("unregistered version", Get<Label>(about, "register_label").Text);
		Assert.True(Get<MenuItem>(about, "menuItem1").Enabled);

		List<string> shown = new List<string>();
		Script(register =>
		{
			// The name is stored in reginfo even though the code is denied.
			Type(register, "reginfo_textbox", "Jane Roe");
			Type(register, "regcode_textbox", "1");
			Timer boxes = Script(Box(DialogResult.OK, shown));
			Click(register, "menuItem1");
			boxes.Stop();
			Click(register, "menuItem2");
		});
		Click(about, "menuItem1");

		Assert.Equal(new[] { "Code denied!: Your entered registration code is invalid! Please try again." }, shown);
		Assert.False(ConfigManagerClass.IsRegistered);
		Assert.Equal("Jane Roe", ConfigManagerClass.reginfo);
		Assert.Equal(Color.Red, Get<Label>(about, "register_label").ForeColor);
		Assert.True(Get<MenuItem>(about, "menuItem1").Enabled);
	}

	/// <summary>
	/// Codes are five digits, zero-padded and wrapped into 0..65535. In these rows, c is the
	/// character's code and key is the previous character's result: "AB" with "c key +" gives 65,
	/// then 66 + 65 = 131. "A" with "0 c -" gives -65, which wraps to 65471, and "z" with "c 1000
	/// *" gives 122000, which wraps to 56464.
	/// </summary>
	[Theory]
	[InlineData("AB", "c key +", "00131")]
	[InlineData("A", "7 2 -", "00005")]
	[InlineData("z", "c 1000 *", "56464")]
	[InlineData("A", "0 c -", "65471")]
	[InlineData("ABCDEFGHIJKL", "i", "00009")]
	[InlineData("AB", "c 1 << key |", "00134")]
	[InlineData("", "c", "00000")]
	public void TheCodeEvaluatorRunsItsFormulaOncePerCharacter(string text, string formula, string code)
	{
		Assert.Equal(code, RPNCodeEvaluator.CalculateCode(text, formula));
	}
}
