/*
 * Declares the handler signature for events that carry RoomDoubleClickEventArgs.
 */
using System;

namespace GARRERIA.Base.Dar.Object
{
    public delegate void RoomDoubleClickEventHandler(object sender,RoomDoubleClickEventArgs e);
}
