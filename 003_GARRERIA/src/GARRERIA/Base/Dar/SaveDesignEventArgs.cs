/*
 * Declares the handler signature for save-design events, which pass CancelEventArgs and its Cancel
 * flag.
 */
using GARRERIA.Base.Dar.Object;

namespace GARRERIA.Base.Dar
{
    public delegate void SaveDesignEventHandler(object sender, System.ComponentModel.CancelEventArgs e);
}
