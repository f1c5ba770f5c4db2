using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelUI.Controls
{
    /// <summary>
    /// The hotel map at run time (FrmMainMap): one page per floor (DM_FLOOR) with each room drawn
    /// where FrmMapDesign placed it (the ROOM_NAME, X, Y, WIDTH and HEIGHT rows of DM_MAPINFO).
    /// No file of the first commit holds this control; it is written from its caller and from the
    /// map that FrmMapDesign saves.
    /// </summary>
    public class MapRuntime : UserControl
    {
        private GARRERIAMain mGARRERIAMain;
        private TabControl tabFloors;

        public MapRuntime()
        {
            tabFloors = new TabControl();
            tabFloors.Dock = DockStyle.Fill;
            this.Controls.Add(tabFloors);
        }

        public void Set(GARRERIAMain ftsmain)
        {
            mGARRERIAMain = ftsmain;
        }

        /// <summary>
        /// Shows the map of every floor.
        /// </summary>
        public void LoadLayout()
        {
            LoadFloors();
        }

        public void LoadFloors()
        {
            tabFloors.TabPages.Clear();
            Dm_Mapinfo floors = new Dm_Mapinfo(mGARRERIAMain, string.Empty);
            foreach (DataRow floor in floors.DataSet.Tables["DM_FLOOR"].Rows)
            {
                TabPage page = new TabPage(floor["FLOOR_NAME"].ToString());
                page.Name = floor["FLOOR_ID"].ToString();
                page.AutoScroll = true;
                LoadRooms(page, new Dm_Mapinfo(mGARRERIAMain, page.Name));
                tabFloors.TabPages.Add(page);
            }
        }

        private void LoadRooms(TabPage page, Dm_Mapinfo map)
        {
            foreach (DataRow row in map.DataTable.Rows)
            {
                string roomId = row["ROOM_ID"].ToString();
                Control room = page.Controls[roomId];
                if (room == null)
                {
                    room = new Label();
                    room.Name = roomId;
                    room.Text = roomId;
                    ((Label)room).BorderStyle = BorderStyle.FixedSingle;
                    ((Label)room).TextAlign = ContentAlignment.MiddleCenter;
                    page.Controls.Add(room);
                }
                string propertyValue = row["PROPERTY_VALUE"].ToString();
                switch (row["PROPERTY_NAME"].ToString())
                {
                    case "ROOM_NAME":
                        room.Text = propertyValue;
                        break;
                    case "X":
                        room.Left = Convert.ToInt32(propertyValue);
                        break;
                    case "Y":
                        room.Top = Convert.ToInt32(propertyValue);
                        break;
                    case "WIDTH":
                        room.Width = Convert.ToInt32(propertyValue);
                        break;
                    case "HEIGHT":
                        room.Height = Convert.ToInt32(propertyValue);
                        break;
                }
            }
        }
    }
}
