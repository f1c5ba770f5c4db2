/*
 * Loads one employee's productivity salary development rows, ordered by effective date, into a
 * table in the shared DataSet, and fills two computed columns on each row. DAYS holds the number
 * of months since that employee's first row, and DAYS_VALUE holds half of that count. pEmployee_ID
 * is the state every step shares: it picks the query in LoadData, filters the secondary table
 * loaded by LoadOtherDm, and is stamped onto new rows by AddNew. UpdateData writes one log entry
 * per changed row, then hands the save to the base class.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;


namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Productivity_Salary_Developments : ObjectBase
    {
        /// <summary>
        /// Empty means "no employee": LoadData then runs the unfiltered select. It must not be
        /// null, because LoadData reads its Length.
        /// </summary>
        public string pEmployee_ID = string.Empty;
        /// <summary>
        /// When isempty is true, only the field list is built and no rows are loaded.
        /// </summary>
        public Hr_Productivity_Salary_Developments(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, BusinessObjectCollection.HR_PRODUCTIVITY_SALARY_DEVELOPMENTS)
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }

        public Hr_Productivity_Salary_Developments(GARRERIAMain ftsmain, string employee_id) : base(ftsmain, BusinessObjectCollection.HR_PRODUCTIVITY_SALARY_DEVELOPMENTS)
        {
            this.pEmployee_ID = employee_id;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Unlike the other constructors, this one builds the field list before loading, and it
        /// works on the DataSet passed to the base constructor.
        /// </summary>
        public Hr_Productivity_Salary_Developments(GARRERIAMain ftsmain, DataSet ds, string employee_id) : base(ftsmain, ds, BusinessObjectCollection.HR_PRODUCTIVITY_SALARY_DEVELOPMENTS)
        {
            pEmployee_ID = employee_id;
            LoadFields();
            LoadData();
        }

        public string Employee_ID
        {
            get { return pEmployee_ID; }
            set { pEmployee_ID = value; }
        }
        public override void LoadFields()
        {
            // The list is rebuilt from scratch, so calling this again replaces the field set
            // instead of adding duplicates.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVED", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SECURITY_ID", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EFFECTIVE_DATE", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIEDDATE", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIEDUSER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATEDDATE", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATEDUSER", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECORDSTATUS", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTENEXTGRADING", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAYS", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAYS_VALUE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVEDDATE", DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVEDTIME", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVEDBY", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HISTORY", DbType.String, true));
            // DEVELOPMENT_ID is left out of FieldCollection and is named here as the one excluded
            // field.
            ExcludedFieldList = "DEVELOPMENT_ID";
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_PRODUCTIVITY_SALARY_DEVELOPMENTS;
        }

        public override void LoadData()
        {
            DbCommand DbCommand = null;
            string SQLString = string.Empty;
            // There are three branches: a real employee id gives a parameterised select ordered by
            // EFFECTIVE_DATE, the NEW marker gives a select filtered by DEVELOPMENT_ID, and
            // anything else (an empty id) selects the whole table.
            if (pEmployee_ID.Length > 0 && pEmployee_ID != ActionType.NEW)
            {
                string[] para = new string[5];
                para[0] = SCConstant.HR_PRODUCTIVITY_SALARY_COLS;
                para[1] = TableName;
                para[2] = " WHERE " + SCConstant.EMPLOYEE_ID + "=";
                para[3] = GARRERIAMain.BuildParameterName(MasterConstant.EMPLOYEE_ID);
                para[4] = " ORDER BY A.EFFECTIVE_DATE ";

                SQLString = string.Concat(para);
                DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLString);
                // The employee id is bound as a parameter and is never concatenated into the SQL
                // text.
                GARRERIAMain.DbMain.AddInParameter(DbCommand, MasterConstant.EMPLOYEE_ID, DbType.String, pEmployee_ID);
            }
            else if (pEmployee_ID == ActionType.NEW)
            {
                SQLString = UtilityHelper.BuildQuery(SCConstant.CMD_TEMPLATE_SELECT, TableName, SCConstant.CMD_TEMPLATE_WHERE_DEVELOPMENT_ID);
                DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLString);
            }
            else
            {
                SQLString = UtilityHelper.BuildQuery(SCConstant.CMD_TEMPLATE_SELECT, TableName, string.Empty);
                DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLString);
            }

            // Clearing first keeps rows from an earlier load out of the refreshed table.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            //Cộng dồn Ngày Công & tính số dư phép đầu vào
            string EmployeeIdCheck = string.Empty;
            DateTime EffectiveDateCheck = DateTime.Today;
            // The reset only works if each employee's rows are adjacent and the earliest comes
            // first. The employee-filtered query guarantees this through its ORDER BY on effective
            // date. A null EFFECTIVE_DATE makes Convert.ToDateTime throw.
            foreach (DataRow row in DataTable.Rows)
            {
                // The first row of each employee becomes the baseline: its date is remembered and
                // both computed columns are set to 0.
                if (row[MasterConstant.EMPLOYEE_ID].ToString() != EmployeeIdCheck)
                {
                    EmployeeIdCheck = row[MasterConstant.EMPLOYEE_ID].ToString();
                    EffectiveDateCheck = Convert.ToDateTime(row[SCConstant.EFFECTIVE_DATE]);
                    row[SCConstant.DAYS] = 0.0;
                    row[SCConstant.DAYS_VALUE] = 0.0;
                }
                else
                {
                    TimeSpan Day = Convert.ToDateTime(row[SCConstant.EFFECTIVE_DATE]) - EffectiveDateCheck;
                    // Only year and month count toward the gap; the day of the month is ignored.
                    decimal YearGap = Convert.ToDateTime(row[SCConstant.EFFECTIVE_DATE]).Year - EffectiveDateCheck.Year;
                    int MonthGap = Convert.ToDateTime(row[SCConstant.EFFECTIVE_DATE]).Month - EffectiveDateCheck.Month;
                    //tính số tháng là tổng số tuổi days nhân 12 cộng vs coni số tháng gốc
                    row[SCConstant.DAYS] = ((YearGap * new decimal(1.0)) * 12) + MonthGap;
                    // The month count passes through ConvertHelper.ToInt32 and is then halved, so
                    // 15 months gives DAYS_VALUE 7.5.
                    row[SCConstant.DAYS_VALUE] = ConvertHelper.ToInt32(((YearGap * new decimal(1.0)) * 12) + MonthGap) * new decimal(0.5);
                }
                // EndEdit commits the computed values. It does not accept them, so the rows can
                // show as modified afterwards.
                row.EndEdit();
            }
            // The secondary table is refreshed on every load so that it matches the current
            // pEmployee_ID.
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            // This runs the same unfiltered select as LoadData uses for an empty id, but skips the
            // DAYS and DAYS_VALUE computation.
            string SQLString = UtilityHelper.BuildQuery(SCConstant.CMD_TEMPLATE_SELECT, TableName, string.Empty);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLString);

            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override DataRow AddNew()
        {
            DataRow Row = base.AddNew();
            // Each new row is tied to the current employee. If pEmployee_ID is empty, the new row
            // gets an empty EMPLOYEE_ID.
            Row[MasterConstant.EMPLOYEE_ID] = pEmployee_ID;
            Row.EndEdit();
            return Row;
        }

        public override void LoadOtherDm()
        {
            // The template is filled with the employee parameter name and the employees table
            // name, and the result is loaded into HR_PRODUCTIVITY_SALARY_DATABLE, separate from
            // the main table.
            string SQLString = UtilityHelper.BuildQuery(SCConstant.HR_PRODUCTIVITY_SALARY_SnP, GARRERIAMain.BuildParameterName(MasterConstant.EMPLOYEE_ID), MasterConstant.EMPLOYEES);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLString);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, MasterConstant.EMPLOYEE_ID, DbType.String, pEmployee_ID);
            // Any existing copy of the secondary table is emptied first so that the reload does
            // not stack rows.
            if (DataSet.Tables[SCConstant.HR_PRODUCTIVITY_SALARY_DATABLE] != null)
                DataSet.Tables[SCConstant.HR_PRODUCTIVITY_SALARY_DATABLE].Clear();
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, SCConstant.HR_PRODUCTIVITY_SALARY_DATABLE);
        }

        public override void RefreshDm()
        {

        }
        //UpdateData là Interface của ObjectBase
        public override void UpdateData()
        {
            // Logging runs before the base save so that it reads each row's state and original
            // values as they were before saving.
            LogAction();
            base.UpdateData();
        }
        //LogAction của riêng file đó
        private void LogAction()
        {
            // Every row is visited, including unchanged ones. Rows that pass IsValidRow are logged
            // only when they are Added or Modified.
            if (this.DataTable.Rows.Count > 0)
            {
                foreach (DataRow xRow in this.DataTable.Rows)
                {
                    if (this.IsValidRow(xRow))
                    {
                        if (xRow.RowState == DataRowState.Added)
                        {
                            Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.ADD, TableName + HR_PRODUCTIVITY_SALARY_DEVELOPMENTS.DEVELOPMENT_ID + xRow[SCConstant.EMPLOYEE_ID].ToString() + MasterConstant.USER_LOG_CONTENT + xRow[SCConstant.MODIFIEDUSER].ToString() + MasterConstant.ADDED_DATE + GARRERIAMain.UserInfo.UserID + MasterConstant.ADDED_TIME + GARRERIAMain.UserInfo.ClientMachineName, PubConstant.LOGGINGSYSTEMIO);
                        }
                        else if (xRow.RowState == DataRowState.Modified)
                        {
                            Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.EDIT, TableName + HR_PRODUCTIVITY_SALARY_DEVELOPMENTS.DEVELOPMENT_ID + xRow[SCConstant.EMPLOYEE_ID].ToString() + MasterConstant.USER_LOG_CONTENT + xRow[SCConstant.MODIFIEDUSER].ToString() + MasterConstant.MODIFIED_DATE + GARRERIAMain.UserInfo.UserID + MasterConstant.ADDED_TIME + GARRERIAMain.UserInfo.ClientMachineName, PubConstant.LOGGINGSYSTEMIO);
                        }
                    }
                    else
                    {
                        // Any row that fails IsValidRow is logged as a DELETE. It reads the
                        // Original version because a deleted row's current values cannot be
                        // accessed.
                        Logging.Log(GARRERIAMain, GARRERIA.Base.Security.ActionType.DELETE, TableName + HR_PRODUCTIVITY_SALARY_DEVELOPMENTS.DEVELOPMENT_ID + xRow[SCConstant.EMPLOYEE_ID, DataRowVersion.Original].ToString() + MasterConstant.USER_LOG_CONTENT + xRow[SCConstant.MODIFIEDUSER, DataRowVersion.Original].ToString() + MasterConstant.DELETED_DATE + GARRERIAMain.UserInfo.UserID + MasterConstant.ADDED_TIME + GARRERIAMain.UserInfo.ClientMachineName, PubConstant.LOGGINGSYSTEMIO);
                    }
                }
            }
        }
    }
}
