using System;

namespace GARRERIA.Base.Dar.Object
{
    /// <summary>
    /// Values are explicit, so stored numbers stay fixed if members are reordered.
    /// </summary>
    public enum RoomStatus
    {
        All = 0,
        Vacant = 1,
        Occupied = 2,
        Dirty = 3,
        OutOfOrder = 4,
        DueIn = 5,
        DueOut = 6,
        Inspected = 7,
        Clean = 8
    }
    public enum TableType
    {
        Rectangle = 1,
        Circle = 2,
        Diamond =3,
        RectangleEx=4,
        CircleEx=5,
        DiamondEx=6
    }
}
