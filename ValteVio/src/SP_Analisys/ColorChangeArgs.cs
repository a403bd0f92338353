/*
 * Declares a delegate type whose handlers receive the sender and ColorChangeArgs.
 */
namespace ValteVio.SP_Analisys
{
	public delegate void ColorChangedHandler(object sender, ColorChangeArgs e);
}
