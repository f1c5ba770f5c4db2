/*
 * Holds per-room display state and the payloads of two room events. RoomInfo is a mutable set of
 * properties whose fields start as empty strings, false flags, a Vacant status and a null key. The
 * two EventArgs classes take every value in their constructors and expose it through getters only.
 * The folio key is typed as object, so readers must cast it back to whatever type was stored.
 */
using System;

using GARRERIA.Global;
namespace GARRERIA.Base.Dar.Object
{
    public class RoomInfo
    {        
        /// <summary>
        /// Each property reads and writes its field directly with no checks, so a caller can
        /// replace these empty-string defaults with null.
        /// </summary>
        private string mGuest_Name = String.Empty;
        private string mOther_Guest_Name = String.Empty;
        private bool mIs_Message =false;
        private bool mIs_Alarm =false;
        private bool mIs_Hourly = false;
        private RoomStatus mStatus = RoomStatus.Vacant;
        /// <summary>
        /// Unlike in the event classes, the key starts as null here, so code reading an unset
        /// RoomInfo must handle null rather than Guid.Empty.
        /// </summary>
        private object mPr_Key_Folio = null;        
        /// <summary>
        /// Arrival time is kept as text; nothing here parses or validates it.
        /// </summary>
        private string mArrive_Time = String.Empty;        

        public RoomInfo()
        {        
        }

        public string Guest_Name
        {
            get { return mGuest_Name; }
            set { mGuest_Name = value; }
        }

        public string Other_Guest_Name
        {
            get { return mOther_Guest_Name; }
            set { mOther_Guest_Name = value; }
        }

        public bool Is_Message
        {
            get { return mIs_Message; }
            set { mIs_Message = value; }
        }

        public bool Is_Alarm
        {
            get { return mIs_Alarm; }
            set { mIs_Alarm = value; }
        }

        public bool Is_Hourly
        {
            get { return mIs_Hourly; }
            set { mIs_Hourly = value; }
        }

        public RoomStatus Status
        {
            get { return mStatus; }
            set { mStatus = value; }
        }

        public object Pr_Key_Folio
        {
            get { return mPr_Key_Folio; }
            set { mPr_Key_Folio = value; }
        }

        public string Arrive_Time
        {
            get { return mArrive_Time; }
            set { mArrive_Time = value; }
        }
    }

    public class MoveRoomEventArgs : EventArgs
    {
        private string mGuest = string.Empty;
        private string mFrom_Room = string.Empty;
        private string mTo_Room = string.Empty;        
        /// <summary>
        /// This boxed Guid.Empty is always overwritten by the only constructor, so passing null
        /// yields a null key, not Guid.Empty.
        /// </summary>
        private object mPr_Key_Folio = System.Guid.Empty;        
        private string mFrom_Room_Class = string.Empty;
        private string mTo_Room_Class = string.Empty;

        /// <summary>
        /// Arguments are stored as given, with no null or equality checks, and no setters exist, so
        /// the values cannot change after construction.
        /// </summary>
        public MoveRoomEventArgs(string guest, string from_room, string to_room, string from_room_class, string to_room_class, object pr_key_folio)
        {            
            this.mGuest = guest;
            this.mFrom_Room = from_room;
            this.mTo_Room = to_room;
            this.mFrom_Room_Class = from_room_class;
            this.mTo_Room_Class = to_room_class;
            this.mPr_Key_Folio = pr_key_folio;            
        }

        public string Guest 
        {
            get { return mGuest; }
        }

        public string From_Room
        {
            get { return mFrom_Room; }
        }

        public string To_Room
        {
            get { return mTo_Room; }
        }
     
        public string From_Room_Class
        {
            get { return mFrom_Room_Class; }
        }

        public string To_Room_Class
        {
            get { return mTo_Room_Class; }
        }

        public object Pr_Key_Folio
        {
            get { return mPr_Key_Folio; }
        }
    }

    public class RoomDoubleClickEventArgs : EventArgs
    {
        /// <summary>
        /// As in MoveRoomEventArgs, the constructor always replaces this default.
        /// </summary>
        private object mPr_Key_Folio = System.Guid.Empty;        

        public RoomDoubleClickEventArgs(object pr_key_folio)
        {
            this.mPr_Key_Folio = pr_key_folio;
        }
        public object Pr_Key_Folio
        {
            get { return mPr_Key_Folio; }
        }
    }    
}
