/*
 * Lets a user lay out rooms on floor plans and save them. The constructor loads the map-info data,
 * adds one navigation item per non-deleted floor and sets up a design surface with the room
 * classes and a room-ID mask. Clicking a floor can save or discard edits to the open floor. It
 * then shows the new floor's background, loads that floor's data and rebuilds ObjRoom controls
 * from per-room property rows. Saving, from the designer's save event or on closing, rewrites
 * DM_ROOM rows and property rows from the surface's controls. mDm_Mapinfo.FloorId is the shared
 * state that picks the floor for both loading and saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Docking;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Dar;
using GARRERIA.Base.Dar.Object;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmMapDesign : GARRERIAForm
    {
        #region Members objects
        GARRERIAMain mGarreriaMain;
        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraNavBar.NavBarControl navBarMain;
        private DevExpress.XtraNavBar.NavBarGroup navBarArea;
        private GARRERIAShadowPanel palDesign;
        /// <summary>
        /// Holds the DM_ROOM, DM_FLOOR and DM_ROOM_CLASS tables in its DataSet plus a DataTable of
        /// property rows keyed by ROOM_ID and PROPERTY_NAME.
        /// </summary>
        private GARRERIA.ShareBusiness.Hotel.Dm_Mapinfo mDm_Mapinfo;
        private ImageCollection imgList;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraBars.Docking.DockPanel dockArea;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DARDesignObject mDesignObject;


        public FrmMapDesign()
        {
            InitializeComponent();
        }

        public FrmMapDesign(GARRERIAMain ftsmain)
        {
            mGarreriaMain = ftsmain;
            MdiParent = GARRERIAMainForm.ApplicationMainWindow;
            InitializeComponent();
            navBarMain.View = new CustomSkinNavPaneViewInfoRegistrator();
            // LoadData must run first because LoadFloor and LoadDesign both read tables from
            // mDm_Mapinfo.DataSet.
            LoadData();
            LoadFloor();
            LoadDesign();
            CenterToMainForm(GARRERIAMainForm.ApplicationMainWindow);

            mGarreriaMain.SecurityManager.CheckSecurity(GARRERIAFunctionCollection.DM_ROOM, DataAction.ExecuteAction);
        }


        #region Private methods
        private void LoadData()
        {
            mDm_Mapinfo = new Dm_Mapinfo(mGarreriaMain, string.Empty);
        }
        private void LoadDesign()
        {
            mDesignObject = new DARDesignObject();
            mDesignObject.Dock = DockStyle.Fill;
            mDesignObject.darToolBox.View = new CustomSkinNavPaneViewInfoRegistrator();
            mDesignObject.SaveDesign += new SaveDesignEventHandler(mDesignObject_SaveDesign);
            palDesign.Controls.Add(mDesignObject);
            // Each room class becomes an id/name pair for the designer; the string casts throw if
            // either column holds DBNull.
            ArrayList roomClassIds = new ArrayList();
            foreach (DataRow row in mDm_Mapinfo.DataSet.Tables["DM_ROOM_CLASS"].Rows)
            {
                roomClassIds.Add(new ItemCombobox((string)row["ROOM_CLASS_ID"], (string)row["ROOM_CLASS_NAME"]));
            }

            mDesignObject.SetRoomClassId(roomClassIds);
            mDesignObject.SetMaskRoomId(mGarreriaMain.IdManager.BuildCode(mDm_Mapinfo.DataSet.Tables["DM_ROOM"], "DM_ROOM"));
        }
        private void LoadFloor()
        {
            NavBarItem item;

            foreach (DataRow row in mDm_Mapinfo.DataSet.Tables["DM_FLOOR"].Rows)
            {
                // Rows marked deleted are skipped because reading their fields throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    item = new NavBarItem();
                    item.Caption = (string)row["FLOOR_NAME"];
                    item.LargeImageIndex = 0;
                    // The item's Name carries FLOOR_ID, later copied into FloorId, and its Tag
                    // carries the background image bytes or DBNull.
                    item.Name = (string)row["FLOOR_ID"];
                    item.Tag = row["BACK_GROUND_IMAGE"];
                    item.SmallImageIndex = 0;
                    item.LinkClicked += new NavBarLinkEventHandler(item_LinkClicked);
                    navBarMain.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] { item });
                    navBarArea.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] { new NavBarItemLink(item) });
                }
            }
        }
        private void SaveChanges()
        {
            // Without a selected floor there is nothing to save.
            if (mDm_Mapinfo.FloorId == string.Empty) return;
            // Collects the IDs of rooms on the current floor. Each room still on the surface is
            // removed from the set below, and whatever remains is deleted. Example: the floor has
            // 101, 102 and 103 and the surface shows 101, 103 and 104; 104 gets a new row, and 102
            // is left in the set and deleted.
            Hashtable roomIds = new Hashtable();
            bool isNew;
            foreach (DataRow item in mDm_Mapinfo.DataSet.Tables["DM_ROOM"].Rows)
            {
                // The floor match ignores case and surrounding spaces, the same test used when
                // selecting rows to delete.
                if (item.RowState != DataRowState.Deleted && item["FLOOR_ID"].ToString().Trim().ToUpper() == mDm_Mapinfo.FloorId.Trim().ToUpper())
                    roomIds.Add(item["ROOM_ID"], item["ROOM_ID"]);
            }

            mDm_Mapinfo.DeleteAll();
            // Every control on the design root is cast to ObjRoom, so any other control type there
            // throws InvalidCastException.
            foreach (ObjRoom item in mDesignObject.Host.RootComponent.Controls)
            {
                // Find uses DM_ROOM's primary key, and each control's Name is its ROOM_ID.
                DataRow rowRoom = mDm_Mapinfo.DataSet.Tables["DM_ROOM"].Rows.Find(item.Name);
                isNew = false;
                if (rowRoom == null)
                {
                    isNew = true;
                    rowRoom = mDm_Mapinfo.DataSet.Tables["DM_ROOM"].NewRow();
                    rowRoom["ROOM_ID"] = item.Name;
                }
                else
                {
                    // An existing room stays, so it is taken out of the delete set.
                    roomIds.Remove(item.Name);
                }
                rowRoom["ROOM_NAME"] = item.Room_Name;
                // A room found under another floor is reassigned to the current one.
                rowRoom["FLOOR_ID"] = mDm_Mapinfo.FloorId;
                rowRoom["ROOM_CLASS_ID"] = item.Room_Class_Id;
                rowRoom["PHONE_EXTENSION"] = item.Phone_Extension;
                rowRoom["ACTIVE"] = 1;
                rowRoom["USER_ID"] = @mGarreriaMain.UserInfo.UserID;
                rowRoom.EndEdit();

                if (isNew)
                {
                    // A new row is added only after all its fields are filled.
                    mDm_Mapinfo.DataSet.Tables["DM_ROOM"].Rows.Add(rowRoom);
                }

                DataRow row;

                // Five property rows are written per room: ROOM_NAME, X, Y, WIDTH and HEIGHT.
                // These are the names LoadMap's switch reads back.
                row = mDm_Mapinfo.AddNew();
                row["ROOM_ID"] = item.Name;
                row["PROPERTY_NAME"] = "ROOM_NAME";
                row["PROPERTY_VALUE"] = item.Room_Name;
                row["USER_ID"] = mGarreriaMain.UserInfo.UserID;
                row.EndEdit();

                row = mDm_Mapinfo.AddNew();
                row["ROOM_ID"] = item.Name;
                row["PROPERTY_NAME"] = "X";
                row["PROPERTY_VALUE"] = item.Location.X;
                row["USER_ID"] = mGarreriaMain.UserInfo.UserID;
                row.EndEdit();


                row = mDm_Mapinfo.AddNew();
                row["ROOM_ID"] = item.Name;
                row["PROPERTY_NAME"] = "Y";
                row["PROPERTY_VALUE"] = item.Location.Y;
                row["USER_ID"] = mGarreriaMain.UserInfo.UserID;
                row.EndEdit();

                row = mDm_Mapinfo.AddNew();
                row["ROOM_ID"] = item.Name;
                row["PROPERTY_NAME"] = "WIDTH";
                row["PROPERTY_VALUE"] = item.Width;
                row["USER_ID"] = mGarreriaMain.UserInfo.UserID;
                row.EndEdit();

                row = mDm_Mapinfo.AddNew();
                row["ROOM_ID"] = item.Name;
                row["PROPERTY_NAME"] = "HEIGHT";
                row["PROPERTY_VALUE"] = item.Height;
                row["USER_ID"] = mGarreriaMain.UserInfo.UserID;
                row.EndEdit();
            }

            // select all row need to be deleted
            List<DataRow> listRows = new List<DataRow>();
            // Rows to delete are gathered first and deleted in a separate loop, so the Rows
            // collection is not changed while it is being enumerated.
            foreach (DataRow item in mDm_Mapinfo.DataSet.Tables["DM_ROOM"].Rows)
            {
                if (item.RowState != DataRowState.Deleted && item["FLOOR_ID"].ToString().Trim().ToUpper() == mDm_Mapinfo.FloorId.Trim().ToUpper() && roomIds.ContainsKey(item["ROOM_ID"]))
                {
                    listRows.Add(item);
                }
            }

            // delete selected row
            foreach (DataRow row in listRows)
            {
                row.Delete();
            }
            // update data
            mDm_Mapinfo.UpdateData();
        }
        private void LoadMap()
        {
            // Records the rooms that already have a control, so the first property row of a room
            // creates its control and later rows look it up by Name.
            Hashtable tableAddedRoom = new Hashtable();
            ObjRoom mLocation = null;
            foreach (DataRow row in mDm_Mapinfo.DataTable.Rows)
            {
                string roomId = (string)row["ROOM_ID"];
                if (!tableAddedRoom.ContainsKey(roomId))
                {
                    tableAddedRoom.Add(roomId, roomId);
                    DataRow rowLocation = mDm_Mapinfo.DataSet.Tables["DM_ROOM"].Rows.Find(new object[] { roomId });
                    if (rowLocation != null)
                    {
                        // The 1x1 size at (1,1) is only a starting value; the X, Y, WIDTH and
                        // HEIGHT rows then set the real bounds.
                        mLocation = (ObjRoom)mDesignObject.DARDesigner.DARDesignSurface.CreateControl(typeof(ObjRoom), new Size(1, 1), new Point(1, 1));
                        mLocation.Name = roomId;
                        mLocation.Room_Name = (string)rowLocation["ROOM_NAME"];
                        mLocation.Room_Class_Id = (string)rowLocation["ROOM_CLASS_ID"];
                        mLocation.Phone_Extension = (string)rowLocation["PHONE_EXTENSION"];
                    }
                }
                else
                {
                    // Finds the control created earlier, using the Name set from ROOM_ID.
                    mLocation = (ObjRoom)mDesignObject.Host.RootComponent.Controls[roomId];
                }
                if (mLocation != null)
                {
                    // Each row sets one property, and names outside these five are ignored.
                    // Example: rows X=120 then Y=40 move the control first to (120, 1) and then to
                    // (120, 40).
                    switch (row["PROPERTY_NAME"].ToString().Trim().ToUpper())
                    {
                        case "ROOM_NAME":
                            mLocation.Text = row["PROPERTY_VALUE"].ToString();
                            break;
                        case "X":
                            mLocation.Location = new Point(Convert.ToInt32(row["PROPERTY_VALUE"]), mLocation.Location.Y);
                            break;
                        case "Y":
                            mLocation.Location = new Point(mLocation.Location.X, Convert.ToInt32(row["PROPERTY_VALUE"]));
                            break;
                        case "WIDTH":
                            mLocation.Width = Convert.ToInt32(row["PROPERTY_VALUE"]);
                            break;
                        case "HEIGHT":
                            mLocation.Height = Convert.ToInt32(row["PROPERTY_VALUE"]);
                            break;

                    }
                }
            }
            // The undo engine is switched on only once the whole map has been rebuilt.
            mDesignObject.DARDesigner.UndoEngine.Enabled = true;
        }
        #endregion

        #region Events
        private void item_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            try
            {
                // Before switching floors, pending edits are saved on Yes. On No, only the DM_ROOM
                // table's changes are rolled back.
                if (mDesignObject != null && mDesignObject.Active && mDesignObject.IsChanged)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(mGarreriaMain.MsgManager.Localize("DO_YOU_WANT_SAVE_CHANGES")) == DialogResult.Yes)
                    {
                        SaveChanges();
                    }
                    else
                    {
                        mDm_Mapinfo.DataSet.Tables["DM_ROOM"].RejectChanges();
                    }
                }
                NavBarItem item = (NavBarItem)sender;

                // DBNull in the Tag means the floor has no background image; otherwise the bytes
                // are turned into an image.
                mDesignObject.PrepareDesignSurface(item.Tag == DBNull.Value ? null : ByteImageConverter.FromByteArray((byte[])item.Tag));
                // FloorId must be set before LoadData so the property rows loaded, and any later
                // save, belong to the clicked floor.
                mDm_Mapinfo.FloorId = item.Name;
                mDm_Mapinfo.LoadData();
                LoadMap();
            }
            catch (Exception ex)
            {
                // Any failure while switching floors is passed to the exception manager and the
                // form stays open.
                mGarreriaMain.ExceptionManager.ProcessException(ex);
            }
        }

        void mDesignObject_SaveDesign(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                SaveChanges();
            }
            catch (Exception ex)
            {
                // Setting Cancel tells the design object that the save did not succeed.
                e.Cancel = true;
                mGarreriaMain.ExceptionManager.ProcessException(ex);
            }
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                base.OnClosing(e);
                bool isSaveDesign = true;
                try
                {
                    // Probes the designer host; if reading the controls throws, the save prompt on
                    // closing is skipped.
                    int i = mDesignObject.Host.RootComponent.Controls.Count;
                }
                catch
                {
                    isSaveDesign = false;
                }
                if (mDesignObject != null && mDesignObject.IsChanged && isSaveDesign)
                {
                    if (GARRERIAMessageBox.ShowYesNoMessage(mGarreriaMain.MsgManager.Localize("DO_YOU_WANT_SAVE_CHANGES")) == DialogResult.Yes)
                    {
                        SaveChanges();
                    }
                }

            }
            catch (GARRERIAException ex)
            {
                // Only GARRERIAException keeps the form open; other exceptions are not caught here.
                e.Cancel = true;
                mGarreriaMain.ExceptionManager.ProcessException(ex);

            }
        }

        private void CenterToMainForm(DevExpress.XtraEditors.XtraForm mainForm)
        {
            // Centres on the main form. Example: main form 1000x800 at (50,20) and this form
            // 400x300 gives ((1000-400)/2+50, (800-300)/2+20) = (350, 270).
            this.Location = new Point((mainForm.Width - this.Width) / 2 + mainForm.Location.X, (mainForm.Height - this.Height) / 2 + mainForm.Location.Y);
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GARRERIA.HotelUI.Hotel.FrmMapDesign));
            this.navBarMain = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarArea = new DevExpress.XtraNavBar.NavBarGroup();
            this.imgList = new DevExpress.Utils.ImageCollection();
            this.palDesign = new GARRERIA.Base.Controls.GARRERIAShadowPanel();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager();
            this.dockArea = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            ((System.ComponentModel.ISupportInitialize)(this.navBarMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.palDesign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.dockArea.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarMain
            // 
            this.navBarMain.ActiveGroup = this.navBarArea;
            this.navBarMain.BackColor = System.Drawing.Color.Transparent;
            this.navBarMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.navBarMain.ContentButtonHint = null;
            resources.ApplyResources(this.navBarMain, "navBarMain");
            this.navBarMain.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarArea});
            this.navBarMain.HideGroupCaptions = true;
            this.navBarMain.LargeImages = this.imgList;
            this.navBarMain.Name = "navBarMain";
            this.navBarMain.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarMain.OptionsNavPane.ShowExpandButton = false;
            this.navBarMain.OptionsNavPane.ShowOverflowPanel = false;
            this.navBarMain.OptionsNavPane.ShowSplitter = false;
            this.navBarMain.SkinExplorerBarViewScrollStyle = DevExpress.XtraNavBar.SkinExplorerBarViewScrollStyle.ScrollUpDown;
            this.navBarMain.SmallImages = this.imgList;
            this.navBarMain.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            // 
            // navBarArea
            // 
            resources.ApplyResources(this.navBarArea, "navBarArea");
            this.navBarArea.Expanded = true;
            this.navBarArea.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.navBarArea.Name = "navBarArea";
            this.navBarArea.NavigationPaneVisible = false;
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgList.ImageStream")));
            // 
            // palDesign
            // 
            this.palDesign.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.palDesign, "palDesign");
            this.palDesign.Name = "palDesign";
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockArea});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockArea
            // 
            this.dockArea.Controls.Add(this.dockPanel1_Container);
            this.dockArea.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockArea.FloatSize = new System.Drawing.Size(170, 200);
            this.dockArea.ID = new System.Guid("677bc54a-4c25-4333-8700-ff19caa52f7f");
            resources.ApplyResources(this.dockArea, "dockArea");
            this.dockArea.Name = "dockArea";
            this.dockArea.Options.ShowCloseButton = false;
            this.dockArea.OriginalSize = new System.Drawing.Size(200, 200);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.navBarMain);
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // FrmMapDesign
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.palDesign);
            this.Controls.Add(this.dockArea);
            this.Name = "FrmMapDesign";
            ((System.ComponentModel.ISupportInitialize)(this.navBarMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.palDesign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.dockArea.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

}
