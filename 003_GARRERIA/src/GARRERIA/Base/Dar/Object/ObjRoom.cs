using System;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;

namespace GARRERIA.Base.Dar.Object
{
    /// <summary>
    /// A room tile of the hotel map (FrmDm_Room_List, FrmMapDesign and its design surface): named by
    /// ROOM_ID, it shows Room_Name over the colour of its room class. No file of the first commit
    /// holds it; it is written from its callers. The status colours (GetStatusColor) appear in no
    /// file of the tree, so that member is left out.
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

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, mRoom_Name, this.Font, this.ClientRectangle, this.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
