/*
 * Declares ObjectChoiceEventHandler, for events that carry ObjectChoiceEventArgs.
 */
namespace GARRERIA.Base.Controls
{
    public delegate void ObjectChoiceEventHandler(object sender, ObjectChoiceEventArgs e);
}
