/*
 * Maps the hr_employee_assets_detail table, the asset lines of an employee assets voucher, onto an
 * ObjectBase that works inside a shared DataSet. The constructors decide whether rows load at
 * once. LoadFields registers the eleven columns with the field manager. Each load method here
 * reads rows by fr_key into the table named TableName inside DataSet. LoadData and LoadEmptyData
 * then call LoadOtherDm, so the view_stock lookup sits in the same DataSet, while LoadDataByFrkey
 * binds fr_key as a decimal parameter and skips that lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;


namespace GARRERIA.HRMBusiness.HR
{
    public class Hr_Employee_Assets_Detail : ObjectBase
    {
        //constructor 1
        public Hr_Employee_Assets_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "hr_employee_assets_detail")
        {
            // With isempty true no query runs, but the field list is still built so the object can
            // describe its columns before any rows exist.
            if (!isempty) { this.LoadData(); }
            this.LoadFields();
        }
        //constructor 2
        public Hr_Employee_Assets_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "hr_employee_assets_detail")
        {
            this.LoadData();
            this.LoadFields();
        }
        //constructor 3
        public Hr_Employee_Assets_Detail(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "hr_employee_assets_detail")
        {           
            // Here the fields are registered before LoadData fills the passed-in DataSet, the
            // reverse of the order in the other two constructors.
            this.LoadFields();
            this.LoadData();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "pr_key", System.Data.DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fr_key", System.Data.DbType.Decimal,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "assets_id", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "employee_id", System.Data.DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "fullname", System.Data.DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "department_id", System.Data.DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "department_name", System.Data.DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "assets_code", System.Data.DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "assets_name", System.Data.DbType.String,true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "stock_name", System.Data.DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "quantity", System.Data.DbType.Decimal, true));
            // Both key columns go into ExcludedFieldList as a comma-terminated list.
            ExcludedFieldList = "pr_key,fr_key,";
        }

        public override void SetRole()
        {
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_ASSETS_DETAIL;
        }

        public override void LoadOtherDm()
        {
            // The IndexOf check loads view_stock only once per DataSet, so repeated loads, or a
            // manager that already added it, do not fetch it again; RefreshDm is the path that
            // forces a reload.
            if (this.DataSet.Tables.IndexOf("view_stock") < 0)
            {
                System.Data.DataTable l_view_stock = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "view_stock", null, "view_stock");
            }
        }


        public override void RefreshDm()
        {
            System.Data.DataTable l_view_stock = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "view_stock", null, "view_stock");
        }

        public override void LoadData()
        {
            try
            {
                System.Data.Common.DbCommand dbCommand = null;
                string sqlCommand = string.Empty;
                sqlCommand = "select * from hr_employee_assets_detail where fr_key=${fr_key}";

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                if (this.DataTable != null)
                {
                    // Existing rows are emptied before the reload while the column layout stays.
                    this.DataTable.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
                // DataTable is read again from the DataSet by TableName so it points at the table
                // LoadDataSet filled, including on the first load when it was still null.
                this.DataTable = this.DataSet.Tables[this.TableName];

                this.LoadOtherDm();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }          
        }

        public override void LoadEmptyData()
        {
            string sqlCommand = "select * from hr_employee_assets_detail where fr_key=${fr_key}";

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            // With the composite key fr_key plus assets_id, the DataTable rejects a second row for
            // the same asset in one voucher with a ConstraintException, and rows can be found with
            // Rows.Find on those two values.
            this.DataTable.PrimaryKey = new DataColumn[] { this.DataTable.Columns["fr_key"], this.DataTable.Columns["assets_id"] };
            this.LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
           
            // Unlike LoadData, this path does not clear the table first and does not load
            // view_stock.
            string sqlCommand = System.String.Format("select * from hr_employee_assets_detail where fr_key=${0}", base.GARRERIAMain.BuildParameterName("fr_key"));
            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", System.Data.DbType.Decimal, fr_key);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        public override void UpdateData()
        {
            base.UpdateData();
        }
    }
}
