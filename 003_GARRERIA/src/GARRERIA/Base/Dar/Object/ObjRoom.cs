using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Dar.Object
{
    /// <summary>
    /// A room tile of the hotel map (FrmDm_Room_List, FrmMapDesign and its design surface): named by
    /// ROOM_ID, it shows Room_Name over the colour of its room class. No file of the first commit
    /// holds it; it is written from its callers.
    /// </summary>
    public class ObjRoom : UserControl
    {
        private string mRoom_Name = string.Empty;
        private string mRoom_Class_Id = string.Empty;
        private string mPhone_Extension = string.Empty;
        private Color mRoom_Class_Color = Color.SpringGreen;
        private bool mAllowDrag = true;
        private GARRERIAMain mGarreriaMain;

        public ObjRoom()
        {
            this.BorderStyle = BorderStyle.FixedSingle;
            this.BackColor = mRoom_Class_Color;
            this.Size = new Size(60, 40);
        }

        /// <summary>Gives the tile the main object of the program.</summary>
        public void Set(GARRERIAMain garreriamain)
        {
            mGarreriaMain = garreriamain;
        }

        public string Room_Name
        {
            get { return mRoom_Name; }
            set { mRoom_Name = value ?? string.Empty; this.Invalidate(); }
        }

        public string Room_Class_Id
        {
            get { return mRoom_Class_Id; }
            set { mRoom_Class_Id = value ?? string.Empty; }
        }

        public string Phone_Extension
        {
            get { return mPhone_Extension; }
            set { mPhone_Extension = value ?? string.Empty; }
        }

        public Color Room_Class_Color
        {
            get { return mRoom_Class_Color; }
            set { mRoom_Class_Color = value; this.BackColor = value; }
        }

        /// <summary>Whether the tile may be dragged on the map.</summary>
        public bool AllowDrag
        {
            get { return mAllowDrag; }
            set { mAllowDrag = value; }
        }

        /// <summary>
        /// The colour of a room status on the room map, its legend and the status grid. The tree
        /// holds no palette, so the plainest one: occupied red, booked or due yellow, dirty orange,
        /// out of order grey, day use light blue, vacant and ready light green.
        /// </summary>
        public static Color GetStatusColor(RoomStatus status)
        {
            switch (status)
            {
                case RoomStatus.Occupied: case RoomStatus.Occ: case RoomStatus.OCC: case RoomStatus.FO_OCCCUPIED:
                case RoomStatus.CrnOccup: case RoomStatus.C_IN: case RoomStatus.CHECK_IN: case RoomStatus.CHECK_IN_NO_CHARGE:
                case RoomStatus.MultiStays:
                    return Color.Red;
                case RoomStatus.Reserved: case RoomStatus.RSV: case RoomStatus.DueIn: case RoomStatus.DueOut:
                case RoomStatus.L_O_ARR: case RoomStatus.DayUseRserved: case RoomStatus.Contact:
                    return Color.Yellow;
                case RoomStatus.Dirty: case RoomStatus.DIRTY: case RoomStatus.D: case RoomStatus.VACANT_DIRTY:
                case RoomStatus.Vaccant_and_Un_Clean: case RoomStatus.N_READY:
                    return Color.Orange;
                case RoomStatus.OutOfOrder: case RoomStatus.OUT_OF_ORDER: case RoomStatus.O_O_O: case RoomStatus.OutOfService:
                case RoomStatus.Rot:
                    return Color.Gray;
                case RoomStatus.DayUse: case RoomStatus.Day_Use:
                    return Color.LightBlue;
                case RoomStatus.All:
                    return Color.White;
                default:
                    return Color.LightGreen;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, mRoom_Name, this.Font, this.ClientRectangle, this.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
