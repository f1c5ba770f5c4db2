using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public class Hr_Employee_Rules : ObjectBase
    {
        private DateTime _Start_date;
        private DateTime _End_date;
        private string _EMPLOYEE_ID;
        public bool check_businessRule;
        public Hr_Employee_Rules(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_EMPLOYEE_RULES")
        {
            LoadData();
            LoadFields();
        }

        public Hr_Employee_Rules(GARRERIAMain ftsmain, string employee_id)
            : base(ftsmain, "HR_EMPLOYEE_RULES")
        {
            _EMPLOYEE_ID = employee_id;
            LoadData();
            LoadFields();
        }

        public DateTime Start_date
        {
            get { return _Start_date; }
            set { _Start_date = value; }
        }

        public DateTime End_date
        {
            get { return _End_date; }
            set { _End_date = value; }
        }
        public string EMPLOYEE_ID
        {
            get { return _EMPLOYEE_ID; }
            set { _EMPLOYEE_ID = value; }
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_SHIFT_ID", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POSITION_ID", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_DATE", System.Data.DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_DATE", System.Data.DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TITLE_ID", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TITLE_GROUP_CODE", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TITLE_LEVEL", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORG_DEPT", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERFORMANCE_MANAGEMENT", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_LOCATION", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BY_SHOP", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT_AUTO_SIGN_IN", System.Data.DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT_REAL_TIME", System.Data.DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT_FLASH_TIME", System.Data.DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BT_CHI_TIEU_LD", System.Data.DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOGIN_ID", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_EMP_DATE", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_COMPUTE", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_DATE", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFIED_USER", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_CHANGED", System.Data.DbType.Boolean, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_USER", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", System.Data.DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TEMP1", System.Data.DbType.String, false));
            ExcludedFieldList = "TEMP1";
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }
        public override void SetRole()
        {
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_RULES;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_RULES;
            }
        }
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
            {
                DataTable HR_EMPLOYEE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE", "EMPLOYEE_ID", "SELECT_EMPLOYEE_LIST");
            }
            if (DataSet.Tables.IndexOf("HR_EMPLOY_SHIFT") < 0)
            {
                DataTable HR_EMPLOY_SHIFT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOY_SHIFT", "EMPLOYEE_SHIFT_ID", "SELECT_EMPLOYEE_LIST");
            }
            if (DataSet.Tables.IndexOf("HR_POSITION_TITLE") < 0)
            {
                DataTable HR_POSITION_TITLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_POSITION_TITLE", "TITLE_ID", "TITLE_CODE");
            }

        }
        public override void RefreshDm()
        {
            DataTable HR_EMPLOYEE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE", "EMPLOYEE_ID", "SELECT_EMPLOYEE_LIST");
            DataTable HR_EMPLOY_SHIFT = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOY_SHIFT", "EMPLOYEE_SHIFT_ID", "SELECT_EMPLOYEE_LIST");
            DataTable HR_POSITION_TITLE = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_POSITION_TITLE", "TITLE_ID", "TITLE_CODE");
        }

        public override void LoadEmptyData()
        {
            string sqlProvider = "SELECT_NEW_ROW_HR_EMPLOYEE_RULES";
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sqlProvider), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            string sqlProvider = string.Empty;
            System.Data.Common.DbCommand cmd = null;
            if (!string.IsNullOrEmpty(_EMPLOYEE_ID) && _EMPLOYEE_ID != "ALL_ORGANIZATION")
            {
                string[] arr = new string[7];
                arr[0] = "SELECT_EMPLOYEE_LIST_ALL";
                arr[1] = GARRERIAMain.BuildParameterName("EMPLOYEE_ID");
                arr[2] = "UNION_QUERY";
                arr[3] = GARRERIAMain.BuildParameterName("FROM_DATE");
                arr[4] = "OTHER_QUERY";
                arr[5] = GARRERIAMain.BuildParameterName("TO_DATE");
                arr[6] = "END_QUERY";
                sqlProvider = string.Concat(arr);
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlProvider);
                GARRERIAMain.DbMain.AddInParameter(cmd, "EMPLOYEE_ID", System.Data.DbType.String, _EMPLOYEE_ID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "FROM_DATE", System.Data.DbType.Date, _Start_date);
                GARRERIAMain.DbMain.AddInParameter(cmd, "TO_DATE", System.Data.DbType.Date, _End_date);
                if ((DataTable != null))
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
                DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["EMPLOYEE_ID"], DataTable.Columns["POSITION_ID"], DataTable.Columns["FROM_DATE"], DataTable.Columns["TO_DATE"] };
                if (_Start_date.CompareTo(_End_date) != 0 && DataSet.Tables.IndexOf("HR_EMPLOYEE") > -1 && DataSet.Tables["HR_EMPLOYEE"].Rows.Count > 0)
                {
                    foreach (DataRow row in DataSet.Tables["HR_EMPLOYEE"].Rows)
                    {
                        DataRowCollection rows = DataTable.Rows;
                        object[] keyValues = new object[4];
                        keyValues[0] = _EMPLOYEE_ID;
                        keyValues[1] = row["POSITION_ID"];
                        keyValues[2] = _Start_date;
                        keyValues[3] = _End_date;
                        if ((rows.Find(keyValues) == null))
                        {
                            DataRow newRow = AddNew();
                            newRow["POSITION_ID"] = row["POSITION_ID"];
                            newRow["TEMP1"] = row["ORGANIZATION_CODE"];
                            newRow.EndEdit();
                        }
                    }
                }
            }
            else if (_EMPLOYEE_ID == "ALL_ORGANIZATION")
            {
                sqlProvider = "SELECT_NEW_ROW_HR_EMPLOYEE_RULES";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlProvider);
                if ((DataTable != null))
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
            else
            {
                sqlProvider = "SELECT_NEW_ROW_HR_EMPLOYEE_RULES";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlProvider);
                if ((DataTable != null))
                {
                    DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
                DataTable = DataSet.Tables[TableName];
            }
        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            dr["EMPLOYEE_ID"] = _EMPLOYEE_ID;
            dr["MODIFIED_USER"] = GARRERIAMain.UserInfo.EmployeeId;
            dr["BT_REAL_TIME"] = 1;
            dr["FROM_DATE"] = Start_date;
            dr["TO_DATE"] = End_date;
            dr.EndEdit();
            return dr;
        }

        public override void UpdateData()
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Modified)
                {
                    row["MODIFIED_DATE"] = DateTime.Now;
                    if ((GARRERIAMain.UserInfo.EmployeeId != null))
                    {
                        row["MODIFIED_USER"] = GARRERIAMain.UserInfo.EmployeeId;
                    }
                    row.EndEdit();
                }
            }
            base.UpdateData();
        }
    }
}
