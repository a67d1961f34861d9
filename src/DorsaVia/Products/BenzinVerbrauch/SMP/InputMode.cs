/*
 * Defines four numeric input modes, with explicit ushort values from 0 to 3.
 */
namespace DorsaVia.Products.BenzinVerbrauch.SMP
{
	public enum InputMode : ushort
	{
		Spell   = 0x00,
		T9      = 0x01,
		Numeric = 0x02,
		Text    = 0x03
	}

}
