/*
 * Declares the handler signature for events that carry MoveRoomEventArgs.
 */
using System;

namespace GARRERIA.Base.Dar.Object
{
    public delegate void MoveRoomEventHandler(object sender, MoveRoomEventArgs e);
}
