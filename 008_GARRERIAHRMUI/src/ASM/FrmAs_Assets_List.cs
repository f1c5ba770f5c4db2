/*
 * Shows the asset catalogue as a grid inside the shared data-list form, with a bottom panel
 * holding a report-period combo, two date editors and an action button. Construction builds the
 * controls, declares every grid column against DataObject, loads the layout, then fills the period
 * combo and the date editors. LoadData builds an As_Assets object: in Select mode it wraps the
 * caller's DataSet, and in other modes it loads from the database filtered by the StartDate and
 * EndDate fields, which the period combo and a hidden refresh button update. Printing, opening the
 * edit screen and deleting a row all read the As_Assets_No column of grid rows, and deleting also
 * clears the component and periodic-maintenance records for that asset. The generate button adds
 * one asset row for each employee returned by an SQL query and saves them all together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Controls;
using GARRERIA.Tools;
using GARRERIA.Base.Forms;
using GARRERIA.HRMUI.Systems;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness;
using GARRERIA.HRMUI.HR;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using GARRERIA.ReportBase;
using DevExpress.XtraCharts;
using System.Collections;
using GARRERIA.HRMUI.PR;
using System.Diagnostics;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;
using GARRERIA.HRMBusiness.ASM;

namespace GARRERIA.HRMUI.ASM
{
    /// <summary>
    /// Danh sách của danh mục Tài sản
    /// </summary>
    public class FrmAs_Assets_List : GARRERIA.Base.Forms.FrmDataList
    {
        /// <summary>
        /// Ngày bắt đầu lọc
        /// </summary>
        public DateTime StartDate = DateTime.Today;

        /// <summary>
        /// Ngày kết thúc lọc
        /// </summary>
        public DateTime EndDate = DateTime.Today;

        #region Control declare

        /// <summary>
        /// Dispose releases this container only when disposing is true and the container is
        /// non-null.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region Constructor
        /// <summary>
        /// Hàm khởi tạo mặc định
        /// </summary>
        public FrmAs_Assets_List()
        {
            // Unlike the other constructors, this one only builds the controls and does not bind
            // the grid, load the layout or fill the period controls.
            InitializeComponent();
        }

        #endregion

        #region Contruct

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public FrmAs_Assets_List(GARRERIAMain ftsmain)
            : base(ftsmain, Lookups.Assets.Assets.As_AssetsT)
        {
            // The order matters: the controls must exist before BindGrid uses grid and before
            // SetControls fills cmbPeriod and the date editors, and BindGrid reads DataObject,
            // which must already be set when this runs.
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            LoadLayout();
            SetControls();
        }

        /// <summary>
        /// Hàm khởi tạo
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        /// <param name="ds">DataSet</param>
        /// <param name="tablename">Tên bảng</param>
        /// <param name="condition">Điều kiện</param>
        /// <param name="val">value</param>
        /// <param name="allowempty">Cho phép rỗng</param>
        public FrmAs_Assets_List(GARRERIAMain ftsmain, DataSet ds, string tablename, string condition, string val, bool allowempty)
            : base(ftsmain, ds, Lookups.Assets.Assets.As_AssetsT, condition, val, allowempty)
        {
            // This selection constructor passes the caller's DataSet, condition, value and
            // allowempty to the base, and unlike the other constructor it also calls ConfigAction
            // between configuring the grid and loading the layout.
            InitializeComponent();
            BindGrid();
            ConfigGrid();
            this.ConfigAction();
            LoadLayout();
            SetControls();
        }

        /// <summary>
        /// Load dữ liệu
        /// </summary>
        public override void LoadData()
        {
            // In Select mode the list wraps the DataSet and TableName handed in by the caller
            // instead of querying, so no date filter is applied and DataObject.LoadData is not
            // called here.
            if ((Mode == GARRERIAFormDataMode.Select))
            {
                DataObject = new As_Assets(this.GARRERIAMain, DataSet, TableName);
            }
            else
            {
                // The second argument is true in every mode except Add. The condition is cleared
                // and the form's date range is copied in before loading, so the rows follow the
                // StartDate and EndDate held at call time: both are today by default until the
                // period combo or the refresh button changes them.
                DataObject = new As_Assets(this.GARRERIAMain, Mode != GARRERIAFormDataMode.Add);
                (DataObject as As_Assets).Condittion = string.Empty;
                (DataObject as As_Assets).StartDate = StartDate;
                (DataObject as As_Assets).EndDate = EndDate;
                DataObject.LoadData();
            } 
        }

        /// <summary>
        /// Hiển thị Control Controls
        /// </summary>
        public void SetControls()
        {
            // The combo is filled from the report periods, with false passed to LoadReportPeriod,
            // and its first entry is then selected.
            ArrayList periods = GARRERIA.Base.Systems.ReportPeriod.LoadReportPeriod(this.GARRERIAMain, false);
            cmbPeriod.Set(periods);
            this.cmbPeriod.ComboBox.SelectedIndex = 0;
            // These lines run after the selection, so the date editors end up showing the start
            // and end of the current year whatever the first period holds; they do not touch the
            // StartDate and EndDate fields.
            fecDayStart.DateTime.EditValue = this.GARRERIAMain.DayStartOfCurrentYear;
            fecDayEnd.DateTime.EditValue = this.GARRERIAMain.DayEndOfCurrentYear;
        }

        #endregion

        #region Grid

        /// <summary>
        /// Gán dữ liệu lên GridView
        /// </summary>
        public override void BindGrid()
        {
            // The grid is created over DataObject's table, then each column's editor is declared.
            // The combo columns look up display names in tables that must already be present in
            // DataObject.DataSet under the names given.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Assets_No), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Assets_Name), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Assets_Code), true, false);
            // The group and type combos pass true as their last argument, while the origin,
            // location, department, supplier and employee combos pass false.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Assets_Group_Code), DataObject.DataSet.Tables[Lookups.OtherList.As_Assets_GroupT], Lookups.Assets.As_Assets_Group.As_Assets_Group_Name, Lookups.Assets.Assets.As_Assets_Group_Code, GARRERIAComboComType.Standard, true);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Assets_Type_Code), DataObject.DataSet.Tables[Lookups.OtherList.As_Assets_TypeT], Lookups.Assets.As_Assets_TypeT.As_Assets_Type_Name, Lookups.Assets.Assets.As_Assets_Type_Code, GARRERIAComboComType.Standard, true);
            // The status combo takes its list from As_Rotation_Assets_Status_Manager rather than
            // from the data set, and relies on the default display and value settings.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Rotation_Assets_Status), As_Rotation_Assets_Status_Manager.Get_Status_Assets(this.GARRERIAMain));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Assets_Origin_Code), DataObject.DataSet.Tables[Lookups.CommonTable.cat_DataList], Lookups.CommonCol.Description, Lookups.Assets.Assets.As_Assets_Origin_Code, GARRERIAComboComType.Standard, false);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Assets_Location_Code), DataObject.DataSet.Tables[Lookups.Assets_Location.As_Assets_Location], Lookups.Assets.As_Assets_Location_Code, Lookups.Assets.Assets.As_Assets_Location_Code, GARRERIAComboComType.Standard, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Amount));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_DepartmentCode), DataObject.DataSet.Tables[Lookups.TableName.As_Assets_UsedByT], Lookups.Assets.As_Assets_UsedByT.DepartmentName, Lookups.Assets.Assets.As_DepartmentCode, GARRERIAComboComType.Standard, false);
            // The employee combo is given a table name rather than a DataTable, together with
            // initList: true.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Hr_EmployeeID), Lookups.TableName.As_Assets_UserT, Lookups.Assets.As_Assets_User.Employee_Name, Lookups.Assets.Assets.As_Hr_EmployeeID, initList: true);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Price));
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Use_Date));
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Warranty_Date));
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Serial), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Com_Name), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Com_Model), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Com_CPU), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Com_Ram), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Com_HDD), true, false);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Com_Monitor));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Com_Printer));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Com_Keyboard));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Com_Mouse));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Com_OCD));
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Com_PurchaseDate));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Com_Suplier), DataObject.DataSet.Tables[Lookups.Assets.As_Assets_SuppliersT], Lookups.Assets.As_Assets_Suppliers.As_Suppliers_Name, Lookups.Assets.Assets.As_Com_Suplier, GARRERIAComboComType.Standard, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.Flag_Bypass));
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Created_Date));
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Assets_Name), true, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Is_Warehousing));
            // The Load_Adress combo gets a copy of the organization table from GARRERIAMain, so
            // the editor works on its own DataTable instance.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.Load_Adress), GARRERIAMain.TableDm_Organization.Copy(), Lookups.Hrm.Dm_Organization.OrganizationID, Lookups.Assets.Assets.Load_Adress, GARRERIAComboComType.Standard, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.Flag_Assest_Components));
            grid.SetCheckColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Assets_One_Time_Away));
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Assets_One_Time_Start_Date));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Received_Employee), DataObject.DataSet.Tables[Lookups.Employee.EmployeeT], Lookups.TableCommonCol.Name, Lookups.Assets.Assets.As_Received_Employee, GARRERIAComboComType.Standard, false);
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Assets_One_Time_End_Date));
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Transfer_Employee), DataObject.DataSet.Tables[Lookups.Employee.EmployeeT], Lookups.TableCommonCol.Name, Lookups.Assets.Assets.As_Transfer_Employee, GARRERIAComboComType.Standard, false);
            grid.SetCheckColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Assets_Maintain_Management_Method));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Maintain_Due));
            grid.SetDateColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Maintain_Start_Date));
            // The maintain-due-unit combo and the depreciation-method combo each get a copied list
            // from AssetTransaction_Type_List; both show the type name and store the type code.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Maintain_Due_Unit), AssetTransaction_Type_List.GetAssetTransaction_Type_List(this.GARRERIAMain).Copy(), cls_AssetTransaction_Type_List.AssetTransaction_Type_Name, cls_AssetTransaction_Type_List.AssetTransaction_Type_Code);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.As_Depreciation_Method), AssetTransaction_Type_List.GetDepreciationMethodList(this.GARRERIAMain).Copy(), cls_AssetTransaction_Type_List.AssetTransaction_Type_Name, cls_AssetTransaction_Type_List.AssetTransaction_Type_Code);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.Depreciation_Duration));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.Total_spare_percent));
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.Accounting_Document_No), true, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Lookups.Assets.Assets.G_Sys_Des), true, false);
            // Binding comes last, so data is attached only after every column editor has been
            // declared.
            grid.BindData();
        }

        #endregion

        #region Process

        /// <summary>
        /// In báo cáo
        /// </summary>
        public override void PrintRecord()
        {
            // Printing runs only when a data row has focus; a negative handle means there is no
            // focused data row.
            if (grid.ViewGrid.FocusedRowHandle >= 0)
            {
                // As_Assets_No is collected from each selected row, and negative handles in the
                // selection are skipped. For example, with three selected entries of which one has
                // a negative handle, keyList ends with two numbers and the list overload of the
                // print form is used.
                int[] selectedRows = grid.ViewGrid.GetSelectedRows();
                List<string> keyList = new List<string>();
                for (int i = 0; i < grid.ViewGrid.SelectedRowsCount; i++)
                {
                    if (selectedRows[i] >= 0)
                    {
                        keyList.Add(grid.ViewGrid.GetDataRow(selectedRows[i])[Lookups.Assets.Assets.As_Assets_No].ToString());
                    }
                }
                // Two or more keys open the print form with the whole list. With zero or one key,
                // the focused row's number is printed instead.
                if (keyList.Count > 1)
                {
                    DialogResult result = new FrmAs_Assets_Print(GARRERIAMain, keyList).ShowDialog();
                }
                else
                {
                    string keyVal = grid.ViewGrid.GetFocusedRowCellValue(Lookups.Assets.Assets.As_Assets_No).ToString();
                    DialogResult result = new FrmAs_Assets_Print(GARRERIAMain, keyVal).ShowDialog();
                }
            }
        }

        #endregion

        #region LoadLayout

        /// <summary>
        /// Load layout
        /// </summary>
        /// <param name="ftsmain">GARRERIAMain</param>
        public override void LoadLayout(GARRERIAMain ftsmain)
        {
            // The base layout is applied first. In Select mode the new, edit, edit-list and delete
            // toolbar items are then hidden, so the picker cannot create, change or remove assets
            // from the toolbar.
            base.LoadLayout(ftsmain);
            if (Mode == GARRERIAFormDataMode.Select)
            {
                toolbar.NewVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.EditVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.EditListVisible = DevExpress.XtraBars.BarItemVisibility.Never;
                toolbar.DeleteVisible = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Mở màn hình edit
        /// </summary>
        /// <param name="isnew">isnew</param>
        /// <param name="id">id</param>
        public override void GetfrmDataEditDetail(bool isnew, object id)
        {
            // Editing opens FrmAs_Assets_Main on the focused row's As_Assets_No. The third
            // argument is the negation of the user's Modify permission on the asset table, so it
            // is true when modifying is not allowed; a new record passes an empty number and the
            // negated AddNew permission.
            if (!isnew)
            {
                frmDataEditDetail = new FrmAs_Assets_Main(GARRERIAMain, grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[Lookups.Assets.Assets.As_Assets_No].ToString(), !GARRERIAMain.GetGARRERIAMainPermission(PermissionControlList.Table_Asset, PermissionControl.Modify));
            }
            else
            {
                frmDataEditDetail = new FrmAs_Assets_Main(GARRERIAMain, "", !GARRERIAMain.GetGARRERIAMainPermission(PermissionControlList.Table_Asset, PermissionControl.AddNew));
            }
        }

        /// <summary>
        /// Cập nhật lại trạng thái khi xóa dòng
        /// </summary>
        /// <param name="id">Khóa chính dòng dữ liệu cần xóa</param>
        public override void UpdateDeletedRecord(object id)
        {
            // The asset number is read before deleting, because once DeleteInData and
            // AcceptChanges have run, the focused data row no longer exists to be read.
            string assetNo = grid.ViewGrid.GetDataRow(grid.ViewGrid.FocusedRowHandle)[Lookups.Assets.Assets.As_Assets_No].ToString();
            DataObject.DeleteInData(id);
            DataObject.DataTable.AcceptChanges();
            // Xóa thêm liên quan tới thành phần
            var compValue = new As_Assets_Component(this.GARRERIAMain, false) { Assets_No = assetNo };
            compValue.LoadData();
            compValue.DeleteAll();
            compValue.UpdateData();

            // Xóa thêm liên quan tới bảo dưỡng định kỳ
            var pmValue = new As_Assets_Component_Maintain(this.GARRERIAMain, false) { Assets_No = assetNo };
            pmValue.LoadData();
            pmValue.DeleteAll();
            pmValue.UpdateData();

            // The same key is also removed from the earlier copy of the data set, but only when
            // that copy exists and holds this table; Rows.Find depends on that table's primary
            // key.
            if (OldDataSet != null)
            {
                if (OldDataSet.Tables[TableName] != null)
                {
                    OldDataSet.Tables[TableName].Rows.Find(id).Delete();
                    OldDataSet.Tables[TableName].AcceptChanges();
                }
            }
            // The view is refreshed, the row indicator is resized to the new row count, and
            // DataChanged is set.
            grid.ViewGrid.RefreshData();
            grid.SetIndicatorWidth(grid.ViewGrid.RowCount);
            DataChanged = true;
        }

        #endregion

        #region GetFrm

        /// <summary>
        /// Lấy form popup list
        /// </summary>
        /// <param name="tablename">Bảng dữ liệu</param>
        /// <returns>Form</returns>
        public override Type GetFrmDicEditList(string tablename)
        {
            // This delegates to GetTypeHRMDic, which maps a table name to the type of its
            // edit-list form.
            return GetTypeHRMDic.GetTypeEditList(tablename);
        }

        #endregion

        #region ProcessShow

        /// <summary>
        /// Nạp màn hình
        /// </summary>
        /// <param name="flgnew">flgnew</param>
        public override void ShowFormEditor(bool flgnew)
        {
            // After the base opens the editor, the current data object is reloaded directly. The
            // form's LoadData is not called, so the date editors are not read again.
            base.ShowFormEditor(flgnew);
            DataObject.LoadData();
        }

        #endregion

        /// <summary>
        /// Custom layout grid
        /// </summary>
        protected override void LayoutGrid()
        {
            // Adds nothing to the base grid layout.
            base.LayoutGrid();
        }

        /// <summary>
        /// Sự kiện khi đóng form
        /// </summary>
        /// <param name="e">e</param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Adds nothing to the base closing behaviour.
            base.OnClosing(e);
        }

        /// <summary>
        /// Tạo nguyên giá khấu hao cho tài sản
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GenerateAsset(object sender, EventArgs e)
        {
            // One As_Assets object collects every generated row through AddNew, and a single
            // UpdateData at the end saves them.
            var obAsset = new As_Assets(this.GARRERIAMain, true);
            // The query selects current employees who have a working-history record whose action
            // code, cast to int, is between 101 and 105, that is not marked inactive, and whose
            // dates bracket today. A null start or end date counts as today, so open-ended records
            // match.
            var sql = $@"SELECT DISTINCT H2.Hr_EmployeeID, H2.Hr_Code, H2.Hr_Name, H2.Hr_Email, H2.Hr_Mailaccount, H2.Hr_FileUploadInfo, D1.DepartmentCode, D1.DepartmentName,D2.Hr_Organization,D2.Hr_PositionT,D2.Hr_PositionName, D2.Hr_WorkingType,D2.Hr_WorkingName  
FROM hr_employee_inforCurrent H2
LEFT JOIN As_Assets_UsedBy D1 ON H2.Hr_DepartmentID=D1.DepartmentCode
LEFT JOIN dm_department D ON D.Hr_Key = D1.DepartmentCode
LEFT JOIN hr_HistoryWorking D2 ON D2.Hr_EmployeeID=H2.Hr_EmployeeID
  WHERE 1=1  " +
  " AND (CAST(D2.Hr_ActionCode AS int)>= 101 AND CAST(D2.Hr_ActionCode AS int)<= 105)              " +
  "and isnull(D2.Hr_InActive, 0) <> 1  " +
  "And (isnull(D2.Hr_StartDate, getdate()) <= getdate()) And (isnull(D2.Hr_EndDate, getdate()) >= getdate())";
            var dbDataBase = this.GARRERIAMain.DbMain;
            var cmd = dbDataBase.GetSqlStringCommand(sql);
            // The query runs on the main database, and its result is loaded into a table named by
            // Lookups.Hrm.Result.
            var dt = dbDataBase.LoadDataTable(cmd, Lookups.Hrm.Result);
            // Only the month from the system variables feeds the asset number; the year part is
            // taken from today's date.
            var systemYear = this.GARRERIAMain.SystemVars[Lookups.Hrm.Year].ToString();
            var systemMonth = this.GARRERIAMain.SystemVars[Lookups.Hrm.Month].ToString();
            var prkey = Functions.GetPr_key("OT", this.GARRERIAMain, AppEnums.PeriodYearOrMonth.Month).ToString("00");

            foreach (DataRow row in dt.Rows)
            {
                // The query has no date columns, so the asset is created with today's date.
                DateTime creatDate = DateTime.Today;
                // The period key is fetched again for each employee before that employee's row is
                // added, and formatted with at least two digits.
                prkey = Functions.GetPr_key("OT", this.GARRERIAMain, AppEnums.PeriodYearOrMonth.Month).ToString("00");
                DataRow rowDetail = obAsset.AddNew();
                // The asset number and the name share one value: the last two characters of the
                // year string, then the system month string as it stands, then the key. For
                // example, a year string ending in "31", month "07" and key 5 give "310705".
                rowDetail[Lookups.Assets.Assets.As_Assets_No] = creatDate.Year.ToString().Substring(creatDate.Year.ToString().Length - 2, 2) + systemMonth + prkey;
                rowDetail[Lookups.Assets.Assets.As_Created_Date] = creatDate;
                rowDetail[Lookups.Assets.Assets.As_Assets_Name] = creatDate.Year.ToString().Substring(creatDate.Year.ToString().Length - 2, 2) + systemMonth + prkey;
                // The bypass flag starts cleared.
                rowDetail[Lookups.Assets.Assets.Flag_Bypass] = false;
                // Organization, received employee (taken from the code column) and department are
                // copied from the query row as strings.
                rowDetail[Lookups.Assets.Assets.Load_Adress] = row["Hr_Organization"].ToString();
                rowDetail[Lookups.Assets.Assets.As_Received_Employee] = row[Lookups.Hrm.HrEmployeeUpdateBase.Code].ToString();
                rowDetail[Lookups.Assets.Assets.As_DepartmentCode] = row["DepartmentCode"].ToString();
                rowDetail[Lookups.Assets.Assets.As_Amount] = Convert.ToDecimal(row["Hr_WorkDate"]);
                rowDetail[Lookups.Assets.Assets.As_Assets_Code] = row[Lookups.Assets.As_Assets_Type.As_Assets_Type_Code].ToString();
                rowDetail[Lookups.Assets.Assets.As_Price] = Convert.ToDecimal(row[Lookups.Assets.View_HR_DepartmentIDHR_EmployeeID.Hr_BasicSalary]);
                // Every generated asset gets the same fixed group code.
                rowDetail[Lookups.Assets.Assets.As_Assets_Group_Code] = "CCCD";
                rowDetail[Lookups.Assets.Assets.Accounting_Document_No] = Lookups.Assets.As_Determined_Back.As_Determined_Scraping_TimeT.ToString().Substring(0, 13).Trim();
                // Origin code holds a formatted amount equal to work days divided by standard work
                // days, multiplied by basic salary. For example, 11 / 22 × 8000000 gives 4000000,
                // shown as "4,000,000" with the separator of the current culture. A zero result
                // formats to an empty string under "#,##", and a zero standard-workday value
                // throws DivideByZeroException.
                rowDetail[Lookups.Assets.Assets.As_Assets_Origin_Code] = (Convert.ToDecimal(row["Hr_WorkDate"]) / Convert.ToDecimal(row[Lookups.Paygroup.Hr_Standardworkday]) * Convert.ToDecimal(row[Lookups.Assets.View_HR_DepartmentIDHR_EmployeeID.Hr_BasicSalary])).ToString("#,##");
            }
            // All added rows are saved together here; when the query returns no employees, nothing
            // is added and the save has no new rows.
            obAsset.UpdateData();
        }

        #region Designer

        #region Windows Form Designer generated code

        /// <summary>
        /// btnGenerateAsset runs GenerateAsset. btnGetPeriodReport1 is created hidden but is still
        /// wired to reload the data by the chosen dates.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIAButton btnGenerateAsset;
        private GARRERIA.Base.Controls.GARRERIATreeList grvStructure;
        private GARRERIA.Base.Controls.GARRERIAButton btnGetPeriodReport1;
        /// <summary>
        /// Changing cmbPeriod fills both date editors and the StartDate and EndDate fields through
        /// cmbPeriod_ComboChanged.
        /// </summary>
        private GARRERIA.Base.Controls.GARRERIASingleComboCom cmbPeriod;
        private GARRERIA.Base.Controls.GARRERIADateCom fecDayStart;
        private GARRERIA.Base.Controls.GARRERIADateCom fecDayEnd;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, and the base always runs
            // afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAs_Assets_List));
            this.grvStructure = new GARRERIA.Base.Controls.GARRERIATreeList();
            this.btnGenerateAsset = new GARRERIA.Base.Controls.GARRERIAButton();
            this.btnGetPeriodReport1 = new GARRERIA.Base.Controls.GARRERIAButton();
            this.cmbPeriod = new GARRERIA.Base.Controls.GARRERIASingleComboCom();
            this.fecDayStart = new GARRERIA.Base.Controls.GARRERIADateCom();
            this.fecDayEnd = new GARRERIA.Base.Controls.GARRERIADateCom();
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).BeginInit();
            this.palMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).BeginInit();
            this.palBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvStructure)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbar
            // 
            this.toolbar.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.toolbar.Size = new System.Drawing.Size(1828, 57);
            // 
            // palMain
            // 
            this.palMain.Location = new System.Drawing.Point(6, 0);
            this.palMain.Size = new System.Drawing.Size(878, 1010);
            // 
            // split
            // 
            this.split.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.split.Size = new System.Drawing.Size(12, 1010);
            // 
            // palBottom
            // 
            this.palBottom.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.palBottom.Appearance.Options.UseBackColor = true;
            this.palBottom.Controls.Add(this.btnGetPeriodReport1);
            this.palBottom.Controls.Add(this.cmbPeriod);
            this.palBottom.Controls.Add(this.fecDayStart);
            this.palBottom.Controls.Add(this.fecDayEnd);
            this.palBottom.Controls.Add(this.btnGenerateAsset);
            this.palBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palBottom.Location = new System.Drawing.Point(0, 1010);
            this.palBottom.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.palBottom.Size = new System.Drawing.Size(1828, 28);
            // 
            // palRight
            // 
            this.palRight.Location = new System.Drawing.Point(896, 0);
            this.palRight.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.palRight.Size = new System.Drawing.Size(932, 1010);
            // 
            // splitRight
            // 
            this.splitRight.Location = new System.Drawing.Point(888, 0);
            this.splitRight.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.splitRight.Size = new System.Drawing.Size(8, 1010);
            // 
            // grvStructure
            // 
            this.grvStructure.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.grvStructure.Appearance.EvenRow.Options.UseBackColor = true;
            this.grvStructure.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Blue;
            this.grvStructure.Appearance.FocusedCell.Options.UseForeColor = true;
            this.grvStructure.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.grvStructure.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grvStructure.Appearance.OddRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grvStructure.Appearance.OddRow.Options.UseBackColor = true;
            this.grvStructure.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.grvStructure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grvStructure.Location = new System.Drawing.Point(0, 0);
            this.grvStructure.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.grvStructure.Name = "grvStructure";
            this.grvStructure.OptionsMenu.EnableColumnMenu = false;
            this.grvStructure.OptionsMenu.EnableFooterMenu = false;
            this.grvStructure.OptionsNavigation.EnterMovesNextColumn = true;
            this.grvStructure.OptionsView.EnableAppearanceEvenRow = true;
            this.grvStructure.OptionsView.EnableAppearanceOddRow = true;
            this.grvStructure.Size = new System.Drawing.Size(932, 1010);
            this.grvStructure.TabIndex = 9;
            // 
            // btnGenerateAsset
            // 
            this.btnGenerateAsset.Appearance.Options.UseTextOptions = true;
            this.btnGenerateAsset.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnGenerateAsset.HelpText = "";
            this.btnGenerateAsset.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGenerateAsset.ImageOptions.Image")));
            this.btnGenerateAsset.Location = new System.Drawing.Point(10, 5);
            this.btnGenerateAsset.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.btnGenerateAsset.Name = "btnGenerateAsset";
            this.btnGenerateAsset.Size = new System.Drawing.Size(198, 30);
            this.btnGenerateAsset.TabIndex = 170;
            this.btnGenerateAsset.Text = "Tạo nguyên giá khấu hao";
            this.btnGenerateAsset.Click += new System.EventHandler(this.GenerateAsset);
            // 
            // btnGetPeriodReport1
            // 
            this.btnGetPeriodReport1.HelpText = "";
            this.btnGetPeriodReport1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGetPeriodReport1.ImageOptions.Image")));
            this.btnGetPeriodReport1.Location = new System.Drawing.Point(793, 5);
            this.btnGetPeriodReport1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.btnGetPeriodReport1.Name = "btnGetPeriodReport1";
            this.btnGetPeriodReport1.Size = new System.Drawing.Size(30, 30);
            this.btnGetPeriodReport1.TabIndex = 9;
            this.btnGetPeriodReport1.ToolTip = "Lấy lại dữ liệu";
            this.btnGetPeriodReport1.Visible = false;
            this.btnGetPeriodReport1.Click += new System.EventHandler(this.btnGetPeriodReport_Click);
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.BackColor = System.Drawing.Color.Transparent;
            this.cmbPeriod.HelpText = "";
            this.cmbPeriod.LabelLength = 80;
            this.cmbPeriod.LabelText = "Kỳ báo cáo:";
            this.cmbPeriod.Location = new System.Drawing.Point(221, 5);
            this.cmbPeriod.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(360, 22);
            this.cmbPeriod.TabIndex = 6;
            this.cmbPeriod.Text = "Kỳ báo cáo:";
            this.cmbPeriod.ComboChange += new GARRERIA.Base.Controls.ComboChangedEventHandler(this.cmbPeriod_ComboChanged);
            // 
            // fecDayStart
            // 
            this.fecDayStart.BackColor = System.Drawing.Color.Transparent;
            this.fecDayStart.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.fecDayStart.HelpText = "";
            this.fecDayStart.IsChanged = true;
            this.fecDayStart.LabelLength = 60;
            this.fecDayStart.LabelText = "Từ ngày";
            this.fecDayStart.Location = new System.Drawing.Point(591, 5);
            this.fecDayStart.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.fecDayStart.Name = "fecDayStart";
            this.fecDayStart.Size = new System.Drawing.Size(179, 22);
            this.fecDayStart.TabIndex = 8;
            this.fecDayStart.Text = "Từ ngày";
            // 
            // fecDayEnd
            // 
            this.fecDayEnd.BackColor = System.Drawing.Color.Transparent;
            this.fecDayEnd.DisableBackColor = System.Drawing.Color.WhiteSmoke;
            this.fecDayEnd.HelpText = "";
            this.fecDayEnd.IsChanged = true;
            this.fecDayEnd.LabelLength = 60;
            this.fecDayEnd.LabelText = "Đến ngày";
            this.fecDayEnd.Location = new System.Drawing.Point(402, 5);
            this.fecDayEnd.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.fecDayEnd.Name = "fecDayEnd";
            this.fecDayEnd.Size = new System.Drawing.Size(179, 22);
            this.fecDayEnd.TabIndex = 7;
            this.fecDayEnd.Text = "Đến ngày";
            // 
            // FrmAs_Assets_List
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1828, 1038);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "FrmAs_Assets_List";
            this.Text = "FrmAs_Assets_List";
            ((System.ComponentModel.ISupportInitialize)(this.palMain)).EndInit();
            this.palMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palBottom)).EndInit();
            this.palBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.palRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvStructure)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Lấy báo cáo theo ky
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetPeriodReport_Click(object sender, EventArgs e)
        {
            // The dates are read straight from the editors; Convert.ToDateTime turns a null
            // EditValue into DateTime.MinValue. LoadData then replaces DataObject with a newly
            // loaded object for that range.
            StartDate = Convert.ToDateTime(fecDayStart.DateTime.EditValue);
            EndDate = Convert.ToDateTime(fecDayEnd.DateTime.EditValue);
            LoadData();
        }

        /// <summary>
        /// Chọn kỳ báo cáo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ev"></param>
        private void cmbPeriod_ComboChanged(object sender, ComboChangedEventArgs ev)
        {
            // Any exception is handed to the shared exception manager instead of propagating out
            // of the event.
            try
            {
                if (cmbPeriod != null)
                {
                    // Only a real selection is used, and both the editors and the fields are
                    // updated, so the next LoadData filters by the chosen period even without the
                    // refresh button.
                    if (cmbPeriod.ComboBox.SelectedIndex >= 0)
                    {
                        // The selected item must be a ReportPeriod, as SetControls loads. Any
                        // other item type would throw an invalid-cast exception, which the catch
                        // block handles.
                        ReportPeriod period = (ReportPeriod)cmbPeriod.ComboBox.SelectedItem;
                        fecDayStart.DateTime.EditValue = period.DayStart;
                        fecDayEnd.DateTime.EditValue = period.DayEnd;
                        StartDate = period.DayStart;
                        EndDate = period.DayEnd;
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.ProcessException(ex);
            }
        }

        #endregion Windows Form Designer generated code
        #endregion
    }
}
