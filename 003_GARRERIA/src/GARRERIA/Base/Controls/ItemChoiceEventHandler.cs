/*
 * Declares the handler signature for events that carry ItemChoiceEventArgs.
 */
namespace GARRERIA.Base.Controls
{
	public delegate void ItemChoiceEventHandler(object sender, ItemChoiceEventArgs e);
}
