/*
 * Lists hotel guest messages in a grid and lets the user switch the focused message between
 * pending and received. Each constructor runs the same setup order: BindGrid builds the columns
 * from DataObject's DataSet, SetControls binds the room combo to that DataSet, and then Filter
 * runs a SQL query and loads its rows into DataObject's table. Outside a folio, Filter applies the
 * organization filter plus the guest-name, room and status choices from the top panel. With a
 * folio key, it lists only the pending messages of that folio's guests and hides the panel. The
 * focus handler records the current row's key and first name for GetfrmDataEditDetail, and
 * UpdateChangeRecord merges each saved editor row back into the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using GARRERIA.ShareUI.Common;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using GARRERIA.ShareBusiness.Hotel;
using GARRERIA.HotelBusiness.Hotel;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHotel_Message_List : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Folio key that selects the mode. When it is non-null, Filter runs the folio query, and
        /// new messages are attached to this folio instead of asking the user to pick a guest.
        /// </summary>
        private object mPr_Key_Folio;
        /// <summary>
        /// Room passed to the editor for new messages in folio mode.
        /// </summary>
        private string mRoom_Id;
        /// <summary>
        /// Key of the last focused row with a non-negative handle, set by
        /// ViewGrid_FocusedRowChanged and passed to every editor this form opens.
        /// </summary>
        private object mPr_key;
        /// <summary>
        /// Guest first name from the same focused row, handed to the editor when an existing
        /// message is opened.
        /// </summary>
        private string mFirst_Name;
        /// <summary>
        /// Guest picker, created on the first new message outside a folio and reused for later
        /// ones.
        /// </summary>
        private FrmGuest_Listing mFrmguest_listing = null;
        private System.ComponentModel.IContainer components;
        private GARRERIAComboCom cboRoomId;
        private GARRERIATextCom txtGuestName;
        private GARRERIAButton btnUpdate;
        private GARRERIARadioButton radioReceived;
        private GARRERIARadioButton radioPending;
        private GARRERIARadioButton radioAll;

        /// <summary>
        /// Builds only the controls; no grid binding or data load happens here.
        /// </summary>
        public FrmHotel_Message_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// List mode across the organization. Filter runs after LoadLayout with the designer
        /// defaults, so the first load shows pending messages only.
        /// </summary>
        public FrmHotel_Message_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "HT_MESSAGE")
        {
            InitializeComponent();
            BindGrid();
            SetControls();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            Filter();
            toolbar.EditListVisible = BarItemVisibility.Never;
        }

        /// <summary>
        /// Folio mode. The key and room are stored before any setup runs so that Filter takes the
        /// folio branch. The filter panel is hidden because that branch ignores its controls.
        /// </summary>
        public FrmHotel_Message_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, object pr_key_folio, string room_id)
            : base(ftsmain, "HT_MESSAGE", true)
        {
            mPr_Key_Folio = pr_key_folio;
            mRoom_Id = room_id;
            InitializeComponent();
            BindGrid();
            SetControls();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            palBottom.Visible = false;
            Filter();
            toolbar.EditListVisible = BarItemVisibility.Never;
        }

        /// <summary>
        /// Dataset-backed variant with no Filter call, so this form's own query never replaces the
        /// rows here.
        /// </summary>
        public FrmHotel_Message_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val,
    bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            InitializeComponent();
            BindGrid();
            SetControls();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            toolbar.EditListVisible = BarItemVisibility.Never;
        }

        /// <summary>
        /// Chooses the Ht_Message constructor by Mode; LIST mode uses the overload with the extra
        /// true argument.
        /// </summary>
        public override void LoadData()
        {
            if (Mode == ListMode.LIST)
                DataObject = new Ht_Message(GARRERIAMain, true);
            else
                DataObject = new Ht_Message(GARRERIAMain);
        }

        /// <summary>
        /// The lookups for room and guest read the DM_ROOM and DM_GUEST tables, which must already
        /// be in DataObject.DataSet. The handlers are attached at the end, so each extra call would
        /// attach them again.
        /// </summary>
        public override void BindGrid()
        {
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);

            grid.SetTextColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.PR_KEY), false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.ROOM_ID), DataObject.DataSet.Tables[DmRoom.DM_ROOM],
                DmRoom.ROOM_NAME, DmRoom.ROOM_ID, ComboComType.NameOnly, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.GUEST_ID), DataObject.DataSet.Tables[DmGuest.DM_GUEST],
                DmGuest.GUEST_LAST_NAME, DmGuest.GUEST_ID, ComboComType.NameOnly, true);
            grid.SetDateColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.MESSAGE_DATE));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.MESSAGE_HOUR), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.MESSAGE_MINUTE), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.MESSAGE_TIME), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.MESSAGE_DESCRIPTION), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.SENDER_NAME), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.SENDER_PHONE), false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.RECEIVED_DATE));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.RECEIVED_HOUR), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.RECEIVED_MINUTE), 0);
            grid.SetTextColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.RECEIVED_TIME), false);
            // The status column shows names from the list returned by GetMessageStatusList.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.MESSAGE_STATUS), HotelEnum.MessageStatusToBind.GetMessageStatusList(GARRERIAMain));
            grid.SetTextColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.GUEST_FIRST_NAME), false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Ht_Message.Ht_MessageEnum.GUEST_LAST_NAME), false);
            grid.BindData();
            // Keeps mPr_key and mFirst_Name in step with the grid's focus.
            grid.ViewGrid.FocusedRowChanged += new FocusedRowChangedEventHandler(ViewGrid_FocusedRowChanged);
            grid.ViewGrid.CustomUnboundColumnData += new CustomColumnDataEventHandler(ViewGrid_CustomUnboundColumnData);
        }

        /// <summary>
        /// Supplies display values for the unbound string columns when the grid reads them. Handles
        /// without a data row return with no value set.
        /// </summary>
        void ViewGrid_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            try
            {
                DataRow gridRow = ((ColumnView)grid.ViewGrid).GetDataRow(e.RowHandle);
                if (gridRow == null)
                    return;

                UnboundColumnType type = e.Column.UnboundType;

                if (type == UnboundColumnType.String && e.IsGetData)
                {
                    // Both time columns are unbound and built from the hour and minute fields,
                    // e.g. hour 9 and minute 5 become Number2String(9) + ":" + Number2String(5). A
                    // null message hour or minute makes Convert.ToInt32 throw, which is reported
                    // through the exception manager; a null received hour or minute leaves the
                    // received time blank.
                    if (e.Column.FieldName == Ht_Message.Ht_MessageEnum.MESSAGE_TIME)
                        e.Value = Functions.Number2String(Convert.ToInt32(gridRow[Ht_Message.Ht_MessageEnum.MESSAGE_HOUR]))
                        + ":" + Functions.Number2String(Convert.ToInt32(gridRow[Ht_Message.Ht_MessageEnum.MESSAGE_MINUTE]));
                    else if (e.Column.FieldName == Ht_Message.Ht_MessageEnum.RECEIVED_TIME
                        && !gridRow.IsNull(Ht_Message.Ht_MessageEnum.RECEIVED_HOUR)
                        && !gridRow.IsNull(Ht_Message.Ht_MessageEnum.RECEIVED_MINUTE))
                        e.Value = Functions.Number2String(Convert.ToInt32(gridRow[Ht_Message.Ht_MessageEnum.RECEIVED_HOUR]))
                        + ":" + Functions.Number2String(Convert.ToInt32(gridRow[Ht_Message.Ht_MessageEnum.RECEIVED_MINUTE]));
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
                int rowHandle = ((ColumnView)grid.ViewGrid).FocusedRowHandle;
                // A negative handle leaves the previous key and name in place, so the editor then
                // opens the last row that had a non-negative handle.
                if (rowHandle >= 0)
                {
                    mFirst_Name = ((ColumnView)grid.ViewGrid).GetRowCellValue(rowHandle, Ht_Message.Ht_MessageEnum.GUEST_FIRST_NAME).ToString();
                    mPr_key = ((ColumnView)grid.ViewGrid).GetRowCellValue(rowHandle, Ht_Message.Ht_MessageEnum.PR_KEY);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        public override System.Type GetFrmDicEditList(string tablename)
        {
            return GetTypeDic.GetTypeEditList(tablename);
        }

        public void SetControls()
        {
            // The room combo shows room names and yields ROOM_ID as its EditValue, which Filter
            // reads.
            cboRoomId.Set(GARRERIAMain, DmRoom.DM_ROOM, DataObject.DataSet, DmRoom.ROOM_ID, DmRoom.ROOM_NAME, ComboComType.NameOnly,
                false, GARRERIAComboCom.GARRERIAComboComMode.Title);
        }

        /// <summary>
        /// Clears the current rows, builds a query for the active mode, loads the result into
        /// DataObject.DataSet under TableName and rebinds the grid. For example, guest text " smi
        /// ", room 101 and Pending give "... and DM_GUEST.GUEST_LAST_NAME like
        /// &lt;GUEST_LAST_NAME&gt; and HT_MESSAGE.ROOM_ID = &lt;ROOM_ID&gt; and
        /// HT_MESSAGE.MESSAGE_STATUS = 'Pending'", bound with "%smi%" and "101".
        /// </summary>
        private void Filter()
        {
            DataObject.DataTable.Clear();
            string sqlstring = string.Empty;

            if (mPr_Key_Folio == null)
            {
                string guestName = string.Empty;
                string roomId = string.Empty;

                // The inner join drops messages whose guest has no DM_GUEST row. ORGANIZATION_ID
                // in the organization condition is prefixed with HT_MESSAGE. so that it refers to
                // the message table inside the join.
                sqlstring = "SELECT HT_MESSAGE.*,DM_GUEST.GUEST_FIRST_NAME,DM_GUEST.GUEST_LAST_NAME FROM HT_MESSAGE"
                    + " INNER JOIN DM_GUEST ON HT_MESSAGE.GUEST_ID = DM_GUEST.GUEST_ID WHERE "
                    + Dm_Organization.GetOrganizationFilter(GARRERIAMain, DataObject.DataSet.Tables[DmOrganization.DM_ORGANIZATION]).Replace
                        (DmOrganization.ORGANIZATION_ID, "HT_MESSAGE." + DmOrganization.ORGANIZATION_ID);
                if (txtGuestName.Textbox.EditValue != null && txtGuestName.Textbox.EditValue.ToString().Trim() != string.Empty)
                {
                    guestName = txtGuestName.Textbox.EditValue.ToString().Trim();
                    sqlstring += " and DM_GUEST." + DmGuest.GUEST_LAST_NAME + " like " + GARRERIAMain.BuildParameterName("GUEST_LAST_NAME");
                }
                if (cboRoomId.ComboBox.EditValue != null && cboRoomId.ComboBox.EditValue.ToString().Trim() != string.Empty)
                {
                    roomId = cboRoomId.ComboBox.EditValue.ToString().Trim();
                    sqlstring += " and HT_MESSAGE." + Ht_Folio.ROOM_ID + " = " + GARRERIAMain.BuildParameterName("ROOM_ID");
                }

                // The enum name is written into the SQL as a literal. When neither radio is
                // checked, no status clause is added and every status is listed.
                if (radioPending.Checked)
                    sqlstring += " and HT_MESSAGE." + Ht_Message.MESSAGE_STATUS + " = '" + HotelEnum.MessageStatus.Pending.ToString() + "'";
                if (radioReceived.Checked)
                    sqlstring += " and HT_MESSAGE." + Ht_Message.MESSAGE_STATUS + " ='" + HotelEnum.MessageStatus.Received.ToString() + "'";

                System.Data.Common.DbCommand filtercomm = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
                // Each parameter is added only when its clause was appended, which keeps the SQL
                // text and the parameter list matched.
                if (guestName != string.Empty)
                    GARRERIAMain.DbMain.AddInParameter(filtercomm, "GUEST_LAST_NAME", System.Data.DbType.String, "%" + guestName + "%");
                if (roomId != string.Empty)
                    GARRERIAMain.DbMain.AddInParameter(filtercomm, "ROOM_ID", System.Data.DbType.String, roomId);
                GARRERIAMain.DbMain.LoadDataSet(filtercomm, DataObject.DataSet, DataObject.TableName);
            }
            else
            {

                // The query goes from the folio to its guests, then to DM_GUEST and then to their
                // messages. The status condition on HT_MESSAGE drops joined rows that have no
                // message, so only the pending messages of this folio's guests remain.
                sqlstring = "SELECT HT_MESSAGE.*,DM_GUEST.GUEST_FIRST_NAME,DM_GUEST.GUEST_LAST_NAME FROM "
                    + " HT_MESSAGE RIGHT OUTER JOIN DM_GUEST ON HT_MESSAGE.GUEST_ID = DM_GUEST.GUEST_ID RIGHT OUTER JOIN HT_FOLIO LEFT OUTER JOIN "
                    + "HT_FOLIO_GUEST ON HT_FOLIO.PR_KEY = HT_FOLIO_GUEST.FR_KEY "
                    + "ON DM_GUEST.GUEST_ID = HT_FOLIO_GUEST.GUEST_ID WHERE HT_FOLIO.PR_KEY = " + GARRERIAMain.BuildParameterName("PR_KEY_FOLIO") + ""
                    + " AND HT_MESSAGE." + Ht_Message.MESSAGE_STATUS + " = '" + HotelEnum.MessageStatus.Pending.ToString() + "'";

                System.Data.Common.DbCommand dbcomm = GARRERIAMain.DbMain.GetSqlStringCommand(sqlstring);
                // The folio key is bound as DbType.Guid, so mPr_Key_Folio must be convertible to a
                // Guid.
                GARRERIAMain.DbMain.AddInParameter(dbcomm, "PR_KEY_FOLIO", System.Data.DbType.Guid, mPr_Key_Folio);
                GARRERIAMain.DbMain.LoadDataSet(dbcomm, DataObject.DataSet, DataObject.TableName);
            }


            // Points DataTable at the table now held in the DataSet under TableName, so the grid
            // and later calls use the freshly loaded rows.
            DataObject.DataTable = DataObject.DataSet.Tables[DataObject.TableName];

            grid.BindData();
        }

        /// <summary>
        /// Builds the editor for ShowFormEditor. A new message outside a folio needs a guest chosen
        /// in the picker. Its folio key, room, guest and first name are taken from the picked row.
        /// If the picker is cancelled, frmDataEditDetail stays null and no editor opens. A new
        /// message in folio mode uses the stored folio and room. Editing uses mPr_key and
        /// mFirst_Name from the focus handler.
        /// </summary>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            if (isnew)
            {
                if (mPr_Key_Folio == null)
                {
                    if (mFrmguest_listing == null)
                        mFrmguest_listing = new FrmGuest_Listing(GARRERIAMain, null, "BILLING", "BILLING", true, FindMode.FIND, GARRERIA.ShareBusiness.Hotel.HotelEnum.GuestListingUsein.ImcomeModule);

                    mFrmguest_listing.ShowDialog();

                    if (mFrmguest_listing.Ok)
                    {
                        // The folio key comes from the picker's PrKeyTranField column of the
                        // returned row.
                        frmDataEditDetail = new FrmHotel_Message_EditDetail(GARRERIAMain, this, true, true, mPr_key, "", mFrmguest_listing.RetRowValue[mFrmguest_listing.PrKeyTranField]);
                        (frmDataEditDetail as FrmHotel_Message_EditDetail).RoomId = (string)mFrmguest_listing.RetRowValue[Ht_Folio.ROOM_ID];
                        (frmDataEditDetail as FrmHotel_Message_EditDetail).GuestId = (string)mFrmguest_listing.RetRowValue[Ht_Folio.GUEST_ID];
                        (frmDataEditDetail as FrmHotel_Message_EditDetail).FirstName = (string)mFrmguest_listing.RetRowValue[DmGuest.GUEST_FIRST_NAME];
                    }
                }
                else
                {
                    frmDataEditDetail = new FrmHotel_Message_EditDetail(GARRERIAMain, this, true, true, mPr_key, "", mPr_Key_Folio);
                    (frmDataEditDetail as FrmHotel_Message_EditDetail).RoomId = mRoom_Id;
                }
            }
            else
            {
                frmDataEditDetail = new FrmHotel_Message_EditDetail(GARRERIAMain, this, false, true, mPr_key, "", null);
                (frmDataEditDetail as FrmHotel_Message_EditDetail).FirstName = mFirst_Name;

            }
        }

        /// <summary>
        /// Reloads the list when the guest-name box loses focus, so a typed name applies only after
        /// leaving the box.
        /// </summary>
        private void txtGuestName_Leave(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }

            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Reloads the list whenever the room selection changes.
        /// </summary>
        private void cboRoomId_ComboChange(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }

            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        private void chkStatus_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }

            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Switches the focused message's status and then reloads. In the Received view it asks for
        /// confirmation, sets the message back to pending and selects the Pending radio. Answering
        /// No returns without reloading. In the Pending view it marks the message received without
        /// asking and selects Received. An empty table does nothing.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (DataObject.DataTable.Rows.Count > 0)
                {
                    if (radioReceived.Checked)
                    {
                        if (GARRERIAMessageBox.ShowYesNoMessage(this.GARRERIAMain.MsgManager.Localize("MSG_UPDATE_HT_MESSAGE")) == DialogResult.Yes)
                        {
                            (DataObject as Ht_Message).Update2Pending(((ColumnView)grid.ViewGrid).GetDataRow(
                                ((ColumnView)grid.ViewGrid).FocusedRowHandle)[Ht_Message.Ht_MessageEnum.PR_KEY]);
                            radioPending.Checked = true;
                        }
                        else
                            return;
                    }
                    else if (radioPending.Checked)
                    {
                        (DataObject as Ht_Message).Update2Received(((ColumnView)grid.ViewGrid).GetDataRow(
                            ((ColumnView)grid.ViewGrid).FocusedRowHandle)[Ht_Message.Ht_MessageEnum.PR_KEY]);
                        radioReceived.Checked = true;
                    }

                    Filter();
                }
            }

            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Shared by all three radios through the designer wiring; reloads the list for the newly
        /// chosen status.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Filter();
            }

            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        /// <summary>
        /// Merges a row saved in the editor into the local table. When ischanged is true, the
        /// existing row is found by the original value of the ID column. If none is found, or for a
        /// new record, the row is added.
        /// </summary>
        public override void UpdateChangeRecord(DataRow row, bool ischanged)
        {
            DataRow newrow = null;

            if (ischanged)
                newrow = DataObject.GetRowWithID(
                    row[DataObject.IdField, DataRowVersion.Original]);

            if (newrow == null)
            {
                newrow = DataObject.AddRow(row);
                // The guest name columns come from the query's join, so they are filled from the
                // cached DM_GUEST row that matches GUEST_ID. Rows.Find needs a primary key on that
                // table, and a missing guest leaves the names unchanged.
                DataRow drguest = DataObject.DataSet.Tables[DmGuest.DM_GUEST].Rows.Find(row[Ht_Message.GUEST_ID]);
                if (drguest != null)
                {
                    newrow[Ht_Message.Ht_MessageEnum.GUEST_FIRST_NAME] = drguest[DmGuest.GUEST_FIRST_NAME];
                    newrow[Ht_Message.Ht_MessageEnum.GUEST_LAST_NAME] = drguest[DmGuest.GUEST_LAST_NAME];
                }
            }
            else
            {

                // Copies only the columns that both tables share; columns missing from the
                // editor's row keep their current values.
                foreach (DataColumn col in DataObject.DataTable.Columns)
                    if (row.Table.Columns.IndexOf(col.ColumnName) >= 0)
                        newrow[col.ColumnName] = row[col.ColumnName];
                DataRow drguest = DataObject.DataSet.Tables[DmGuest.DM_GUEST].Rows.Find(row[Ht_Message.GUEST_ID]);
                if (drguest != null)
                {
                    newrow[Ht_Message.Ht_MessageEnum.GUEST_FIRST_NAME] = drguest[DmGuest.GUEST_FIRST_NAME];
                    newrow[Ht_Message.Ht_MessageEnum.GUEST_LAST_NAME] = drguest[DmGuest.GUEST_LAST_NAME];
                }
            }

            // Accepts the changes so the merged row is marked unchanged in the table.
            DataObject.DataTable.AcceptChanges();

            ((ColumnView)grid.ViewGrid).FocusedRowHandle = ((ColumnView)grid.ViewGrid).GetRowHandle(
                DataObject.GetRowIndex(newrow));

            grid.ViewGrid.RefreshData();
            // Resizes the row indicator for the new row count.
            grid.SetIndicatorWidth(((ColumnView)grid.ViewGrid).RowCount);
        }

        /// <summary>
        /// Opens the editor modally, closes it afterwards and clears the reference, so each call
        /// builds a fresh editor. Editing needs a focused row with a non-negative handle.
        /// </summary>
        public override void ShowFormEditor(bool flgnew)
        {
            if (flgnew)
            {
                GetfrmDataEditDetail(true, null);

                if (frmDataEditDetail != null)
                {
                    frmDataEditDetail.ShowDialog();
                    frmDataEditDetail.Close();
                    frmDataEditDetail = null;
                }
            }
            else
            {
                if (((ColumnView)grid.ViewGrid).FocusedRowHandle >= 0)
                {
                    // The key read here from the focused row is not used by GetfrmDataEditDetail,
                    // which opens the record held in mPr_key.
                    GetfrmDataEditDetail(false, ((ColumnView)grid.ViewGrid).GetDataRow(
                                                  ((ColumnView)grid.ViewGrid).FocusedRowHandle)[
                                                      DataObject.IdField]);

                    if (Mode == ListMode.LIST)
                    {
                        if (frmDataEditDetail != null)
                        {
                            frmDataEditDetail.ShowDialog();
                            frmDataEditDetail.Close();
                            frmDataEditDetail = null;
                        }
                    }
                    else
                    {
                        if (frmDataEditDetail != null)
                        {
                            frmDataEditDetail.ShowDialog();
                            frmDataEditDetail.Close();
                            frmDataEditDetail = null;
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form releases its own
            // resources.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the filter controls in palBottom, docked under the toolbar. radioPending starts
        /// checked, which sets the first status filter.
        /// </summary>
        private void InitializeComponent()
        {
            txtGuestName = new GARRERIATextCom();
            cboRoomId = new GARRERIAComboCom();
            btnUpdate = new GARRERIAButton();
            radioPending = new GARRERIARadioButton();
            radioReceived = new GARRERIARadioButton();
            radioAll = new GARRERIARadioButton();
            ((System.ComponentModel.ISupportInitialize)(palMain)).BeginInit();
            palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(palBottom)).BeginInit();
            palBottom.SuspendLayout();
            SuspendLayout();
            // 
            // toolbar
            // 
            toolbar.Size = new System.Drawing.Size(1023, 26);
            // 
            // palMain
            // 
            palMain.Location = new System.Drawing.Point(0, 61);
            palMain.Size = new System.Drawing.Size(1023, 352);
            // 
            // split
            // 
            split.Size = new System.Drawing.Size(5, 352);
            // 
            // palBottom
            // 
            palBottom.Controls.Add(radioAll);
            palBottom.Controls.Add(radioReceived);
            palBottom.Controls.Add(radioPending);
            palBottom.Controls.Add(txtGuestName);
            palBottom.Controls.Add(cboRoomId);
            palBottom.Controls.Add(btnUpdate);
            palBottom.Dock = System.Windows.Forms.DockStyle.Top;
            palBottom.Location = new System.Drawing.Point(0, 26);
            palBottom.NoBorderColor = true;
            palBottom.Size = new System.Drawing.Size(1023, 35);
            // 
            // txtGuestName
            // 
            txtGuestName.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            txtGuestName.HelpText = "";
            txtGuestName.LabelText = "";
            txtGuestName.Location = new System.Drawing.Point(5, 7);
            txtGuestName.Name = "txtGuestName";
            txtGuestName.Size = new System.Drawing.Size(167, 20);
            txtGuestName.TabIndex = 0;
            txtGuestName.Leave += new EventHandler(txtGuestName_Leave);
            // 
            // cboRoomId
            // 
            cboRoomId.HelpText = "";
            cboRoomId.LabelText = "";
            cboRoomId.Location = new System.Drawing.Point(180, 7);
            cboRoomId.Name = "cboRoomId";
            cboRoomId.Size = new System.Drawing.Size(174, 20);
            cboRoomId.TabIndex = 1;
            cboRoomId.ComboChange += new EventHandler(cboRoomId_ComboChange);
            // 
            // btnUpdate
            // 
            btnUpdate.HelpText = "";
            btnUpdate.Location = new System.Drawing.Point(580, 5);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new System.Drawing.Size(85, 23);
            btnUpdate.TabIndex = 6;
            btnUpdate.Text = "Update";
            btnUpdate.Click += new EventHandler(btnUpdate_Click);
            // 
            // radioPending
            // 
            radioPending.AutoSize = true;
            radioPending.Checked = true;
            radioPending.HelpText = "";
            radioPending.Location = new System.Drawing.Point(418, 7);
            radioPending.Name = "radioPending";
            radioPending.Size = new System.Drawing.Size(64, 17);
            radioPending.TabIndex = 7;
            radioPending.TabStop = true;
            radioPending.Text = "Pending";
            radioPending.UseVisualStyleBackColor = true;
            radioPending.CheckedChanged += new EventHandler(radio_CheckedChanged);
            // 
            // radioReceived
            // 
            radioReceived.AutoSize = true;
            radioReceived.HelpText = "";
            radioReceived.Location = new System.Drawing.Point(497, 7);
            radioReceived.Name = "radioReceived";
            radioReceived.Size = new System.Drawing.Size(71, 17);
            radioReceived.TabIndex = 8;
            radioReceived.TabStop = true;
            radioReceived.Text = "Received";
            radioReceived.UseVisualStyleBackColor = true;
            radioReceived.CheckedChanged += new EventHandler(radio_CheckedChanged);
            // 
            // radioAll
            // 
            radioAll.AutoSize = true;
            radioAll.HelpText = "";
            radioAll.Location = new System.Drawing.Point(366, 7);
            radioAll.Name = "radioAll";
            radioAll.Size = new System.Drawing.Size(36, 17);
            radioAll.TabIndex = 9;
            radioAll.TabStop = true;
            radioAll.Text = "All";
            radioAll.UseVisualStyleBackColor = true;
            // 
            // FrmHotel_Message_List
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1023, 413);
            Name = "FrmHotel_Message_List";
            Text = "FrmHotel_Message_List";
            ((System.ComponentModel.ISupportInitialize)(palMain)).EndInit();
            palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(palBottom)).EndInit();
            palBottom.ResumeLayout(false);
            palBottom.PerformLayout();
            ResumeLayout(false);

        }
    }
}
