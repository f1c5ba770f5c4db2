/*
 * Declares the handler signature for events that carry GroupChoiceEventArgs.
 */
namespace GARRERIA.Base.Controls
{
	public delegate void GroupChoiceEventHandler(object sender, GroupChoiceEventArgs e);
}
