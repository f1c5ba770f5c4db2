/*
 * Defines two enums with explicit values: RoomStatus, numbered 0 through 40, and TableType,
 * numbered 1 through 6. Because each value is fixed, reordering members keeps their numbers.
 * Look-alike names such as Dirty and DIRTY, or Occ and OCC, are separate values.
 */
using System;

namespace GARRERIA.Base.Dar.Object
{
    public enum RoomStatus
    {
        /// <summary>
        /// All is 0, so it is also default(RoomStatus).
        /// </summary>
        All = 0,
        Vacant = 1,
        Occupied = 2,
        Dirty = 3,
        OutOfOrder = 4,
        DueIn = 5,
        DueOut = 6,
        Inspected = 7,
        Clean = 8,
        Reserved = 9,
        DayUseRserved = 10,
        DayUse = 11,
        OutOfService = 12,
        Occ = 13,
        Rot = 14,
        L_O_ARR = 15,
        C_IN = 16,
        RSV = 17,
        O_O_O = 18,
        L_CLEAN = 19,
        READY = 20,
        N_READY = 21,
        D = 22,
        DIRTY = 23,
        INSPECTED = 24,
        CHECK_IN = 25,
        CHECK_IN_NO_CHARGE = 26,
        OUT_OF_ORDER = 27,
        VACANT_INSPECTED = 28,
        VACANT_DIRTY = 29,
        VACANT_CLEAN = 30,
        OCC = 31,
        MultiStays = 32,
        Vaccant_and_Un_Clean = 33,
        VR = 34,
        Inspec = 35,
        FO_VACANT = 36,
        FO_OCCCUPIED = 37,
        Day_Use = 38,
        CrnOccup = 39,
        Contact = 40
    }
    /// <summary>
    /// Numbering starts at 1, so default(TableType), which is 0, matches no member.
    /// </summary>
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
