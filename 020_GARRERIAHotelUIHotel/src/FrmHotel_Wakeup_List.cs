/*
 * Shows wakeup-call records in a grid and opens a dialog to add or edit them. It runs in one of
 * two modes, chosen by whether a folio key is passed in. Without a folio key, Filter builds a
 * query from the guest-name box, the room combo and the status radio buttons. With a folio key, it
 * loads only today's pending calls for guests on that folio, and the filter panel is hidden. The
 * focused-row handler caches the row's key and first name for GetfrmDataEditDetail.
 * UpdateChangeRecord copies the saved row back into the list table and adds the guest names from
 * DM_GUEST.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareUI.Common;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHotel_Wakeup_List : FrmDataList
    {
        /// <summary>
        /// Null selects the general list mode; any other value switches both Filter and new-record
        /// creation to the folio-bound path.
        /// </summary>
        private object mPr_Key_Folio = null;
        /// <summary>
        /// Room id given with the folio key; it is preset on new wakeup records created in folio
        /// mode.
        /// </summary>
        private string mRoom_Id;
        /// <summary>
        /// Key of the focused grid row, updated on each focus change and passed to the edit form.
        /// </summary>
        private object mPr_key;
        /// <summary>
        /// First name of the focused row's guest, handed to the edit form when editing.
        /// </summary>
        private string mFirst_Name;
        /// <summary>
        /// Created on the first new-record request and reused afterwards, so the guest listing is
        /// built only once per form.
        /// </summary>
        private FrmGuest_Listing mFrmguest_listing;
        private System.ComponentModel.IContainer components = null;
        private GARRERIATextCom txtGuestName;
        private GARRERIAComboCom cboRoomId;
        private GARRERIARadioButton radioCompleted;
        private GARRERIARadioButton radioNoanswer;
        private GARRERIARadioButton radioPending;
        private GARRERIARadioButton radioAll;

        #region Contructor
        public FrmHotel_Wakeup_List()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Opens the general list. It binds the grid before the first Filter call, because Filter
        /// ends with grid.BindData. The first Filter uses the designer default, the Pending radio
        /// button.
        /// </summary>
        public FrmHotel_Wakeup_List(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_WAKEUP")
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            BindGrid();
            SetControls();

            ConfigGrid();
            ConfigAction();
            LoadLayout();

            Filter();
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// The folio fields are set before anything else because Filter and GetfrmDataEditDetail
        /// branch on mPr_Key_Folio. The filter panel is hidden because the folio query ignores its
        /// controls.
        /// </summary>
        public FrmHotel_Wakeup_List(GARRERIAMain ftsmain, object pr_key_folio, string room_id)
            : base(ftsmain, "HT_WAKEUP", true)
        {
            mPr_Key_Folio = pr_key_folio;
            mRoom_Id = room_id;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            BindGrid();
            SetControls();

            ConfigGrid();
            ConfigAction();
            LoadLayout();

            // Hides the guest, room and status filters, since they have no effect in folio mode.
            palBottom.Visible = false;

            Filter();
            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>
        /// Unlike the other runtime constructors, this one never calls Filter, so the grid shows
        /// whatever DataObject holds after base construction.
        /// </summary>
        public FrmHotel_Wakeup_List(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            BindGrid();
            SetControls();
            ConfigGrid();
            ConfigAction();
            LoadLayout();

            toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
        }

        #endregion

        #region Method

        public override void LoadData()
        {
            if (Mode == ListMode.LIST)
            {
                // In LIST mode the business object is built with the extra true argument; every
                // other mode uses the one-argument form.
                DataObject = new Ht_Wakeup(GARRERIAMain, true);
            }
            else
                DataObject = new Ht_Wakeup(GARRERIAMain);
        }

        /// <summary>
        /// Maps ROOM_ID and GUEST_ID to display names from the DM_ROOM and DM_GUEST tables, and the
        /// status column to the HotelEnum status list. WAKEUP_TIME is filled in by
        /// ViewGrid_CustomUnboundColumnData. The handlers are attached once per call, and each
        /// constructor calls this method once.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo("PR_KEY"), false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_ID"), DataObject.DataSet.Tables["DM_ROOM"], "ROOM_NAME", "ROOM_ID", ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("GUEST_ID"), DataObject.DataSet.Tables["DM_GUEST"], "GUEST_LAST_NAME", "GUEST_ID", ComboComType.NameOnly, true);
            grid.SetDateColumn(DataObject.GetFieldInfo("WAKEUP_DATE"));
            grid.SetNumberColumn(DataObject.GetFieldInfo("WAKEUP_HOUR"), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo("WAKEUP_MINUTE"), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo("WAKEUP_NOTE"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("WAKEUP_TIME"), false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo("WAKEUP_STATUS"), HotelEnum.WakeupStatusToBind.GetWakeupStatusList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo("GUEST_FIRST_NAME"), false);
            grid.SetTextColumn(DataObject.GetFieldInfo("GUEST_LAST_NAME"), false);
            grid.BindData();
            grid.ViewGrid.FocusedRowChanged += new FocusedRowChangedEventHandler(ViewGrid_FocusedRowChanged);
            grid.ViewGrid.CustomUnboundColumnData += new CustomColumnDataEventHandler(ViewGrid_CustomUnboundColumnData);
        }

        /// <summary>
        /// Builds the WAKEUP_TIME text as hour, colon, minute. For example, hour 7 and minute 30
        /// give Number2String(7) + ":" + Number2String(30). Exceptions are passed to the exception
        /// manager instead of escaping the grid.
        /// </summary>
        void ViewGrid_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            try
            {
                DataRow oRow = grid.ViewGrid.GetDataRow(e.RowHandle);
                // Rows with no backing DataRow are skipped.
                if (oRow == null)
                {
                    return;
                }
                UnboundColumnType type = e.Column.UnboundType;
                if ((type == UnboundColumnType.String) && e.IsGetData)
                {
                    // Only the WAKEUP_TIME column is computed; other unbound string columns get no
                    // value.
                    if (e.Column.FieldName == "WAKEUP_TIME")
                        e.Value = Functions.Number2String(Convert.ToInt32(oRow["WAKEUP_HOUR"])) + ":" + Functions.Number2String(Convert.ToInt32(oRow["WAKEUP_MINUTE"]));
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void ViewGrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                int rowhandle = grid.ViewGrid.FocusedRowHandle;
                // Negative handles, such as when no row is focused, leave the cached key and name
                // unchanged.
                if (rowhandle >= 0)
                {
                    mFirst_Name = grid.ViewGrid.GetRowCellValue(rowhandle, "GUEST_FIRST_NAME").ToString();
                    mPr_key = grid.ViewGrid.GetRowCellValue(rowhandle, "PR_KEY");
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// For a new record, the choice depends on mode. In general mode a guest is picked from the
        /// listing dialog. If it is cancelled, frmDataEditDetail is not assigned here, and
        /// ShowFormEditor then shows nothing because it resets that field to null after each
        /// display. In folio mode the folio key and room are used directly. For an edit, the id
        /// argument is not used; the cached mPr_key and mFirst_Name from the focused row are used
        /// instead.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            if (isnew)
            {
                if (mPr_Key_Folio == null)
                {
                    #region Lấy khách hàng đến nhận cuộc gọi
                    if (mFrmguest_listing == null)
                    {
                        mFrmguest_listing = new FrmGuest_Listing(GARRERIAMain, null, "BILLING", "BILLING", true, FindMode.LIST,
                                                                  HotelEnum.GuestListingUsein.Wakeup);
                    }
                    mFrmguest_listing.ShowDialog();
                    if (mFrmguest_listing.Ok)
                    {
                        // The selected row's transaction key, read through PrKeyTranField, is
                        // passed as the record's parent. Room, guest and first name come from the
                        // same selected row.
                        frmDataEditDetail = new FrmHotel_Wakeup_EditDetail(GARRERIAMain, this, true, true, mPr_key, "", mFrmguest_listing.RetRowValue[mFrmguest_listing.PrKeyTranField]);
                        ((FrmHotel_Wakeup_EditDetail)frmDataEditDetail).RoomId = (string)mFrmguest_listing.RetRowValue["ROOM_ID"];
                        ((FrmHotel_Wakeup_EditDetail)frmDataEditDetail).GuestId = (string)mFrmguest_listing.RetRowValue["GUEST_ID"];
                        ((FrmHotel_Wakeup_EditDetail)frmDataEditDetail).FirstName = (string)mFrmguest_listing.RetRowValue["GUEST_FIRST_NAME"];
                    }
                    #endregion
                }
                else
                {
                    frmDataEditDetail = new FrmHotel_Wakeup_EditDetail(GARRERIAMain, this, true, true, mPr_key, "", mPr_Key_Folio);
                    ((FrmHotel_Wakeup_EditDetail)frmDataEditDetail).RoomId = mRoom_Id;
                }
            }
            else
            {
                // Editing passes no parent key, and only the first name is preset.
                frmDataEditDetail = new FrmHotel_Wakeup_EditDetail(GARRERIAMain, this, false, true, mPr_key, "", null);
                ((FrmHotel_Wakeup_EditDetail)frmDataEditDetail).FirstName = mFirst_Name;
            }
        }

        public override Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        /// <summary>
        /// Fills the room filter combo from the DM_ROOM table in the object's DataSet. It shows
        /// ROOM_NAME and returns ROOM_ID.
        /// </summary>
        public void SetControls()
        {
            cboRoomId.Set(GARRERIAMain, "DM_ROOM", DataObject.DataSet, "ROOM_ID", "ROOM_NAME", ComboComType.NameOnly, false, GARRERIAComboCom.GARRERIAComboComMode.Normal);
        }

        /// <summary>
        /// Reloads the list table from the database and rebinds the grid. It is called by the
        /// constructors and by every filter control handler.
        /// </summary>
        private void Filter()
        {
            // Empties the table first, so the grid shows only the result of the current query.
            DataObject.DataTable.Clear();
            string strsql = string.Empty;
            if (mPr_Key_Folio == null)
            {
                string guestName = null;
                string roomId = null;
                // The organization filter's column is qualified with HT_WAKEUP, so the condition
                // points at the wakeup table inside the joined query.
                strsql = @"SELECT HT_WAKEUP.*,DM_GUEST.GUEST_FIRST_NAME,DM_GUEST.GUEST_LAST_NAME 
                                    FROM         HT_WAKEUP INNER JOIN
                                                DM_GUEST ON HT_WAKEUP.GUEST_ID = DM_GUEST.GUEST_ID
                                    WHERE " + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"]).Replace("ORGANIZATION_ID", "HT_WAKEUP.ORGANIZATION_ID");
                if (txtGuestName.Textbox.EditValue != null && txtGuestName.Textbox.EditValue.ToString().Trim() != string.Empty)
                {
                    guestName = txtGuestName.Textbox.EditValue.ToString().Trim();
                    // Matches guest last names that contain the text anywhere. For example, "an"
                    // becomes the parameter value "%an%".
                    strsql = strsql + " and DM_GUEST.GUEST_LAST_NAME like " + GARRERIAMain.BuildParameterName("GUEST_LAST_NAME");
                }
                if (cboRoomId.ComboBox.EditValue != null && cboRoomId.ComboBox.EditValue.ToString().Trim() != string.Empty)
                {
                    roomId = cboRoomId.ComboBox.EditValue.ToString().Trim();
                    strsql = strsql + " and HT_WAKEUP.ROOM_ID = " + GARRERIAMain.BuildParameterName("ROOM_ID");
                }
                // The status is compared with the enum member name as a quoted string literal.
                // When the All radio is checked, none of these three conditions is added, so every
                // status is listed.
                if (radioCompleted.Checked)
                {
                    strsql = strsql + " and HT_WAKEUP.WAKEUP_STATUS = '" + HotelEnum.WakeupStatus.Completed.ToString() + "'";
                }
                if (radioNoanswer.Checked)
                {
                    strsql = strsql + " and HT_WAKEUP.WAKEUP_STATUS = '" + HotelEnum.WakeupStatus.NoAnswer.ToString() + "'";
                }
                if (radioPending.Checked)
                {
                    strsql = strsql + " and HT_WAKEUP.WAKEUP_STATUS = '" + HotelEnum.WakeupStatus.Pending.ToString() + "'";
                }
                System.Data.Common.DbCommand filterCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                if (guestName != null)
                {
                    GARRERIAMain.DbMain.AddInParameter(filterCommand, "GUEST_LAST_NAME", DbType.String, "%" + guestName + "%");
                }
                if (roomId != null)
                {
                    GARRERIAMain.DbMain.AddInParameter(filterCommand, "ROOM_ID", DbType.String, roomId);
                }
                GARRERIAMain.DbMain.LoadDataSet(filterCommand, DataObject.DataSet, DataObject.TableName);
            }
            else
            {
                // The join chain runs from HT_FOLIO through HT_FOLIO_GUEST and DM_GUEST to
                // HT_WAKEUP. The WHERE clause keeps wakeup rows of the given folio's guests dated
                // today with the quoted pending status.
                strsql = @"SELECT HT_WAKEUP.*,DM_GUEST.GUEST_FIRST_NAME,DM_GUEST.GUEST_LAST_NAME
                        FROM         HT_WAKEUP RIGHT OUTER JOIN
                                              DM_GUEST ON HT_WAKEUP.GUEST_ID = DM_GUEST.GUEST_ID RIGHT OUTER JOIN
                                              HT_FOLIO LEFT OUTER JOIN
                                              HT_FOLIO_GUEST ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY ON DM_GUEST.GUEST_ID = HT_FOLIO_GUEST.GUEST_ID 
                        WHERE HT_FOLIO.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY_FOLIO")
                         + " AND HT_WAKEUP.WAKEUP_DATE = " + GARRERIAMain.BuildParameterName("WAKEUP_DATE")
                         + " AND HT_WAKEUP.WAKEUP_STATUS = '" + HotelEnum.MessageStatus.Pending.ToString() + "'";
                                 

                System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "PR_KEY_FOLIO", DbType.Guid, mPr_Key_Folio);
                // DateTime.Today fixes the list to the current day's calls at the time of loading.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAKEUP_DATE", DbType.Date, DateTime.Today);
              GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataObject.DataSet, DataObject.TableName);
            }
            // Reads the table back from the DataSet by name before the grid is rebound.
            DataObject.DataTable = DataObject.DataSet.Tables[DataObject.TableName];
            grid.BindData();
        }

        /// <summary>
        /// Filtering runs when the guest-name box loses focus, not on each keystroke.
        /// </summary>
        private void txtGuestName_Leave(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }
            catch (Exception err)
            {
                GARRERIAMain.ExceptionManager.ProcessException(err);
            }
        }

        private void cboRoomId_ComboChange(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }
            catch (Exception err)
            {
                GARRERIAMain.ExceptionManager.ProcessException(err);
            }
        }

        /// <summary>
        /// Shared by the Pending, No Answer and Completed buttons. The All button has no handler of
        /// its own.
        /// </summary>
        private void radiocontrol_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }
            catch (Exception err)
            {
                GARRERIAMain.ExceptionManager.ProcessException(err);
            }
        }

        /// <summary>
        /// Brings the list in line with a row saved by the edit form. A changed row is found by its
        /// original id. A new row, or one that cannot be found, is appended. Guest first and last
        /// names are looked up in DM_GUEST by GUEST_ID, because the saved row does not carry the
        /// joined name columns.
        /// </summary>
        public override void UpdateChangeRecord(DataRow row, bool ischanged)
        {
            DataRow orow = null;
            if (ischanged)
            {
                orow = DataObject.GetRowWithID(row[DataObject.IdField, DataRowVersion.Original]);
            }
            if (orow == null)
            {
                orow = DataObject.AddRow(row);
                DataRow guestrow = DataObject.DataSet.Tables["DM_GUEST"].Rows.Find(row["GUEST_ID"]);
                if (guestrow != null)
                {
                    orow["GUEST_FIRST_NAME"] = guestrow["GUEST_FIRST_NAME"];
                    orow["GUEST_LAST_NAME"] = guestrow["GUEST_LAST_NAME"];
                }
            }
            else
            {
                // thuc hien update
                foreach (DataColumn col in DataObject.DataTable.Columns)
                {
                    // Copies only columns that exist in both tables, so extra columns on either
                    // side are ignored.
                    if (row.Table.Columns.IndexOf(col.ColumnName) >= 0)
                        orow[col.ColumnName] = row[col.ColumnName];
                }
                DataRow guestrow = DataObject.DataSet.Tables["DM_GUEST"].Rows.Find(row["GUEST_ID"]);
                if (guestrow != null)
                {
                    orow["GUEST_FIRST_NAME"] = guestrow["GUEST_FIRST_NAME"];
                    orow["GUEST_LAST_NAME"] = guestrow["GUEST_LAST_NAME"];
                }
            }
            // Accepts the changes, so the list table keeps no pending modifications from this
            // display-only update.
            DataObject.DataTable.AcceptChanges();
            // Focuses the row just added or updated, and refreshes the grid.
            grid.ViewGrid.FocusedRowHandle = grid.ViewGrid.GetRowHandle(DataObject.GetRowIndex(orow));
            grid.ViewGrid.RefreshData();
            // Resizes the row indicator to fit the new row count.
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
        }

        /// <summary>
        /// A new record always goes through GetfrmDataEditDetail. Editing needs a focused row with
        /// a handle of 0 or more; otherwise nothing opens. After each modal display the form is
        /// closed and the field is set to null, so the next call starts without a form.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            if (flgnew)
            {
                GetfrmDataEditDetail(true, null);
                if (frmDataEditDetail != null)
                {
                    ((Form)frmDataEditDetail).ShowDialog();
                    ((Form)frmDataEditDetail).Close();
                    frmDataEditDetail = null;
                }
            }
            else
            {
                if (grid.ViewGrid.FocusedRowHandle >= 0)
                {
                    GetfrmDataEditDetail(false, grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[DataObject.IdField]);
                    if (Mode == ListMode.LIST)
                    {
                        if (frmDataEditDetail != null)
                        {
                            ((Form)frmDataEditDetail).ShowDialog();
                            ((Form)frmDataEditDetail).Close();
                            frmDataEditDetail = null;
                        }

                    }
                    else
                    {
                        if (frmDataEditDetail != null)
                        {
                            ((Form)frmDataEditDetail).ShowDialog();
                            ((Form)frmDataEditDetail).Close();
                            frmDataEditDetail = null;
                        }
                    }
                }
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtGuestName = new GARRERIA.Base.Controls.GARRERIATextCom();
            this.cboRoomId = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.radioPending = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radioNoanswer = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radioCompleted = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radioAll = new GARRERIA.Base.Controls.GARRERIARadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(752, 26);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(0, 61);
            this.palMain.Size = new System.Drawing.Size(752, 442);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 442);
            // 
            // palBottom
            // 
            this.palBottom.Controls.Add(this.radioAll);
            this.palBottom.Controls.Add(this.txtGuestName);
            this.palBottom.Controls.Add(this.cboRoomId);
            this.palBottom.Controls.Add(this.radioPending);
            this.palBottom.Controls.Add(this.radioNoanswer);
            this.palBottom.Controls.Add(this.radioCompleted);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.palBottom.Location = new System.Drawing.Point(0, 26);
            this.palBottom.NoBorderColor = true;
            this.palBottom.Size = new System.Drawing.Size(752, 35);
            // 
            // txtGuestName
            // 
            this.txtGuestName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtGuestName.HelpText = "";
            this.txtGuestName.LabelText = "";
            this.txtGuestName.Location = new System.Drawing.Point(8, 8);
            this.txtGuestName.Name = "txtGuestName";
            this.txtGuestName.Size = new System.Drawing.Size(167, 20);
            this.txtGuestName.TabIndex = 7;
            this.txtGuestName.Leave += new System.EventHandler(this.txtGuestName_Leave);
            // 
            // cboRoomId
            // 
            this.cboRoomId.HelpText = "";
            this.cboRoomId.LabelText = "";
            this.cboRoomId.Location = new System.Drawing.Point(182, 8);
            this.cboRoomId.Name = "cboRoomId";
            this.cboRoomId.Size = new System.Drawing.Size(174, 20);
            this.cboRoomId.TabIndex = 8;
            this.cboRoomId.ComboChange += new System.EventHandler(this.cboRoomId_ComboChange);
            // 
            // radioPending
            // 
            this.radioPending.AutoSize = true;
            this.radioPending.Checked = true;
            this.radioPending.HelpText = "";
            this.radioPending.Location = new System.Drawing.Point(416, 8);
            this.radioPending.Name = "radioPending";
            this.radioPending.Size = new System.Drawing.Size(64, 17);
            this.radioPending.TabIndex = 9;
            this.radioPending.TabStop = true;
            this.radioPending.Text = "Pending";
            this.radioPending.UseVisualStyleBackColor = true;
            this.radioPending.CheckedChanged += new System.EventHandler(this.radiocontrol_CheckedChanged);
            // 
            // radioNoanswer
            // 
            this.radioNoanswer.AutoSize = true;
            this.radioNoanswer.HelpText = "";
            this.radioNoanswer.Location = new System.Drawing.Point(494, 8);
            this.radioNoanswer.Name = "radioNoanswer";
            this.radioNoanswer.Size = new System.Drawing.Size(77, 17);
            this.radioNoanswer.TabIndex = 10;
            this.radioNoanswer.Text = "No Answer";
            this.radioNoanswer.UseVisualStyleBackColor = true;
            this.radioNoanswer.CheckedChanged += new System.EventHandler(this.radiocontrol_CheckedChanged);
            // 
            // radioCompleted
            // 
            this.radioCompleted.AutoSize = true;
            this.radioCompleted.HelpText = "";
            this.radioCompleted.Location = new System.Drawing.Point(585, 8);
            this.radioCompleted.Name = "radioCompleted";
            this.radioCompleted.Size = new System.Drawing.Size(75, 17);
            this.radioCompleted.TabIndex = 11;
            this.radioCompleted.Text = "Completed";
            this.radioCompleted.UseVisualStyleBackColor = true;
            this.radioCompleted.CheckedChanged += new System.EventHandler(this.radiocontrol_CheckedChanged);
            // 
            // radioAll
            // 
            this.radioAll.AutoSize = true;
            this.radioAll.HelpText = "";
            this.radioAll.Location = new System.Drawing.Point(366, 8);
            this.radioAll.Name = "radioAll";
            this.radioAll.Size = new System.Drawing.Size(36, 17);
            this.radioAll.TabIndex = 12;
            this.radioAll.Text = "All";
            this.radioAll.UseVisualStyleBackColor = true;
            // 
            // FrmHotel_Wakeup_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 503);
            this.Name = "FrmHotel_Wakeup_List";
            this.Text = "FrmHotel_Wakeup_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            this.palBottom.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
