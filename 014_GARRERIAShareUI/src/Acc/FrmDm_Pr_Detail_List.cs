/*
 * Shows partner records of one partner type in a grid and keeps that grid in step with edits,
 * deletes and a tax-file-number search. Each data constructor sets conditionText, builds the
 * controls, renames the form, creates the Dm_Pr_Detail data object, then binds and configures the
 * grid; BindGrid reads the data object, so GetfrmLoadType must run first. conditionText is passed
 * to every Dm_Pr_Detail created here and to the generic detail editor. Changes from editors arrive
 * through UpdateChangeRecord and UpdateDeletedRecord. These and the search-and-add path all accept
 * changes on the local table, replace its copy in OldDataSet when there is one, and refresh the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;
using DevExpress.XtraGrid.Columns;


using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareUI.Common;
using Dm_Pr_Detail = GARRERIA.Base.Business.Dm_Pr_Detail;

namespace GARRERIA.ShareUI.Acc
{
    /// <summary>
    /// Form  danh sách người nhận
    /// </summary>
    public class FrmDm_Pr_Detail_List : FrmDataList
    {
        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Its EditValue is the tax file number that btnToolClick looks up and filters on.
        /// </summary>
        GARRERIATextCom txtcadashchungtu;
        /// <summary>
        /// Wired to btnToolClick in InitializeComponent.
        /// </summary>
        GARRERIAButton btntimkiem;
        /// <summary>
        /// Khởi tạo
        /// </summary>
        string conditionText = string.Empty;
        /// <summary>
        /// Builds only the controls; it neither creates a data object nor binds the grid.
        /// </summary>
        public FrmDm_Pr_Detail_List()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Khởi tạo form với tham số là GARRERIAMain   
        /// </summary>
        /// <param name="ftsmain"></param>
        public FrmDm_Pr_Detail_List(GARRERIAMain ftsmain, string prdetailtype)
            : base(ftsmain, "Danh sách các Người nhận")
        {
            // Stored before InitializeComponent and the rename, because both the form name and
            // GetfrmLoadType use it.
            conditionText = prdetailtype;
            InitializeComponent();
            // InitializeComponent sets Name to the class name, so the type is appended afterwards.
            // For example, a prdetailtype of "X" gives "FRMDM_PR_DETAIL_LISTX".
            Name = Name.ToUpper() + conditionText;
            // The order matters: GetfrmLoadType creates DataObject, and BindGrid then reads its
            // DataSet and field infos before the grid is configured and the layout is loaded.
            GetfrmLoadType();
            BindGrid();
            ConfigGrid();
            ConfigAction();
            LoadLayout();
            
        }


        /// <summary>
        /// As above, showing only the partners whose class is in filter, a quoted list such as
        /// ('A','B') (the POS menu DM_PR_DETAIL_FILTER builds it from POS_LIST_PR_DETAIL_CLASS_ID).
        /// </summary>
        public FrmDm_Pr_Detail_List(GARRERIAMain ftsmain, string prdetailtype, string filter)
            : this(ftsmain, prdetailtype)
        {
            // The filter is skipped when it is null, empty or the empty list "()". It is set after
            // the chained constructor has bound the grid. For example, "('A','B')" gives the grid
            // filter "[PR_DETAIL_CLASS_ID] IN ('A','B')".
            if (!string.IsNullOrEmpty(filter) && filter != "()")
                grid.ViewGrid.ActiveFilterString = "[PR_DETAIL_CLASS_ID] IN " + filter;
        }

        /// <summary>
        /// The base receives the caller's DataSet, table name, condition and selection value.
        /// </summary>
        public FrmDm_Pr_Detail_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, tablename, condition, val, allowempty)
        {
            // A condition equal to the table name counts as no condition, so conditionText stays
            // empty and the form name gets no suffix.
            if (condition == TableName)
            {
                conditionText = (string.Empty);
            }
            else
            {
                conditionText = (condition);
            }

            InitializeComponent();

            Name = Name.ToUpper() + conditionText;
            GetfrmLoadType();

            BindGrid();
            ConfigGrid();

            ConfigAction();
            LoadLayout();
            // chọn dòng dữ liệu đang làm việc
            if ((bool)GARRERIAMain.SystemVars["PrDetailTypeUserChanged"])
            {
                // Focuses the first grid row. The unboxing cast needs the PrDetailTypeUserChanged
                // entry to hold a bool.
                grid.ViewGrid.FocusedRowHandle = (0);
            }       
        }

        /// <summary>
        /// Ham dung controls
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is only disposed when it was created.
                if (this.components != null)
                {
                    components.Dispose();
                }
            }
            // The base is always disposed, whether or not disposing is true.
            base.Dispose(disposing);
        }

        #region Dispose

        #region Khởi tạo và hủy bỏ đối tượng
        /// <summary>
        /// Ham khoi tao controls
        /// </summary>
        private void InitializeComponent()
        {
            this.txtcadashchungtu = new GARRERIATextCom();
            this.btntimkiem = new GARRERIAButton();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Size = new System.Drawing.Size(991, 29);

            this.palMain.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palMain.Appearance.Options.UseBackColor = true;
            this.palMain.Size = new System.Drawing.Size(991, 89);
            // 
            // split
            // 
            this.split.Size = new System.Drawing.Size(991, 6);

            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.txtcadashchungtu);
            this.palBottom.Controls.Add(this.btntimkiem);
            this.palBottom.Location = new System.Drawing.Point(0, 95);
            this.palBottom.Size = new System.Drawing.Size(991, 323);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(351, 0);
            this.palRight.Size = new System.Drawing.Size(270, 418);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(348, 0);
            this.splitRight.Size = new System.Drawing.Size(3, 418);
            // 
            // txtcadashchungtu
            // 
            this.txtcadashchungtu.CharacterCasing = CharacterCasing.Normal;
            this.txtcadashchungtu.HelpText = "";
            this.txtcadashchungtu.LabelLength = 120;
            this.txtcadashchungtu.LabelText = "";
            this.txtcadashchungtu.Location = new System.Drawing.Point(11, 30);
            this.txtcadashchungtu.Name = "txtcadashchungtu";
            this.txtcadashchungtu.Size = new System.Drawing.Size(163, 22);
            this.txtcadashchungtu.TabIndex = 21;
            this.txtcadashchungtu.Text = "";
            // 
            // btntimkiem
            // 
            this.btntimkiem.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(243)))), ((int)(((byte)(250)))));
            this.btntimkiem.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btntimkiem.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btntimkiem.Appearance.Options.UseBackColor = true;
            this.btntimkiem.Appearance.Options.UseFont = true;
            this.btntimkiem.Appearance.Options.UseForeColor = true;
            this.btntimkiem.HelpText = "";
            this.btntimkiem.Location = new System.Drawing.Point(180, 30);
            this.btntimkiem.Name = "btntimkiem";
            this.btntimkiem.Size = new System.Drawing.Size(100, 22);
            this.btntimkiem.TabIndex = 22;
            this.btntimkiem.Text = "Tìm kiếm";
            this.btntimkiem.Click += new System.EventHandler(btnToolClick);
            // 
            // FrmDm_Pr_Detail_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(991, 515);
            this.Name = "FrmDm_Pr_Detail_List";
            this.Text = "FrmDm_Pr_Detail_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Khởi tạo và hủy bỏ đối tượng
        #endregion Dispose
        public override void LoadData()
        {
            // Replaces DataObject with a new Dm_Pr_Detail for the same conditionText, using the
            // overload that takes a bool flag.
            DataObject = new Dm_Pr_Detail(GARRERIAMain, true, conditionText);
        }

        private void GetfrmLoadType()
        {
            // In Datalist mode the data object wraps the DataSet and TableName already held by the
            // form. Otherwise it is built from the main object and conditionText alone.
            if (Mode == GARRERIAConstant.ActivedMode.Datalist)
            {
                DataObject = new Dm_Pr_Detail(GARRERIAMain, DataSet, TableName, conditionText);
            }
            else
            {
                DataObject = new Dm_Pr_Detail(GARRERIAMain, conditionText);    
            }
        }

        /// <summary>
        /// thực hiện load dữ liệu lên grid
        /// </summary>
        public override void BindGrid()
        {
            int prdetailUI = (int)GARRERIAMain.SystemVars["PrDetailTypeUI"];

            // The grid is created over the data object's tables first. The Set* calls then
            // describe each column, and BindData at the end binds the data once all columns are
            // set.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetIDTextColumn(this.DataObject.GetFieldInfo("PrDetailID"));

            // PrDetailCode and PrDetailFName use the advance-search column, which follows
            // GARRERIAMain.UseAdvanceFilter.
            grid.SetTextColumnAdvanceSearch(this.DataObject.GetFieldInfo("PrDetailCode"), true, GARRERIAMain.UseAdvanceFilter);

            grid.SetTextColumn(this.DataObject.GetFieldInfo("PrDetailName"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PrDetailNameE"), false, false);

            // Khởi tạo combo loại
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("PrDetailType"), PrDetailType.GetPrDetailTypeList(GARRERIAMain));

            // ComboBox Bộ phận
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("DepartmentCode"),
                this.DataObject.GetDm("Dm_Department"), "DepartmentCodeMaCode", "DepartmentCode");

            grid.SetTextColumn(this.DataObject.GetFieldInfo("TelephoneNumber"), false, false);

            grid.SetTextColumnAdvanceSearch(this.DataObject.GetFieldInfo("PrDetailFName"), false, GARRERIAMain.UseAdvanceFilter);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("PrDetailAddress"), false, false);

            grid.SetTextColumn(this.DataObject.GetFieldInfo("Website"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Email"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TaxNumber"), false, false);

            grid.SetTextColumn(this.DataObject.GetFieldInfo("TaxFileNumber"), false, false);

            grid.SetTextColumn(this.DataObject.GetFieldInfo("NationalityList"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("SSYNumber"), false, false);//Mã số BHXH
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BankAccount"), false, false);

            grid.SetIDTextColumn(this.DataObject.GetFieldInfo("UserCreate"));
            grid.SetIDTextColumn(this.DataObject.GetFieldInfo("UserCheck"));

            grid.SetTextColumn(this.DataObject.GetFieldInfo("PrDetailOrder"), false, false);


            grid.SetCheckColumn(this.DataObject.GetFieldInfo(GARRERIAConstant.Active));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("IsCheckPrDetailCode"));
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("IsUpdatePrDetailCode"));

            grid.SetTextColumn(this.DataObject.GetFieldInfo("PrDetailCodeUICode"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MiraleConfigInfo"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Title"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("Job"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("TagetChile"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("UserID"), false, false);

            // chuyên viên  
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("UserID"),
                this.DataObject.DataSet.Tables["DmChuyenVien"], "Name", "UserID");
            
            grid.SetCheckColumn(this.DataObject.GetFieldInfo("Ship"));
            // PaymentTerms is a number column with the argument 0.
            grid.SetNumberColumn(this.DataObject.GetFieldInfo("PaymentTerms"), 0);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BankName"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("BankAccountName"), false, false);
            grid.SetTextColumn(this.DataObject.GetFieldInfo("MainCompany"), false, false);

            // load liên kiết
            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("StationCode"),
                this.DataObject.GetDm("Dm_Station"), GARRERIAConstant.MaCodeDesc, "StationCode");

            grid.SetComboMultiColumn(this.DataObject.GetFieldInfo("ConnectType"),
                this.DataObject.GetDm("Dm_Pr_ConnectType"), GARRERIAConstant.MaCodeDesc, "ConnectType");

            // Binding comes last so that all column definitions above are in place.
            grid.BindData();
        }
 
        /// <summary>
        /// Hàm tạo frm chi tiết
        /// </summary>
        /// <param name="isnew">thêm mới</param>
        /// <param name="id">gia tị id</param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // A null id means a new record and falls through to the generic editor. For an
            // employee, the DocumentType system variable picks the HR employee editor, which gets
            // an empty condition, or the generic editor with conditionText.
            if (id != null && ((Dm_Pr_Detail)DataObject).GetPrDetailType(id) == PrDetailType.EMPLOYEE)
            {
                if ((bool)GARRERIAMain.SystemVars["DocumentType"])
                {
                    frmDataEditDetail = new ShareUI.HRM.FrmHr_Employee_Info_EditDetail(GARRERIAMain, this, isnew, true, id, string.Empty);
                }
                else
                {
                    frmDataEditDetail = new GARRERIA.Base.Business.FrmDm_Pr_Detail_EditDetail(GARRERIAMain, this, isnew, true, id, conditionText);
                }
               
                return;
            }
            if (id != null && ((Dm_Pr_Detail)DataObject).GetPrDetailType(id) == PrDetailType.MEMBER)
            {
                // For a member, the method returns without assigning frmDataEditDetail, so that
                // field keeps whatever value it held before.
                return;
            }
           frmDataEditDetail = new GARRERIA.Base.Business.FrmDm_Pr_Detail_EditDetail(GARRERIAMain, this, isnew, true, id, conditionText);
        }

        /// <summary>
        /// Hàm lấy kiểu form
        /// </summary>
        /// <param name="tablename">Tên bảng</param>
        /// <returns>Kiểu form</returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            // The editor type for a lookup table comes from GetTypeDic.
            return GetTypeDic.GetTypeEditList(tablename);
        }


        private void btnToolClick(object sender, EventArgs e)
        {
            // Looks up a row for the typed tax file number through the data object. It is used
            // only when the local table has no match.
            DataRow rowSearch = ((Dm_Pr_Detail)DataObject).GetRowByTaxFileNumber(Convert.ToString(txtcadashchungtu.Textbox.EditValue));

            // Checks the rows already in the local table, ignoring deleted rows, for the same
            // TaxFileNumber.
            DataView dv = new DataView(DataObject.DataTable, "TaxFileNumber = '" + txtcadashchungtu.Textbox.EditValue + "'", string.Empty, DataViewRowState.CurrentRows);
            if (dv.Count > 0)
            {
                // tìm kiểm trong grid
                grid.ViewGrid.ClearColumnsFilter();
                // With a local match, all column filters are cleared and the grid is narrowed to
                // that tax file number without asking anything.
                grid.ViewGrid.Columns["TaxFileNumber"].FilterInfo =
                    new ColumnFilterInfo("[TaxFileNumber] = '" + (txtcadashchungtu.Textbox.EditValue)
                        + "'", string.Empty, txtcadashchungtu.Textbox.EditValue, ColumnFilterType.Search);
                return;
            }

            // With no local match and no row from the lookup, the click does nothing.
            if (rowSearch != null)
            {
                DialogResult r =
                    GARRERIAMessageBox.ShowYesNoMessage(GARRERIAMain.MsgManager.Localize("ADD_DM_PR_DETAIL") +
                                                     rowSearch[GARRERIAConstant.PrDetailName].ToString());
                if (r == System.Windows.Forms.DialogResult.Yes)
                {
                    // After a Yes, the AddNewPrDetailByTaxFileNumber command runs with the found
                    // row's PrDetailID, and the action is logged against Dm_Pr_Detail.
                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand("AddNewPrDetailByTaxFileNumber @PrDetailID");
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PrDetailID", DbType.String, Convert.ToString(rowSearch[GARRERIAConstant.PrDetailID]));
                    int cc = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

                    // ghi log
                    Functions.LogData(GARRERIAMain, GARRERIAConstant.Dm_Pr_Detail, GARRERIAConstant.PrDetailID, DbType.String, rowSearch[GARRERIAConstant.PrDetailID]);

                    // Copies every column that both tables share. Columns missing from the found
                    // row keep their defaults in the new local row.
                    DataRow row = DataObject.DataTable.NewRow();
                    foreach (DataColumn c in DataObject.DataTable.Columns)
                    {
                        if (rowSearch.Table.Columns.IndexOf(c.ColumnName) >= 0)
                        {
                            row[c.ColumnName] = rowSearch[c.ColumnName];
                        }
                    }
                    DataObject.DataTable.Rows.Add(row);
                    // AcceptChanges marks the new row as Unchanged, so it is not treated as a
                    // pending insert.
                    DataObject.DataTable.AcceptChanges();
                    if (OldDataSet !=null)
                    {                        
                        if (OldDataSet.Tables[TableName] != null)
                        {
                            // The old copy is removed first because a DataSet cannot hold two
                            // tables with the same name. The fresh copy then replaces it.
                            OldDataSet.Tables.Remove(TableName);
                        }
                        OldDataSet.Tables.Add(DataObject.DataTable.Copy());
                    }
                    grid.ViewGrid.ClearColumnsFilter();

                    // Filters the grid to the tax file number so the added row is what the user
                    // sees.
                    grid.ViewGrid.Columns["TaxFileNumber"].FilterInfo =
                        new ColumnFilterInfo("[TaxFileNumber] = '" + (txtcadashchungtu.Textbox.EditValue)
                            + "'", string.Empty, txtcadashchungtu.Textbox.EditValue, ColumnFilterType.Search);
                }

            }
        }

        /// <summary>
        /// Ghi lại những thay đổi dòng dữ liệu
        /// </summary>
        /// <param name="row">dòng dữ liệu</param>
        /// <param name="ischanged">1- Dữ liệu mới;0- Dữ liệu cũ</param>
        public override void UpdateChangeRecord(DataRow row, bool ischanged)
        {
            DataRow changedrow = null;
            // Only a changed record is matched to an existing row; otherwise a new row is always
            // added.
            if (ischanged)
            {
                // The key column depends on the source table: PrDetailID for Dm_Pr_Detail,
                // EmployeeID for Hr_Employee_Info, and IdField otherwise. Reading the Proposed
                // version needs the row to be in an edit, or ADO.NET throws
                // VersionNotFoundException.
                if (row.Table.TableName == GARRERIAConstant.Dm_Pr_Detail)
                {
                    changedrow = DataObject.GetRowWithID(row[GARRERIAConstant.PrDetailID, DataRowVersion.Proposed]);
                }
                else if (row.Table.TableName == GARRERIAConstant.Hr_Employee_Info)
                {
                    changedrow = DataObject.GetRowWithID(row[GARRERIAConstant.EmployeeID, DataRowVersion.Proposed]);
                }
                else
                {
                    changedrow = DataObject.GetRowWithID(row[DataObject.IdField, DataRowVersion.Proposed]);
                }               
            }
            if (changedrow == null)
            {
                // No matching row, or a non-changed record, means the incoming row is added
                // through AddRow.
                changedrow = DataObject.AddRow(row);
            }
            else
            {                
                foreach (DataColumn column in DataObject.DataTable.Columns)
                {
                    // PrDetailType is filled from NameTable when the source has that column, then
                    // from PrDetailTypeText, and only then from a same-named column.
                    if (column.ColumnName == GARRERIAConstant.PrDetailType)
                    {
                        if (row.Table.Columns.IndexOf(GARRERIAConstant.NameTable) >= 0)
                        {
                            changedrow[column.ColumnName] = row[GARRERIAConstant.NameTable];
                            continue;
                        }
                    }
                    if (column.ColumnName == GARRERIAConstant.PrDetailType)
                    {
                        if (row.Table.Columns.IndexOf(GARRERIAConstant.PrDetailTypeText) >= 0)
                        {
                            changedrow[column.ColumnName] = row[GARRERIAConstant.PrDetailTypeText];
                            continue;
                        }
                    }
                    // Other columns are copied only when the source table has a column with the
                    // same name.
                    if (row.Table.Columns.IndexOf(column.ColumnName) >= 0)
                    {                        
                        changedrow[column.ColumnName] = row[column.ColumnName];
                    }
                }
            }
            // Accepting changes and refreshing the OldDataSet copy follows the same pattern as the
            // search-and-add path.
            DataObject.DataTable.AcceptChanges();
            if (OldDataSet != null)
            {                
                if (OldDataSet.Tables[TableName] !=null )
                {
                    OldDataSet.Tables.Remove(TableName);
                }
                OldDataSet.Tables.Add(DataObject.DataTable.Copy());
            }
            // Focuses the changed row by turning its table index into a grid row handle. Then the
            // grid is refreshed, the indicator width is resized to the row count, and DataChanged
            // is flagged.
            grid.ViewGrid.FocusedRowHandle = grid.ViewGrid.GetRowHandle((DataObject.GetRowIndex(changedrow)));
            grid.ViewGrid.RefreshData();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            DataChanged = true;
        }

        /// <summary>
        /// Ham xoa du lieu trong form lua chon
        /// </summary>
        /// <param name="id">Tham so la id</param>
        public override void UpdateDeletedRecord(object id)
        {            
            // Fetches the partner row for id through ObjectBase. id must not be null, because
            // ToString is called on it.
            DataRow delrow = ObjectBase.GetRowByID(GARRERIAMain, GARRERIAConstant.Dm_Pr_Detail, GARRERIAConstant.PrDetailID, id.ToString());
            if (delrow != null)
            {
                if (delrow[GARRERIAConstant.PrDetailType].ToString() == PrDetailType.EMPLOYEE)
                {
                    // Employee and member partners are refused with a GARRERIAException before
                    // DeleteInData, so the local table stays unchanged in those cases.
                    throw new GARRERIAException(null, "Nhân viên đã được khai báo trong thông tin Nhân sự. Không thể xóa.", TableName);
                }
            }
            if (delrow != null)
            {
                if (delrow[GARRERIAConstant.PrDetailType].ToString() == PrDetailType.MEMBER)
                {
                    throw new GARRERIAException(null, "Đối tượng đã được sử dụng trong thành viên. Không thể xóa.", TableName);
                }
            }
            // If no row is found for id, the checks are skipped and the delete still runs.
            DataObject.DeleteInData(id);

            // After deleting, the same accept, copy and refresh steps run as after an edit, except
            // that no row is focused.
            DataObject.DataTable.AcceptChanges();
            if (OldDataSet != null)
            {
                if (OldDataSet.Tables[TableName] != null)
                {
                    OldDataSet.Tables.Remove(TableName);
                }
                OldDataSet.Tables.Add(DataObject.DataTable.Copy());
            }
            grid.ViewGrid.RefreshData();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            DataChanged = true;
        }



    }
}
