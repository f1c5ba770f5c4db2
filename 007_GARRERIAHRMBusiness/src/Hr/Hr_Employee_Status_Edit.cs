/*
 * Loads employee status edit rows filtered by a status parameter, the user's organizations and an
 * optional employee list. It then hands the approved rows to a separate Hr_Employee_Status object
 * for saving. Construction loads the rows (unless told to start empty or handed a DataSet) and
 * then builds the field list. LoadData pulls lookup tables through LoadOtherDm, and RefreshDm
 * reloads them later. The UpdateData overrides are empty, so approved rows go out only through
 * InsertUpdateData. It copies each approved, non-blank row not already in that object, calls its
 * UpdateData under a temporary ID filter, and returns the quoted IDs of the rows it added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using GARRERIA.ShareBusiness;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Mô tả tình hình công tác
    /// </summary>
    public class Hr_Employee_Status_Edit : ObjectBase
    {
        //Các biến khác
        public string mList_Employee_Id = string.Empty;
        /// <summary>
        /// Both dates start as the date at construction time, and the Start_date and End_date
        /// properties read and write them with no check that the end follows the start.
        /// </summary>
        private DateTime dtmStart_Date  = DateTime.Today;
        private DateTime dtmEnd_Date    = DateTime.Today; 
        
        /// <summary>
        /// Khai báo hàm tạo có tham số
        /// </summary>
        /// <param name="ftsmain"></param>
        public Hr_Employee_Status_Edit(GARRERIAMain ftsmain) : base(ftsmain, GARRERIAGlobal.Hr_Employee_StatusTableName)
        {
            // Data is loaded before LoadFields runs, and mList_Employee_Id is still empty here, so
            // this first load never applies the employee list filter.
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Khai báo hàm tạo có 2 tham số
        /// bool - TRUE : không tải dữ liệu
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Hr_Employee_Status_Edit(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, GARRERIAGlobal.Hr_Employee_StatusTableName)
        {
            // With isempty true no query runs here, so LoadData must be called before
            // InsertUpdateData reads DataTable.
            if (!isempty)
                this.LoadData();

            this.LoadFields();
        }
        
        /// <summary>
        /// Khai báo hàm tạo có 2 tham số
        /// dataset chứa dữ liệu được truyền
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Hr_Employee_Status_Edit(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, GARRERIAGlobal.Hr_Employee_StatusTableName, true)
        {
            // The given DataSet is used as it is, so no query runs and only the field list is
            // built.
            this.LoadFields();
        }

        /// <summary>
        /// Khai báo hàm tạo có 3 tham số
        /// dataset chứa dữ liệu được truyền
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        public Hr_Employee_Status_Edit(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, GARRERIAGlobal.Hr_Employee_StatusTableName)
        {
            // Same as the previous constructor, except that the caller also names the table inside
            // the DataSet.
            this.LoadFields();
        }

        public DateTime Start_date
        {
            get { return dtmStart_Date; }
            set { dtmStart_Date = value; }
        }

        public DateTime End_date
        {
            get { return dtmEnd_Date; }
            set { dtmEnd_Date = value; }
        }

        /// <summary>
        /// Hàm gán các field
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created on each call, so calling LoadFields again replaces the field
            // set instead of appending duplicates.
            this.FieldCollection = new List<FieldInfo>();

            // Only this ID entry passes true as the last argument; every other field below passes
            // false.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.IDName, DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.ProductIDName, DbType.String, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.DateName, DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.ContentName, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.CompanyName, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.AddressName, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.CommentName, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.Mobile_PhoneName, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.Home_PhoneName, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.IsActivedName, DbType.Boolean, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.StatusName, DbType.String, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.DateImportName, DbType.DateTime, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.CodeFromExcel, DbType.String, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.HeSoLuongName, DbType.Decimal, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.ApproveName, DbType.String, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.EmployeeStatus, DbType.String, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.Start_DateName, DbType.DateTime, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.NguoiKyDescName, DbType.String, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.NguoiKyGiaoviecName, DbType.String, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.NguoiKyGiaoViecDesc, DbType.String, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.DieuChinhThanhId, DbType.Int32, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.DieuChinhFromId, DbType.Int32, false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.DieuChinhFromIdName, DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.EmployeeId, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.OrganizationIDName, DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, GARRERIAGlobal.DieuChinhThanhIdName, DbType.Int32, false));
        }

        /// <summary>
        /// Hàm nạp các du lieu
        /// </summary>
        public override void LoadData()
        {
            // The existing table is emptied in place so LoadDataSet refills it without keeping
            // rows from an earlier load; on a first load the table may still be null and is
            // skipped.
            if (this.DataTable != null)
                this.DataTable.Clear();

            string sql = GARRERIAGlobal.Hr_Employee_Status_EditSelectCommand;
            // Both branches append the same status filter bound to the EmployeeStatus parameter
            // and an AND. They differ only in where the organization condition text comes from.
            if (IsOrganizationFilter)
            {
                // Every occurrence of the organization column name in the filter text is prefixed
                // with the employee table name. Replace works on raw text, so a longer name
                // containing it is rewritten too.
                sql += GARRERIAGlobal.Hr_Employee_Status_EditStatusFilter
                     + this.GARRERIAMain.BuildParameterName(GARRERIAGlobal.EmployeeStatus)
                     + GARRERIAGlobal.AndOperator
                     + GetOrganizationFilter().Replace(GARRERIAGlobal.OrganizationIDName, GARRERIAGlobal.Hr_EmployeeTableName + "." + GARRERIAGlobal.OrganizationIDName);
            }
            else
            {
                // Takes the condition from IdManager for this table and the user's OrganizationID.
                // Besides qualifying the organization column, it also renames the EmployeeStatus
                // column text to Hr_EmployeeEmployeeStatusName.
                sql += GARRERIAGlobal.Hr_Employee_Status_EditStatusFilter
                     + this.GARRERIAMain.BuildParameterName(GARRERIAGlobal.EmployeeStatus)
                     + GARRERIAGlobal.AndOperator
                     + this.GARRERIAMain.IdManager.GetStringValue(this.TableName, this.GARRERIAMain.UserInfo.OrganizationID)
                           .Replace(GARRERIAGlobal.OrganizationIDName, GARRERIAGlobal.Hr_EmployeeTableName + "." + GARRERIAGlobal.OrganizationIDName)
                           .Replace(GARRERIAGlobal.EmployeeStatus, GARRERIAGlobal.Hr_EmployeeEmployeeStatusName);
            }

            // Null and empty both skip the extra organization list filter; otherwise the
            // PopulateString result follows ListPrOrganizationIDFilter.
            if (this.GARRERIAMain.UserInfo.ListPrOrganizationID != null)
            {
                if (this.GARRERIAMain.UserInfo.ListPrOrganizationID != string.Empty)
                {
                    sql += GARRERIAGlobal.ListPrOrganizationIDFilter + Functions.PopulateString(this.GARRERIAMain.UserInfo.ListPrOrganizationID);
                }
            }

            // The constructors have already loaded by the time a caller can set this field, so
            // after setting it LoadData must be called again for the filter to apply.
            if (mList_Employee_Id != null)
            {
                if (mList_Employee_Id != string.Empty)
                {
                    sql += GARRERIAGlobal.ListEmployeeIDFilter + Functions.PopulateString(mList_Employee_Id);
                }
            }

            // The ordering clause is appended last so it comes after every filter fragment added
            // above.
            sql += GARRERIAGlobal.Hr_Employee_Status_EditOrderBy;

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter is bound on every load because both branches reference it; its value
            // is the default employee status from Hr_Default_Values.
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAGlobal.EmployeeStatus, DbType.String, Hr_Default_Values.GetEmployee_Status_Default(this.GARRERIAMain));            
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);

            this.DataTable = this.DataSet.Tables[this.TableName];
            // Accepting changes marks the freshly loaded rows Unchanged, so later user edits are
            // the only pending changes on the table and DataSet.
            this.DataTable.AcceptChanges();
            this.DataSet.AcceptChanges();
            // Lookup tables are loaded after the main table; LoadOtherDm skips any that the
            // DataSet already holds.
            this.LoadOtherDm();
        }

        /// <summary>
        /// Hàm nạp các du lieu cho sửa xóa
        /// </summary>
        public override void LoadEmptyData()
        {            
            // Unlike LoadData, this adds no filters or parameters, does not clear the table first
            // and does not accept changes afterwards.
            string sql = GARRERIAGlobal.Hr_Employee_Status_EditEmptySelectCommand;
            DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }

        /// <summary>
        /// hàm gán các quyền tương tác với cơ sở dữ liệu
        /// </summary>
        public override void SetRole()
        {
            // The flag chooses between two role schemes, and each call sets only one of the two
            // function fields.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_STATUS;
            }
            else
            {
                this.GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_STATUS;
            }
        }

        //Lưu các dm
        public override void LoadOtherDm()
        {
            // Each lookup is added only when no table of that name exists, so repeated calls
            // neither duplicate nor refresh it. The shared organization table is copied because a
            // DataTable can belong to only one DataSet.
            if (this.DataSet.Tables.IndexOf(GARRERIAGlobal.Pr_OrganizationTableName) < 0)
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());

            if (this.DataSet.Tables.IndexOf(GARRERIAGlobal.Pr_ContractTypesTableName) < 0)
            {
                // Contract types are loaded through the localized loader, keyed here by
                // ContractTypeSortName.
                DataTable tb = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAGlobal.Pr_ContractTypesTableName, GARRERIAGlobal.Pr_Hr_ContractTableName, GARRERIAGlobal.ContractTypeSortName);
            }

            if (this.DataSet.Tables.IndexOf(GARRERIAGlobal.Hr_Working_ModeTableName) < 0)
            {
                DataTable tb = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAGlobal.Hr_Working_ModeTableName, GARRERIAGlobal.Pr_Working_ModeTableName, GARRERIAGlobal.Working_ModeName);
            }

            #region lấy ra du lieu ls tinh trang lam viec
            // Employee state rows are limited by the same organization filter as the main load,
            // with the state sort command appended.
            if (this.DataSet.Tables.IndexOf(GARRERIAGlobal.Pr_Hr_Employee_StateTableName) < 0)
            {
                string sql = String.Empty;
                sql = GetOrganizationFilter();
                DataTable tb = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, GARRERIAGlobal.Pr_Hr_Employee_StateTableName, sql + GARRERIAGlobal.EmployeeStateSortCommand);
            }
            #endregion
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads employee states and contract types with no presence
        /// check. It passes ContractTypeName where LoadOtherDm passes ContractTypeSortName.
        /// </summary>
        public override void RefreshDm()
        {
            string sql = string.Empty;
            sql = GetOrganizationFilter();

            DataTable tb = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, GARRERIAGlobal.Pr_Hr_Employee_StateTableName, sql + GARRERIAGlobal.EmployeeStateSortCommand);

            DataTable tb1 = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, GARRERIAGlobal.Pr_ContractTypesTableName, GARRERIAGlobal.Pr_Hr_ContractTableName, GARRERIAGlobal.ContractTypeName);
        }

        /// <summary>
        /// Hàm kiểm tra điều kiện để lưu cơ sở dữ liệu
        /// </summary>
        public override void CheckBusinessRules()
        {
            // No rules beyond the base class are added for this table.
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Both UpdateData overloads have no body, so calling them writes nothing; approved rows
        /// reach Hr_Employee_Status only through InsertUpdateData.
        /// </summary>
        public override void UpdateData()
        {            
        }

        public override void UpdateData(DbTransaction tran)
        {
        }

        /// <summary>
        /// Insert a update bảng Status tạm của nhân viên nếu thỏa mãn ròi trả ra bảng status tạm;
        /// </summary>
        /// <returns></returns>
        public string InsertUpdateData(out DataTable tbPr_Estatus)
        {
            // The out table stays null when DataTable has no rows, or when an exception is caught
            // before the clone below, so callers must check for null.
            tbPr_Estatus = null;
            string idEmployee= string.Empty;
            try
            {
                // DataTable must not be null here. An empty table makes the method return an empty
                // string and leave the out table null.
                if (this.DataTable.Rows.Count > 0)
                {           
                    // A new status object is built on every call. The rows found below are checked
                    // against, and added to, its DataTable.
                    Hr_Employee_Status obEmployee_Status = new Hr_Employee_Status(this.GARRERIAMain, GARRERIAGlobal.Pr_Hr_Employee_StatusTableName, false);
                    // Starts at one and grows by one per added row, so a value above one means at
                    // least one row was queued. Two added rows leave it at three.
                    int inum_pay = 1;
                    // The view keeps only rows whose approve column equals 1, and ToTable copies
                    // them, so nothing done to these copies touches this.DataTable.
                    DataTable tbPr_Employee_Status_Critical = new DataView(this.DataTable) { RowFilter = GARRERIAGlobal.ApproveName + "=1" }.ToTable();
                    // Clone copies only the schema of the target table, so every row added to
                    // tbPr_Estatus has the same columns as the rows queued in obEmployee_Status.
                    tbPr_Estatus = obEmployee_Status.DataTable.Clone();
                    foreach (DataRow row in tbPr_Employee_Status_Critical.Rows)
                    {                        
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if (row[GARRERIAGlobal.ApproveName] != null)
                                if (System.Convert.ToBoolean(row[GARRERIAGlobal.ApproveName]))
                                {
                                    // Rows whose status text equals BlankString are skipped even
                                    // when approved.
                                    if (!String.Equals(row[GARRERIAGlobal.EmployeeStatus].ToString(), GARRERIAGlobal.BlankString))
                                    {
                                        // The key is ID, start date and organization, in that
                                        // order, and must match the target table's primary key.
                                        // Rows.Find throws when that table has no primary key. The
                                        // start value is cut to its date, so a start at 14:30 is
                                        // looked up as 00:00 that day.
                                        object[] keys = new object[3];
                                        keys[0] = row[GARRERIAGlobal.IDName];
                                        keys[1] = System.Convert.ToDateTime(row[GARRERIAGlobal.Start_DateName]).Date;
                                        keys[2] = row[GARRERIAGlobal.OrganizationIDName];
                                        if (obEmployee_Status.DataTable.Rows.Find(keys) == null)
                                        {
                                            inum_pay += 1;
                                            // Only the columns set below are copied. Content,
                                            // company, address, comment, phone, approve and the
                                            // other loaded columns are not carried across.
                                            DataRow drN = obEmployee_Status.AddNew();
                                            drN[GARRERIAGlobal.IDName] = row[GARRERIAGlobal.IDName];
                                            drN[GARRERIAGlobal.EmployeeStatus] = row[GARRERIAGlobal.EmployeeStatus];
                                            drN[GARRERIAGlobal.Start_DateName] = System.Convert.ToDateTime(row[GARRERIAGlobal.Start_DateName]).Date;
                                            drN[GARRERIAGlobal.NguoiKyDescName] = row[GARRERIAGlobal.NguoiKyDescName];
                                            drN[GARRERIAGlobal.NguoiKyGiaoviecName] = row[GARRERIAGlobal.NguoiKyGiaoviecName];
                                            drN[GARRERIAGlobal.NguoiKyGiaoViecDesc] = row[GARRERIAGlobal.NguoiKyGiaoViecDesc];
                                            drN[GARRERIAGlobal.DieuChinhThanhId] = row[GARRERIAGlobal.DieuChinhThanhId];
                                            drN[GARRERIAGlobal.DieuChinhFromId] = row[GARRERIAGlobal.DieuChinhFromId];
                                            drN[GARRERIAGlobal.DieuChinhFromIdName] = row[GARRERIAGlobal.DieuChinhFromIdName];
                                            drN[GARRERIAGlobal.EmployeeId] = row[GARRERIAGlobal.EmployeeId];
                                            drN[GARRERIAGlobal.DieuChinhThanhIdName] = row[GARRERIAGlobal.DieuChinhThanhIdName];
                                            drN[GARRERIAGlobal.OrganizationIDName] = row[GARRERIAGlobal.OrganizationIDName];

                                            // The mirror row is built after all fields are set,
                                            // from a copy of the value array, so the returned
                                            // table holds the same values that were queued for
                                            // saving.
                                            DataRow drN2 = tbPr_Estatus.NewRow();
                                            drN2.ItemArray = drN.ItemArray.Clone() as object[];
                                            tbPr_Estatus.Rows.Add(drN2);
                                      
                                            drN.EndEdit();
                                            // The first ID is wrapped in the quote constants and
                                            // each later one is preceded by CommaSeparator. For
                                            // IDs A and B this gives quoted A, the separator, then
                                            // quoted B.
                                            if (string.IsNullOrEmpty(idEmployee))
                                            {
                                                idEmployee = GARRERIAGlobal.OpenSingleQuote + row[GARRERIAGlobal.IDName] +
                                                    GARRERIAGlobal.CloseSingleQuote;
                                            }
                                            else
                                            {
                                                idEmployee += GARRERIAGlobal.CommaSeparator + GARRERIAGlobal.OpenSingleQuote + row[GARRERIAGlobal.IDName] +
                                                              GARRERIAGlobal.CloseSingleQuote;
                                            }

                                        }
                                    }

                                }
                        }
                    }

                    // Saving happens only when at least one row was added. EMPLOYEE_ID is set for
                    // the call to the ID column name, InDataBase, the quoted list and CloseParen,
                    // then put back.
                    if (inum_pay > 1)
                    {
                        string savedEmployeeId = obEmployee_Status.EMPLOYEE_ID;
                        obEmployee_Status.EMPLOYEE_ID = GARRERIAGlobal.IDName + GARRERIAGlobal.InDataBase +
                                                     idEmployee + GARRERIAGlobal.CloseParen;
                        // If this call throws, the restore line below is skipped; the object is
                        // local, so only this call sees the changed filter.
                        obEmployee_Status.UpdateData();
                        obEmployee_Status.EMPLOYEE_ID = savedEmployeeId;
                    }
                }
            }
            catch (GARRERIAException fex)
            {
                this.GARRERIAMain.ExceptionManager.ProcessException(fex);                
            }

            // The result is an empty string when no row was added, otherwise the same quoted list
            // used in the save filter.
            return idEmployee;
        }
        /// <summary>
        /// Insert a update bảng Status tạm của nhân viên nếu thỏa mãn ròi trả ra bảng status tạm;
        /// </summary>
        /// <returns></returns>
        public string InsertUpdateData()
        {
            // This overload follows the same steps as the one above but builds no mirror table for
            // the caller; only the quoted ID list is returned.
            string idEmployee = string.Empty;
            try
            {
                if (this.DataTable.Rows.Count > 0)
                {
                    Hr_Employee_Status obEmployee_Status = new Hr_Employee_Status(this.GARRERIAMain, GARRERIAGlobal.Pr_Hr_Employee_StatusTableName, false);
                    int inum_pay = 1;
                    // As above, the filtered copy holds only rows whose approve column equals 1,
                    // separate from this.DataTable.
                    DataTable tbPr_Employee_Status_Critical = new DataView(this.DataTable)
                    { RowFilter = GARRERIAGlobal.ApproveName + "=1" }.ToTable();
                    foreach (DataRow row in tbPr_Employee_Status_Critical.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            if (row[GARRERIAGlobal.ApproveName] != null)
                                if (System.Convert.ToBoolean(row[GARRERIAGlobal.ApproveName]))
                                {
                                    if (!String.Equals(row[GARRERIAGlobal.EmployeeStatus].ToString(), GARRERIAGlobal.BlankString))
                                    {
                                        object[] keys = new object[3];
                                        keys[0] = row[GARRERIAGlobal.IDName];
                                        keys[1] = System.Convert.ToDateTime(row[GARRERIAGlobal.Start_DateName]).Date;
                                        keys[2] = row[GARRERIAGlobal.OrganizationIDName];
                                        // The lookup needs the same three-part primary key on the
                                        // target table as the overload above, with the start time
                                        // removed.
                                        if (obEmployee_Status.DataTable.Rows.Find(keys) == null)
                                        {
                                            inum_pay += 1;
                                            DataRow drN = obEmployee_Status.AddNew();
                                            drN[GARRERIAGlobal.IDName] = row[GARRERIAGlobal.IDName];
                                            drN[GARRERIAGlobal.EmployeeStatus] = row[GARRERIAGlobal.EmployeeStatus];
                                            drN[GARRERIAGlobal.Start_DateName] = System.Convert.ToDateTime(row[GARRERIAGlobal.Start_DateName]).Date;
                                            drN[GARRERIAGlobal.NguoiKyDescName] = row[GARRERIAGlobal.NguoiKyDescName];
                                            drN[GARRERIAGlobal.NguoiKyGiaoviecName] = row[GARRERIAGlobal.NguoiKyGiaoviecName];
                                            drN[GARRERIAGlobal.NguoiKyGiaoViecDesc] = row[GARRERIAGlobal.NguoiKyGiaoViecDesc];
                                            drN[GARRERIAGlobal.DieuChinhThanhId] = row[GARRERIAGlobal.DieuChinhThanhId];
                                            drN[GARRERIAGlobal.DieuChinhFromId] = row[GARRERIAGlobal.DieuChinhFromId];
                                            drN[GARRERIAGlobal.DieuChinhFromIdName] = row[GARRERIAGlobal.DieuChinhFromIdName];
                                            drN[GARRERIAGlobal.EmployeeId] = row[GARRERIAGlobal.EmployeeId];
                                            drN[GARRERIAGlobal.DieuChinhThanhIdName] = row[GARRERIAGlobal.DieuChinhThanhIdName];
                                            drN[GARRERIAGlobal.OrganizationIDName] = row[GARRERIAGlobal.OrganizationIDName];
                                            // The same subset of columns is copied as in the other
                                            // overload; the remaining loaded columns are not
                                            // carried across.
                                            drN.EndEdit();
                                            if (string.IsNullOrEmpty(idEmployee))
                                            {
                                                idEmployee = GARRERIAGlobal.OpenSingleQuote + row[GARRERIAGlobal.IDName] +
                                                    GARRERIAGlobal.CloseSingleQuote;
                                            }
                                            else
                                            {
                                                idEmployee += GARRERIAGlobal.CommaSeparator + GARRERIAGlobal.OpenSingleQuote + row[GARRERIAGlobal.IDName] +
                                                              GARRERIAGlobal.CloseSingleQuote;
                                            }

                                        }
                                    }

                                }
                        }
                    }

                    // EMPLOYEE_ID is temporarily set to the ID filter for the save and restored
                    // afterwards unless UpdateData throws.
                    if (inum_pay > 1)
                    {
                        string savedEmployeeId = obEmployee_Status.EMPLOYEE_ID;
                        obEmployee_Status.EMPLOYEE_ID = GARRERIAGlobal.IDName + GARRERIAGlobal.InDataBase +
                                                     idEmployee + GARRERIAGlobal.CloseParen;
                        obEmployee_Status.UpdateData();
                        obEmployee_Status.EMPLOYEE_ID = savedEmployeeId;
                    }
                }
            }
            catch (GARRERIAException fex)
            {
                // Only GARRERIAException is handled here; the IDs collected before the failure are
                // still returned.
                this.GARRERIAMain.ExceptionManager.ProcessException(fex);
            }

            return idEmployee;
        }
    }
}
