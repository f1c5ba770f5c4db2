/*
 * Shows a grid of rooms with their housekeeping status, front-office status, reservation status,
 * class and floor. It lets the user filter the grid with two radio groups and set one room status
 * on all checked rows in one step. LoadData supplies the Ht_Room_Status data object, and BindGrid
 * builds the grid from its DataSet, fills the lookup combos and wires the grid events. The focus
 * handlers store the focused cell's value in mOldCellValue, and grid_GridComboChange writes it
 * back when OUT_OF_ORDER is picked in a cell. ViewGrid_ShowingEditor blocks the ROOM_STATUS editor
 * on rows that are already OUT_OF_ORDER.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Dar.Object;

using GARRERIA.HotelBusiness.Hotel;
using static GARRERIA.ShareBusiness.Hotel.HotelEnum;

namespace GARRERIA.HotelUI.Hotel
{
    public class FrmHt_Room_Status_EditList : FrmDataEditList
    {
        #region Constructor

        public FrmHt_Room_Status_EditList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Calls the grid setup and control fill inherited from the base form, then hides the
        /// toolbar items listed below. The filter radios, status combo and Change to button all sit
        /// in groupTop, so it is made visible at the end.
        /// </summary>
        public FrmHt_Room_Status_EditList(GARRERIAMain ftsmain)
            : base(ftsmain, false)
        {
            InitializeComponent();
            ShowTextFooter = false;
            ConfigGrid();
            LoadLayout();
            SetControls();

            ToolBar.CloseVisible = BarItemVisibility.Never;
            ToolBar.ComboboxVisible = BarItemVisibility.Never;
            ToolBar.CopyVisible = BarItemVisibility.Never;
            ToolBar.EditVisible = BarItemVisibility.Never;
            ToolBar.ExportExcelVisible = BarItemVisibility.Never;
            ToolBar.FilterVisible = BarItemVisibility.Never;
            ToolBar.GoItemVisible = BarItemVisibility.Never;
            ToolBar.HelpVisible = BarItemVisibility.Never;
            ToolBar.NewVisible = BarItemVisibility.Never;
            ToolBar.NextVisible = BarItemVisibility.Never;
            ToolBar.PrintVisible = BarItemVisibility.Never;
            ToolBar.RefreshVisible = BarItemVisibility.Never;
            ToolBar.SaveCloseVisible = BarItemVisibility.Never;
            ToolBar.SaveNewVisible = BarItemVisibility.Never;

            this.groupTop.Visible = true;
        }
        #endregion

        #region Objects

        /// <summary>
        /// Value of the focused cell, taken when the focused row or column changes;
        /// grid_GridComboChange writes it back to undo a pick of OUT_OF_ORDER.
        /// </summary>
        private object mOldCellValue;
        #endregion

        #region BindGrid
        public override void BindGrid()
        {
            // ROOM_ID, ROOM_CLASS_ID and FLOOR_ID show names looked up in DM_ROOM, DM_ROOM_CLASS
            // and DM_FLOOR of the same DataSet. The three status columns get fixed value lists
            // instead.
            this.grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_ID"), DataObject.DataSet.Tables["DM_ROOM"], "ROOM_NAME", "ROOM_ID", ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_STATUS"), RoomStatusToBind.GetRoomStatusList1(GARRERIAMain));
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("ROOM_CLASS_ID"), DataObject.DataSet.Tables["DM_ROOM_CLASS"], "ROOM_CLASS_NAME", "ROOM_CLASS_ID", ComboComType.NameOnly, false);
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("FO_STATUS"), RoomStatusToBind.GetRoomStatusList2(GARRERIAMain));
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("RSV_STATUS"), RevervationStatusToBind.GetRevervationStatusList(GARRERIAMain));
            this.grid.SetComboMultiColumn(DataObject.GetFieldInfo("FLOOR_ID"), DataObject.DataSet.Tables["DM_FLOOR"], "FLOOR_NAME", "FLOOR_ID", ComboComType.NameOnly, false);
            this.grid.SetCheckHeaderColumn(DataObject.GetFieldInfo("CHECK_TEMP"));
            this.grid.BindData();
            // Handlers are attached after BindData, so they act on the grid built here.
            grid.ViewGrid.ShowingEditor += new CancelEventHandler(ViewGrid_ShowingEditor);
            this.grid.GridComboChange += new GridComboChangeEventHandler(grid_GridComboChange);
            grid.ViewGrid.FocusedColumnChanged += new FocusedColumnChangedEventHandler(ViewGrid_FocusedColumnChanged);
            grid.ViewGrid.FocusedRowChanged += new FocusedRowChangedEventHandler(ViewGrid_FocusedRowChanged);
        }

        void ViewGrid_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                // Reads the cell in the new row under the currently focused column, looked up by
                // visible position.
                mOldCellValue = grid.GetValue(e.FocusedRowHandle, grid.ViewGrid.FocusedColumn.VisibleIndex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        void ViewGrid_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            try
            {
                // Reads the cell in the current row under the newly focused column, so
                // mOldCellValue tracks whichever cell the user is on.
                mOldCellValue = grid.GetValue(grid.ViewGrid.FocusedRowHandle, e.FocusedColumn.VisibleIndex);
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        void grid_GridComboChange(object sender, GridComboChangeEventArgs e)
        {
            try
            {
                // Only ROOM_STATUS is checked. Choosing OUT_OF_ORDER puts the value held in
                // mOldCellValue back, so a cell can't be set out of order from the grid; any other
                // choice stands.
                if (e.col.FieldName == "ROOM_STATUS")
                {
                    if (e.control.EditValue != null)
                    {
                        if (e.control.EditValue.ToString() == RoomStatus.OUT_OF_ORDER.ToString())
                        {
                            grid.ViewGrid.SetRowCellValue(e.row, e.col, mOldCellValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        void ViewGrid_ShowingEditor(object sender, CancelEventArgs e)
        {
            try
            {
                // ROOM_STATUS is held as the enum name in string form. When a row already holds
                // OUT_OF_ORDER, opening the ROOM_STATUS editor is cancelled. Other columns are
                // left to LayoutGrid's AllowEdit settings.
                if ((string)grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)["ROOM_STATUS"] == RoomStatus.OUT_OF_ORDER.ToString())
                {
                    string focusColumnName = grid.ViewGrid.FocusedColumn.FieldName.ToUpper();
                    switch (focusColumnName)
                    {
                        case ("ROOM_STATUS"):
                            {
                                e.Cancel = true;
                                break;
                            }

                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        /// <summary>
        /// BindGrid and GridCustomUnboundColumnData read the DM_ROOM, DM_ROOM_CLASS and DM_FLOOR
        /// tables from the DataSet of this object.
        /// </summary>
        public override void LoadData()
        {
            DataObject = new Ht_Room_Status(GARRERIAMain);
        }

        protected override void LayoutGrid()
        {
            // Sets each column's visible index from the stored grid setting for this form,
            // defaulting to the column's absolute index. For example, a column at absolute index 3
            // with no stored entry gets visible index 3. The next loop then assigns visible index
            // again from LoadColumnInfo.
            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                col.VisibleIndex = GARRERIAMain.GridManager.ResolveIntWithDefault(this.Name, "GRID", col.FieldName, col.AbsoluteIndex);
            }

            foreach (GridColumn col in grid.ViewGrid.Columns)
            {
                GARRERIAGridColumnInfo colinfo = GARRERIAMain.GridManager.LoadColumnInfo(this.Name, "GRID", col.FieldName);
                col.VisibleIndex = colinfo.VisibleIndex;
                col.Width = colinfo.Width;

                // Only ROOM_STATUS and CHECK_TEMP can be editable, and then only when the saved
                // column info has Enabled set; every other column is read-only here.
                if (col.FieldName == "ROOM_STATUS" || col.FieldName == "CHECK_TEMP")
                {
                    col.OptionsColumn.AllowEdit = colinfo.Enabled;
                }
                else
                {
                    col.OptionsColumn.AllowEdit = false;
                }

                col.OptionsFilter.AllowFilter = colinfo.Filtered;
                col.Caption = colinfo.DisplayName;
                col.Fixed = colinfo.FixColumn ? FixedStyle.Left : FixedStyle.None;
                if (colinfo.IsSum) grid.SetSummary(col, colinfo.SumType);
                // Only columns that implement IRequire get the Require flag. A required column is
                // tinted with the system Info colour.
                IRequire ir = col as IRequire;

                if (ir != null)
                {
                    ir.Require = colinfo.Require;
                    if (ir.Require)
                    {
                        col.AppearanceCell.BackColor = SystemColors.Info;
                        col.AppearanceCell.Options.UseBackColor = true;
                    }
                }
            }

            // Japanese and Lao get a font that can draw their script; other languages keep the
            // grid's default font.
            if (GARRERIAMain.Language == Language.JP)
            {
                grid.SetFont("Arial Unicode MS");
            }

            if (GARRERIAMain.Language == Language.LAOS)
            {
                grid.SetFont("Saysettha OT");
            }
        }

        #endregion

        #region SetControls

        public override void SetControls()
        {
            // Fills the target status combo used by the Change to button.
            cboRoom_Status.Set(RoomStatusToBind.GetRoomStatusList3(GARRERIAMain));
        }

        #endregion

        #region Events

        #region Radio click

        /// <summary>
        /// Runs for both the radio that is unchecked and the one that is checked. It always reads
        /// the group's current state, so both runs give the same filter. All clears the ROOM_STATUS
        /// filter. Any other choice replaces it: Dirty, for example, yields "[ROOM_STATUS] =
        /// 'VACANT_DIRTY'" with the column caption in the display text. The FO_STATUS filter is not
        /// touched.
        /// </summary>
        private void radioRoom_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                string sVal = string.Empty;
                if (radAll_Rs.Checked)
                {
                    grid.ViewGrid.Columns["ROOM_STATUS"].ClearFilter();
                }
                else if (radClean.Checked)
                {
                    sVal = RoomStatus.VACANT_CLEAN.ToString();
                }
                else if (radDirty.Checked)
                {
                    sVal = RoomStatus.VACANT_DIRTY.ToString();
                }
                else if (radInspected.Checked)
                {
                    sVal = RoomStatus.VACANT_INSPECTED.ToString();
                }
                else if (radOut_Of_Order.Checked)
                {
                    sVal = RoomStatus.OUT_OF_ORDER.ToString();
                }
                // sVal stays empty only when All is checked or no radio matches, and then no
                // filter is set.
                if (sVal != string.Empty)
                {
                    string diplayText = string.Format("[" + this.grid.ViewGrid.Columns["ROOM_STATUS"].Caption + "] = '{0}'", sVal);
                    grid.ViewGrid.Columns["ROOM_STATUS"].FilterInfo = new ColumnFilterInfo("[ROOM_STATUS] = '" + sVal + "'", diplayText, sVal, ColumnFilterType.AutoFilter);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }


        }

        /// <summary>
        /// Same scheme as the room status radios, but on FO_STATUS. All clears its filter, and
        /// Vacant or Occupied set an equality filter on the enum name.
        /// </summary>
        private void radioFo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                string sVal = string.Empty;
                if (radAll_Fo.Checked)
                {
                    grid.ViewGrid.Columns["FO_STATUS"].ClearFilter();
                }
                else if (radVacant.Checked)
                {
                    sVal = RoomStatus.FO_VACANT.ToString();
                }
                else if (radOccupied.Checked)
                {
                    sVal = RoomStatus.FO_OCCCUPIED.ToString();
                }
                if (sVal != string.Empty)
                {
                    string diplayText = string.Format("[" + grid.ViewGrid.Columns["FO_STATUS"].Caption + "] = '{0}'", sVal);
                    this.grid.ViewGrid.Columns["FO_STATUS"].FilterInfo = new ColumnFilterInfo("[FO_STATUS] = '" + sVal + "'", diplayText, sVal, ColumnFilterType.AutoFilter);
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        #endregion

        /// <summary>
        /// Checks edit permission before any row is touched. It then sets the combo's status on
        /// every checked row that the view shows and that is not OUT_OF_ORDER. Nothing changes when
        /// the combo is empty.
        /// </summary>
        private void btnChange_To_Click(object sender, EventArgs e)
        {
            try
            {
                CheckSecurityBussiess(DataAction.EditAction);
                List<DataRow> lsRow = new List<DataRow>();
                if (cboRoom_Status.ComboBox.EditValue != null)
                {
                    // Matching rows are collected first and changed afterwards. Changing
                    // ROOM_STATUS while looping by row index could re-filter the view under an
                    // active ROOM_STATUS filter and shift the indices. RowCount covers only rows
                    // left after filtering.
                    for (int i = 0; i < this.grid.ViewGrid.RowCount; i++)
                    {
                        // A CHECK_TEMP value of 1 marks a row ticked through the check header
                        // column.
                        if (Convert.ToInt16(this.grid.ViewGrid.GetRowCellValue(i, "CHECK_TEMP")) == 1)
                        {
                            // Rows already out of order are skipped, matching the grid's own
                            // refusal to edit them.
                            if (this.grid.ViewGrid.GetRowCellValue(i, "ROOM_STATUS").ToString() != RoomStatus.OUT_OF_ORDER.ToString())
                            {
                                lsRow.Add(this.grid.ViewGrid.GetDataRow(i));
                            }
                        }
                    }
                }

                foreach (DataRow row in lsRow)
                {
                    row["ROOM_STATUS"] = cboRoom_Status.ComboBox.EditValue;
                    // Ends the edit on each row so the new value is committed to the DataRow.
                    row.EndEdit();
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }

        }

        #endregion

        #region Grid Events

        /// <summary>
        /// Colours the ROOM_STATUS cells by matching the cell text to the enum names. Text that
        /// matches none of the four listed names is coloured for default(RoomStatus).
        /// </summary>
        public override void GridRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "ROOM_STATUS")
            {
                RoomStatus rs = default(RoomStatus);

                if (e.CellValue.ToString() == RoomStatus.VACANT_CLEAN.ToString())
                    rs = RoomStatus.VACANT_CLEAN;
                else if (e.CellValue.ToString() == RoomStatus.VACANT_DIRTY.ToString())
                    rs = RoomStatus.VACANT_DIRTY;
                else if (e.CellValue.ToString() == RoomStatus.VACANT_INSPECTED.ToString())
                    rs = RoomStatus.VACANT_INSPECTED;
                else if (e.CellValue.ToString() == RoomStatus.OUT_OF_ORDER.ToString())
                    rs = RoomStatus.OUT_OF_ORDER;

                e.Appearance.BackColor = GARRERIA.Base.Dar.Object.ObjRoom.GetStatusColor(rs);
            }
        }

        /// <summary>
        /// Supplies the unbound ROOM_CLASS_ID and FLOOR_ID cells by finding the row's room in
        /// DM_ROOM by ROOM_ID. Rows.Find needs DM_ROOM to have a primary key.
        /// </summary>
        public override void GridCustomUnboundColumnData(GridView gridview, CustomColumnDataEventArgs e)
        {
            DataRow row = grid.ViewGrid.GetDataRow(e.RowHandle);
            // A handle with no data row, or a room missing from DM_ROOM, leaves the cell without a
            // value.
            if (row == null)
            {
                return;
            }

            DataRow rmRow = DataObject.DataSet.Tables["DM_ROOM"].Rows.Find(row["ROOM_ID"]);

            if (rmRow == null)
            {
                return;
            }


            DevExpress.Data.UnboundColumnType type = e.Column.UnboundType;

            switch (type)
            {
                // Only string unbound columns are served. Values are supplied on read only, and
                // edits to these cells are not written back.
                case DevExpress.Data.UnboundColumnType.String:
                    {
                        switch (e.Column.FieldName.Trim().ToUpper())
                        {
                            case ("ROOM_CLASS_ID"):
                                {
                                    if (e.IsGetData)
                                        e.Value = (String)rmRow["ROOM_CLASS_ID"];
                                    break;
                                }
                            case ("FLOOR_ID"):
                                {
                                    if (e.IsGetData)
                                        e.Value = (String)rmRow["FLOOR_ID"];
                                    break;
                                }

                        }
                        break;
                    }

            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases designer components, then lets the base form dispose its own parts.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds designer components for disposal; no code here adds to it, so it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboRoom_Status = new GARRERIA.Base.Controls.GARRERIAComboCom();
            this.btnChange_To = new GARRERIA.Base.Controls.GARRERIAButton();
            this.grpFo_Status = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.radOccupied = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radVacant = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radAll_Fo = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.grpRoom_Status = new GARRERIA.Base.Controls.GARRERIAGroupBox();
            this.radOut_Of_Order = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radInspected = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radDirty = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radClean = new GARRERIA.Base.Controls.GARRERIARadioButton();
            this.radAll_Rs = new GARRERIA.Base.Controls.GARRERIARadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).BeginInit();
            this.groupGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).BeginInit();
            this.groupTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpFo_Status)).BeginInit();
            this.grpFo_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpRoom_Status)).BeginInit();
            this.grpRoom_Status.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(0, 88);
            this.groupGrid.Size = new System.Drawing.Size(892, 388);
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 476);
            this.groupBox.Size = new System.Drawing.Size(892, 62);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(5, 388);
            // 
            // groupTop
            // 
            this.groupTop.Controls.Add(this.cboRoom_Status);
            this.groupTop.Controls.Add(this.btnChange_To);
            this.groupTop.Controls.Add(this.grpFo_Status);
            this.groupTop.Controls.Add(this.grpRoom_Status);
            this.groupTop.Size = new System.Drawing.Size(892, 62);
            // 
            // cboRoom_Status
            // 
            this.cboRoom_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRoom_Status.BackColor = System.Drawing.Color.Transparent;
            this.cboRoom_Status.HelpText = "";
            this.cboRoom_Status.LabelText = "Room status";
            this.cboRoom_Status.Location = new System.Drawing.Point(690, 30);
            this.cboRoom_Status.Name = "cboRoom_Status";
            this.cboRoom_Status.Size = new System.Drawing.Size(197, 20);
            this.cboRoom_Status.TabIndex = 7;
            this.cboRoom_Status.Text = "Room status";
            // 
            // btnChange_To
            // 
            this.btnChange_To.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChange_To.HelpText = "";
            this.btnChange_To.Location = new System.Drawing.Point(609, 30);
            this.btnChange_To.Name = "btnChange_To";
            this.btnChange_To.Size = new System.Drawing.Size(75, 23);
            this.btnChange_To.TabIndex = 6;
            this.btnChange_To.Text = "Change to";
            this.btnChange_To.Click += new System.EventHandler(this.btnChange_To_Click);
            // 
            // grpFo_Status
            // 
            this.grpFo_Status.Controls.Add(this.radOccupied);
            this.grpFo_Status.Controls.Add(this.radVacant);
            this.grpFo_Status.Controls.Add(this.radAll_Fo);
            this.grpFo_Status.Location = new System.Drawing.Point(390, 5);
            this.grpFo_Status.Name = "grpFo_Status";
            this.grpFo_Status.Size = new System.Drawing.Size(213, 48);
            this.grpFo_Status.TabIndex = 5;
            this.grpFo_Status.Text = "Fo status";
            // 
            // radOccupied
            // 
            this.radOccupied.AutoSize = true;
            this.radOccupied.HelpText = "";
            this.radOccupied.Location = new System.Drawing.Point(133, 25);
            this.radOccupied.Name = "radOccupied";
            this.radOccupied.Size = new System.Drawing.Size(74, 17);
            this.radOccupied.TabIndex = 3;
            this.radOccupied.Text = "Occupied ";
            this.radOccupied.UseVisualStyleBackColor = true;
            this.radOccupied.CheckedChanged += new System.EventHandler(this.radioFo_CheckedChanged);
            // 
            // radVacant
            // 
            this.radVacant.AutoSize = true;
            this.radVacant.HelpText = "";
            this.radVacant.Location = new System.Drawing.Point(61, 25);
            this.radVacant.Name = "radVacant";
            this.radVacant.Size = new System.Drawing.Size(59, 17);
            this.radVacant.TabIndex = 2;
            this.radVacant.Text = "Vacant";
            this.radVacant.UseVisualStyleBackColor = true;
            this.radVacant.CheckedChanged += new System.EventHandler(this.radioFo_CheckedChanged);
            // 
            // radAll_Fo
            // 
            this.radAll_Fo.AutoSize = true;
            this.radAll_Fo.Checked = true;
            this.radAll_Fo.HelpText = "";
            this.radAll_Fo.Location = new System.Drawing.Point(5, 25);
            this.radAll_Fo.Name = "radAll_Fo";
            this.radAll_Fo.Size = new System.Drawing.Size(36, 17);
            this.radAll_Fo.TabIndex = 1;
            this.radAll_Fo.TabStop = true;
            this.radAll_Fo.Text = "All";
            this.radAll_Fo.UseVisualStyleBackColor = true;
            this.radAll_Fo.CheckedChanged += new System.EventHandler(this.radioFo_CheckedChanged);
            // 
            // grpRoom_Status
            // 
            this.grpRoom_Status.Controls.Add(this.radOut_Of_Order);
            this.grpRoom_Status.Controls.Add(this.radInspected);
            this.grpRoom_Status.Controls.Add(this.radDirty);
            this.grpRoom_Status.Controls.Add(this.radClean);
            this.grpRoom_Status.Controls.Add(this.radAll_Rs);
            this.grpRoom_Status.Location = new System.Drawing.Point(6, 5);
            this.grpRoom_Status.Name = "grpRoom_Status";
            this.grpRoom_Status.Size = new System.Drawing.Size(378, 48);
            this.grpRoom_Status.TabIndex = 4;
            this.grpRoom_Status.Text = "Room status";
            // 
            // radOut_Of_Order
            // 
            this.radOut_Of_Order.AutoSize = true;
            this.radOut_Of_Order.HelpText = "";
            this.radOut_Of_Order.Location = new System.Drawing.Point(291, 25);
            this.radOut_Of_Order.Name = "radOut_Of_Order";
            this.radOut_Of_Order.Size = new System.Drawing.Size(81, 17);
            this.radOut_Of_Order.TabIndex = 5;
            this.radOut_Of_Order.Text = "Out of order";
            this.radOut_Of_Order.UseVisualStyleBackColor = true;
            this.radOut_Of_Order.CheckedChanged += new System.EventHandler(this.radioRoom_CheckedChanged);
            // 
            // radInspected
            // 
            this.radInspected.AutoSize = true;
            this.radInspected.HelpText = "";
            this.radInspected.Location = new System.Drawing.Point(199, 25);
            this.radInspected.Name = "radInspected";
            this.radInspected.Size = new System.Drawing.Size(72, 17);
            this.radInspected.TabIndex = 4;
            this.radInspected.Text = "Inspected";
            this.radInspected.UseVisualStyleBackColor = true;
            this.radInspected.CheckedChanged += new System.EventHandler(this.radioRoom_CheckedChanged);
            // 
            // radDirty
            // 
            this.radDirty.AutoSize = true;
            this.radDirty.HelpText = "";
            this.radDirty.Location = new System.Drawing.Point(133, 25);
            this.radDirty.Name = "radDirty";
            this.radDirty.Size = new System.Drawing.Size(46, 17);
            this.radDirty.TabIndex = 3;
            this.radDirty.Text = "Dirty";
            this.radDirty.UseVisualStyleBackColor = true;
            this.radDirty.CheckedChanged += new System.EventHandler(this.radioRoom_CheckedChanged);
            // 
            // radClean
            // 
            this.radClean.AutoSize = true;
            this.radClean.HelpText = "";
            this.radClean.Location = new System.Drawing.Point(61, 25);
            this.radClean.Name = "radClean";
            this.radClean.Size = new System.Drawing.Size(52, 17);
            this.radClean.TabIndex = 2;
            this.radClean.Text = "Clean";
            this.radClean.UseVisualStyleBackColor = true;
            this.radClean.CheckedChanged += new System.EventHandler(this.radioRoom_CheckedChanged);
            // 
            // radAll_Rs
            // 
            this.radAll_Rs.AutoSize = true;
            this.radAll_Rs.Checked = true;
            this.radAll_Rs.HelpText = "";
            this.radAll_Rs.Location = new System.Drawing.Point(5, 25);
            this.radAll_Rs.Name = "radAll_Rs";
            this.radAll_Rs.Size = new System.Drawing.Size(36, 17);
            this.radAll_Rs.TabIndex = 1;
            this.radAll_Rs.TabStop = true;
            this.radAll_Rs.Text = "All";
            this.radAll_Rs.UseVisualStyleBackColor = true;
            this.radAll_Rs.CheckedChanged += new System.EventHandler(this.radioRoom_CheckedChanged);
            // 
            // FrmHt_Room_Status_EditList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 538);
            this.Name = "FrmHt_Room_Status_EditList";
            this.Text = "FrmHt_Room_Status_EditList";
            ((System.ComponentModel.ISupportInitialize)(this.groupGrid)).EndInit();
            this.groupGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTop)).EndInit();
            this.groupTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpFo_Status)).EndInit();
            this.grpFo_Status.ResumeLayout(false);
            this.grpFo_Status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpRoom_Status)).EndInit();
            this.grpRoom_Status.ResumeLayout(false);
            this.grpRoom_Status.PerformLayout();
            this.ResumeLayout(false);

        }

        #region Components

        /// <summary>
        /// Filter radios, status combo and Change to button hosted in groupTop, created in
        /// InitializeComponent. The two All radios start checked, so the grid opens unfiltered.
        /// </summary>
        private GARRERIAComboCom cboRoom_Status;
        private GARRERIAButton btnChange_To;
        private GARRERIAGroupBox grpFo_Status;
        private GARRERIARadioButton radOccupied;
        private GARRERIARadioButton radVacant;
        private GARRERIARadioButton radAll_Fo;
        private GARRERIAGroupBox grpRoom_Status;
        private GARRERIARadioButton radOut_Of_Order;
        private GARRERIARadioButton radInspected;
        private GARRERIARadioButton radDirty;
        private GARRERIARadioButton radClean;
        private GARRERIARadioButton radAll_Rs;
        #endregion

        #endregion

    }
}
