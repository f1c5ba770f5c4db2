/*
 * Builds ready-made option lists for room status combo boxes. Each entry pairs the enum name as
 * its value with display text from ftsmain.MsgManager.Localize, looked up by a prefix plus that
 * name. A new list is built on each call, in a fixed order.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Collections.Generic;

namespace GARRERIA.Base.Dar.Object
{
    public class RoomStatusToBind
    {
        /// <summary>
        /// Housekeeping states in the order Clean, Dirty, Inspected, OutOfOrder. For Dirty, the
        /// value is "Dirty" and the lookup key is "ROOM_STATUS_Dirty". ftsmain is dereferenced
        /// without a check, so a null argument throws.
        /// </summary>
        public static List<ItemCombobox> GetRoomStatusList1(GARRERIAMain ftsmain)
        {

            List<ItemCombobox> list = new List<ItemCombobox>();
            RoomStatus status = RoomStatus.Clean;
            list.Add(new ItemCombobox(status.ToString(), ftsmain.MsgManager.Localize("ROOM_STATUS_" + status.ToString())));
            status = RoomStatus.Dirty;
            list.Add(new ItemCombobox(status.ToString(), ftsmain.MsgManager.Localize("ROOM_STATUS_" + status.ToString())));
            status = RoomStatus.Inspected;
            list.Add(new ItemCombobox(status.ToString(), ftsmain.MsgManager.Localize("ROOM_STATUS_" + status.ToString())));
            status = RoomStatus.OutOfOrder;
            list.Add(new ItemCombobox(status.ToString(), ftsmain.MsgManager.Localize("ROOM_STATUS_" + status.ToString())));
            return list;
        }

        /// <summary>
        /// Occupancy states Vacant and Occupied, looked up with the FO_STATUS_ prefix instead, for
        /// example "FO_STATUS_Vacant".
        /// </summary>
        public static List<ItemCombobox> GetRoomStatusList2(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> list = new List<ItemCombobox>();
            RoomStatus status = RoomStatus.Vacant;
            list.Add(new ItemCombobox(status.ToString(), ftsmain.MsgManager.Localize("FO_STATUS_" + status.ToString())));
            status = RoomStatus.Occupied;
            list.Add(new ItemCombobox(status.ToString(), ftsmain.MsgManager.Localize("FO_STATUS_" + status.ToString())));
            return list;
        }

        /// <summary>
        /// Gives the same entries and keys as GetRoomStatusList1, minus OutOfOrder.
        /// </summary>
        public static List<ItemCombobox> GetRoomStatusList3(GARRERIAMain ftsmain)
        {

            List<ItemCombobox> list = new List<ItemCombobox>();
            RoomStatus status = RoomStatus.Clean;
            list.Add(new ItemCombobox(status.ToString(), ftsmain.MsgManager.Localize("ROOM_STATUS_" + status.ToString())));
            status = RoomStatus.Dirty;
            list.Add(new ItemCombobox(status.ToString(), ftsmain.MsgManager.Localize("ROOM_STATUS_" + status.ToString())));
            status = RoomStatus.Inspected;
            list.Add(new ItemCombobox(status.ToString(), ftsmain.MsgManager.Localize("ROOM_STATUS_" + status.ToString())));
            return list;
        }
    }
}
