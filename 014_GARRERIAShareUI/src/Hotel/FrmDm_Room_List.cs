/*
 * Lists hotel rooms in a grid and, once LoadFloors runs, shows one tab per floor above a map panel
 * of room tiles. Choosing a floor tab filters the grid to that floor, recomputes tile sizes from
 * system variables, and rebuilds that floor's tiles. Record-change and delete callbacks from the
 * base list keep the tiles in step with grid edits. All of these share the selected floor id,
 * background image and tile size held in the fields below. Room and room-class lookups go through
 * DataObject.DataSet, so DM_ROOM, DM_ROOM_CLASS and DM_FLOOR must be loaded there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.ShareBusiness.Hotel;
using System.Drawing;
using DevExpress.XtraTab;
using GARRERIA.ShareUI.Common;
using GARRERIA.Base.Layout;
using GARRERIA.Base.Dar.Object;
using DevExpress.XtraEditors.Controls;

namespace GARRERIA.ShareUI.Hotel
{
    public partial class FrmDm_Room_List : FrmDataList
    {
        /// <summary>
        /// Floor id of the selected tab. It stays empty until a tab is selected, so no room matches
        /// it before then.
        /// </summary>
        private string mCFloor_Id = string.Empty;
        /// <summary>
        /// Background for palMap, taken from the selected tab's Tag, or null when the floor has no
        /// image.
        /// </summary>
        private Image mCBackGroundImage;
        /// <summary>
        /// Placeholder size. CalcLayout replaces it with the map area below the tab strip.
        /// </summary>
        private Size mClientSize = new Size(1, 1);
        /// <summary>
        /// Tile width and height. These defaults apply only until CalcLayout first runs on a tab
        /// change.
        /// </summary>
        private int mRoomWidth = 172;
        private int mRoomHeight = 86;

        public FrmDm_Room_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The DataTable variant also hides the new, edit, delete, edit-list, export and help
        /// toolbar items, so this form is view-only.
        /// </summary>
        public FrmDm_Room_List(GARRERIAMain ftsmain, DataTable datatable)
            : base(ftsmain, datatable)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();

            toolbar.NewVisible = BarItemVisibility.Never;
            toolbar.EditVisible = BarItemVisibility.Never;
            toolbar.DeleteVisible = BarItemVisibility.Never;
            toolbar.EditListVisible = BarItemVisibility.Never;
            toolbar.ExportExcelVisible = BarItemVisibility.Never;
            toolbar.HelpVisible = BarItemVisibility.Never;
        }

        public FrmDm_Room_List(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_ROOM")
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        public FrmDm_Room_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool alowempty)
            : base(ftsmain, ds, tablename, condition, val, alowempty)
        {
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
        }

        /// <summary>
        /// In SELECT mode the room object is built over the DataSet the form was given. Otherwise
        /// it loads its own data.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == ListMode.SELECT)
            {
                DataObject = new Dm_Room(GARRERIAMain, DataSet);
            }
            else
            {
                DataObject = new Dm_Room(GARRERIAMain);
            }
        }

        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("ROOM_ID"), true);
            grid.SetTextColumn(DataObject.GetFieldInfo("ROOM_NAME"), false);
            // The combo columns read DM_ROOM_CLASS and DM_FLOOR from the same DataSet, so those
            // tables must be present before binding.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_CLASS_ID"), DataObject.DataSet.Tables["DM_ROOM_CLASS"], "ROOM_CLASS_NAME", "ROOM_CLASS_ID", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("FLOOR_ID"), DataObject.DataSet.Tables["DM_FLOOR"], "FLOOR_NAME", "FLOOR_ID", ComboComType.NameOnly, true);
            grid.SetTextColumn(DataObject.GetFieldInfo("PHONE_EXTENSION"), false);
            grid.SetCheckColumn(DataObject.GetFieldInfo("ACTIVE"));
            grid.SetTextColumn(DataObject.GetFieldInfo("USER_ID"), false);
            grid.BindData();
        }

        /// <summary>
        /// Only a new record gets mCFloor_Id as an extra argument to the editor. Edits of existing
        /// rooms do not.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            if (isnew)
            {
                frmDataEditDetail = new FrmDm_Room_EditDetail(GARRERIAMain, this, isnew, true, id, Condition, mCFloor_Id);
            }
            else
            {
                frmDataEditDetail = new FrmDm_Room_EditDetail(GARRERIAMain, this, isnew, true, id, Condition);
            }
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Sets up a flow layout on palMap with 4-pixel margins and gaps. The same 4 px per gap is
        /// what CalcLayout subtracts when sizing tiles.
        /// </summary>
        private void LayoutItems()
        {
            FlowLayout fl = new FlowLayout();
            fl.TopMargin = 4;
            fl.BottomMargin = 4;
            fl.HorzNearMargin = 4;
            fl.HorzFarMargin = 4;
            fl.HGap = 4;
            fl.VGap = 4;
            fl.Alignment = FlowAlignment.Near;
            fl.ContainerControl = palMap;
            fl.AutoHeight = false;
            fl.AutoLayout = true;
        }

        /// <summary>
        /// Turns the plain list into the floor-map view: maximises the form, shows the right pane
        /// and fixes its splitter. The grid loses its filter row, filter panel and footer, because
        /// the tab now drives filtering.
        /// </summary>
        public void LoadFloors()
        {
            WindowState = FormWindowState.Maximized;
            palRight.Visible = true;
            splitRight.Visible = true;
            splitRight.Enabled = false;

            LayoutItems();

            //Config grid            
            grid.ViewGrid.RowCellStyle += new RowCellStyleEventHandler(ViewGrid_RowCellStyle);
            grid.ViewGrid.OptionsView.ShowAutoFilterRow = false;
            grid.ViewGrid.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            grid.ViewGrid.OptionsView.ShowFooter = false;

            bool firsttime = true;
            // Each DM_FLOOR row becomes a tab whose Name is the floor id. TabPages order follows
            // the table's row order.
            foreach (DataRow rowfloor in DataObject.DataSet.Tables["DM_FLOOR"].Rows)
            {
                DevExpress.XtraTab.XtraTabPage page = new XtraTabPage();
                page.Name = (string)rowfloor["FLOOR_ID"];
                page.Text = (string)rowfloor["FLOOR_NAME"];
                // The decoded background image is stored in Tag so tabFloor_SelectedPageChanged
                // can apply it without decoding again.
                page.Tag = (rowfloor["BACK_GROUND_IMAGE"] == DBNull.Value) ? null : ByteImageConverter.FromByteArray((byte[])rowfloor["BACK_GROUND_IMAGE"]);

                ((System.ComponentModel.ISupportInitialize)tabFloor).BeginInit();
                tabFloor.TabPages.Add(page);
                ((System.ComponentModel.ISupportInitialize)tabFloor).EndInit();
                // Selecting the first floor raises SelectedPageChanged, which filters the grid and
                // builds that floor's map.
                if (firsttime)
                {
                    firsttime = false;
                    tabFloor.SelectedTabPage = page;
                }
            }
        }

        #region Grid events

        /// <summary>
        /// Paints the room-class cell with its class colour. A class id with no matching
        /// DM_ROOM_CLASS row keeps the default appearance.
        /// </summary>
        private void ViewGrid_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "ROOM_CLASS_ID")
            {
                // Rows.Find needs a primary key on DM_ROOM_CLASS, and it returns null when the key
                // is not found.
                DataRow drow = DataObject.DataSet.Tables["DM_ROOM_CLASS"].Rows.Find(e.CellValue);
                if (drow != null)
                {
                    e.Appearance.BackColor = Functions.String2Color((string)drow["ROOM_CLASS_COLOR"]);
                }
            }
        }
        
        #endregion

        #region Methods        

        /// <summary>
        /// Tính toán các thông số hiển thị
        /// </summary>
        private void CalcLayout()
        {
            // palRight keeps everything except 250 px of the form width. The map is then placed
            // directly under the tab strip at full remaining size.
            this.palRight.Width = this.Width - 250;
            mClientSize = new Size(palRight.Width, palRight.Height - palTop.Height);
            // Clears the previous floor's tiles so LoadMap can start from an empty panel.
            palMap.Controls.Clear();
            palMap.BackgroundImage = mCBackGroundImage;
            palMap.BackgroundImageLayout = ImageLayout.None;
            palMap.Width = mClientSize.Width;
            palMap.Height = mClientSize.Height;
            palMap.Location = new Point(0, palTop.Height);
            // Each tile's share is the area minus a 4 px gap on both sides of every tile, divided
            // evenly by the configured counts. With palMap at 950×493, ROOM_ROW_COUNT 5 and
            // ROOM_COLUMN_COUNT 4: width (950−24)/5 = 185, height (493−20)/4 = 118 after integer
            // truncation. A count of 0 makes the integer division throw.
            int width = palMap.Width - 4 * ((Int32)GARRERIAMain.SystemVars.GetSystemVar("ROOM_ROW_COUNT") + 1);
            int height = palMap.Height - 4 * ((Int32)GARRERIAMain.SystemVars.GetSystemVar("ROOM_COLUMN_COUNT") + 1);
            mRoomWidth = width / (Int32)GARRERIAMain.SystemVars.GetSystemVar("ROOM_ROW_COUNT");
            mRoomHeight = height / (Int32)GARRERIAMain.SystemVars.GetSystemVar("ROOM_COLUMN_COUNT");
        }

        #region LoadForm
        /// <summary>
        /// Adds a tile for every DM_ROOM row on the selected floor. It uses the size CalcLayout
        /// just computed, so CalcLayout must run first.
        /// </summary>
        private void LoadMap()
        {
            foreach (DataRow row in DataObject.DataSet.Tables["DM_ROOM"].Rows)
            {
                if ((string)row["FLOOR_ID"] == mCFloor_Id)
                {
                    ObjRoom roomobject = new ObjRoom();
                    roomobject.AllowDrag = false;
                    roomobject.AllowDrop = false;                    
                    // The tile's control Name is the room id, which is how UpdateChangeRecord and
                    // UpdateDeletedRecord find it again.
                    roomobject.Name = (string)row["ROOM_ID"];
                    roomobject.Room_Name = (string)row["ROOM_NAME"];
                    roomobject.Size = new Size(mRoomWidth, mRoomHeight);

                    DataRow rowRoomClass = DataObject.DataSet.Tables["DM_ROOM_CLASS"].Rows.Find(new object[] { row["ROOM_CLASS_ID"] });
                    if (rowRoomClass != null)
                    {
                        roomobject.Room_Class_Color = Functions.String2Color((string)rowRoomClass["ROOM_CLASS_COLOR"]);
                    }
                    else
                    {
                        // Rooms whose class is missing from DM_ROOM_CLASS fall back to
                        // SpringGreen.
                        roomobject.Room_Class_Color = Color.SpringGreen;
                    }
                    roomobject.Room_Class_Id = (string)row["ROOM_CLASS_ID"];

                    ((System.ComponentModel.ISupportInitialize)palMap).BeginInit();
                    palMap.Controls.Add(roomobject);
                    ((System.ComponentModel.ISupportInitialize)palMap).EndInit();
                }
            }
        }       
        #endregion

        private void tabFloor_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            mCFloor_Id = e.Page.Name;
            mCBackGroundImage = e.Page.Tag == null ? null : (Image)e.Page.Tag;

            // The display text uses the column caption and the filter condition uses the field
            // name. The floor id is quoted directly, so an id containing a quote would break the
            // expression.
            string filter = string.Format("[" + grid.ViewGrid.Columns["FLOOR_ID"].Caption + "] = '{0}'", mCFloor_Id);
            grid.ViewGrid.Columns["FLOOR_ID"].FilterInfo = new DevExpress.XtraGrid.Columns.ColumnFilterInfo("[FLOOR_ID] = '" + mCFloor_Id + "'", filter, mCFloor_Id, DevExpress.XtraGrid.Columns.ColumnFilterType.AutoFilter);
            // Order matters: CalcLayout clears the panel and sets the tile size before LoadMap
            // adds tiles at that size.
            CalcLayout();
            LoadMap();
        }

        /// <summary>
        /// Reconciles the tile for a saved row. A changed row is looked up by its original ROOM_ID,
        /// since the key itself may have been edited. The string indexer returns null when no tile
        /// has that name.
        /// </summary>
        public override void UpdateChangeRecord(DataRow row, bool ischanged)
        {
            base.UpdateChangeRecord(row, ischanged);
            ObjRoom roomobject = null;
            if (ischanged)
            {
                roomobject = (ObjRoom)palMap.Controls[(string)row["ROOM_ID", DataRowVersion.Original]];
            }

            // A tile is added only when the room is on the floor being shown.
            if (roomobject == null && (string)row["FLOOR_ID"] != mCFloor_Id)
            {
                return;
            }
            // No tile exists and the room is on the current floor, whether it is new or newly
            // moved here, so one is created as LoadMap would build it.
            if (roomobject == null)
            {
                roomobject = new ObjRoom();
                roomobject.AllowDrag = false;
                roomobject.AllowDrop = false;
                roomobject.Name = (string)row["ROOM_ID"];
                roomobject.Room_Name = (string)row["ROOM_NAME"];
                roomobject.Set(GARRERIAMain);
                roomobject.Size = new Size(mRoomWidth, mRoomHeight);

                DataRow rowRoomClass = DataObject.DataSet.Tables["DM_ROOM_CLASS"].Rows.Find(new object[] { row["ROOM_CLASS_ID"] });
                if (rowRoomClass != null)
                {
                    roomobject.Room_Class_Color = Functions.String2Color((string)rowRoomClass["ROOM_CLASS_COLOR"]);
                }
                else
                {
                    roomobject.Room_Class_Color = Color.SpringGreen;
                }
                roomobject.Room_Class_Id = (string)row["ROOM_CLASS_ID"];

                ((System.ComponentModel.ISupportInitialize)palMap).BeginInit();
                palMap.Controls.Add(roomobject);
                ((System.ComponentModel.ISupportInitialize)palMap).EndInit();
            }
            else
            {
                // An existing tile is refreshed in place while the room stays on this floor. It is
                // removed when the room's floor was changed to another.
                if ((string)row["FLOOR_ID"] == mCFloor_Id)
                {
                    roomobject.Name = (string)row["ROOM_ID"];
                    roomobject.Room_Name = (string)row["ROOM_NAME"];

                    DataRow rowRoomClass = DataObject.DataSet.Tables["DM_ROOM_CLASS"].Rows.Find(new object[] { row["ROOM_CLASS_ID"] });
                    if (rowRoomClass != null)
                    {
                        roomobject.Room_Class_Color = Functions.String2Color((string)rowRoomClass["ROOM_CLASS_COLOR"]);
                    }
                    else
                    {
                        roomobject.Room_Class_Color = Color.SpringGreen;
                    }
                    roomobject.Room_Class_Id = (string)row["ROOM_CLASS_ID"];
                }
                else
                {
                    palMap.Controls.Remove(roomobject);
                }
            }
        }

        public override void UpdateDeletedRecord(object id)
        {
            base.UpdateDeletedRecord(id);
            // Tiles are named by room id, so id.ToString() must give the same text as ROOM_ID. A
            // room on another floor has no tile here and is skipped.
            ObjRoom roomobject = (ObjRoom)palMap.Controls[id.ToString()];
            if (roomobject!=null)
            {
                palMap.Controls.Remove(roomobject);
            }
        }

        public override void NewRecord()
        {
            ShowFormEditor(true);
            // Resizes the row indicator to fit the row count after the editor closes, as a new row
            // may have been added.
            this.grid.SetIndicatorWidth(this.grid.ViewGrid.RowCount);
        }
        #endregion
    }
}
