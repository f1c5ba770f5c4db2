/*
 * Binds the Temp_Testing_Detail_Pc table to ObjectBase and supplies its own query. LoadData joins
 * each detail row to HRM_EmployeeShort to expose the employee's short name as empCode. It then
 * narrows the rows by the caller's condition, an organization clause and an id clause.
 * LoadEmptyData fetches only the schema, and both loaders end in LoadOtherDm, which adds the
 * employee, department and responsibilities lookup tables to the same DataSet once each. AddNew
 * stamps the employee held in employee_id onto new rows.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;

namespace GARRERIA.HRMBusiness.OBDAVEL
{
    public class Temp_Testing_Detail_Pc : ObjectBase
    {
        /// <summary>
        /// Copied into empID of every row made by AddNew; left empty, new rows keep the default empID.
        /// </summary>
        public string employee_id = "";
        /// <summary>
        /// Loads rows through the overriding LoadData below, then builds the field list.
        /// </summary>
        public Temp_Testing_Detail_Pc(GARRERIAMain ftsmain)
            : base(ftsmain,"Temp_Testing_Detail_Pc")
        {

            LoadData();
            LoadFields();
        }
        /// <summary>
        /// With isempty true no query runs; only the field list is built.
        /// </summary>
        public Temp_Testing_Detail_Pc(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Temp_Testing_Detail_Pc")
        {
            if (!isempty)
            {
               
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Uses the caller's DataSet as it is, without querying.
        /// </summary>
        public Temp_Testing_Detail_Pc(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "Temp_Testing_Detail_Pc")
        {

            LoadFields();
        }
        public override void LoadFields()
        {
            // The list is rebuilt on each call and describes fifteen columns of the table.
            FieldCollection = new List<FieldInfo>();

            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "detailOTID", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tempTestingID", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "phise", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "infinger1", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "infinger2", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "testNo", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "empCode", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "empName", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "joining_date", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NIDNo", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "birthday", DbType.DateTime, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "sex", DbType.String, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "empID", DbType.Int32, false));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "tempFrom", DbType.Int32, false));
            ExcludedFieldList = "";
        }
        public override void SetRole()
        {

        }
        public override void LoadData()
        {
            // The left join keeps detail rows whose empID has no HRM_EmployeeShort match, and
            // empCode is null for them. The clause where 1=1 lets every later clause begin with
            // and.
            string sql = @"select * , HRM_EmployeeShort.ShortName as empCode from Temp_Testing_Detail_Pc left join HRM_EmployeeShort on HRM_EmployeeShort.EmployeeID=Temp_Testing_Detail_Pc.empID where 1=1";
            // When Condittion is set, it is ANDed first and the organization text follows it in
            // the same clause; when it is unset, only the organization text is added.
            // IsOrganizationFilter picks between GetOrganizationFilter and the IdManager string
            // for this table and the user's OrganizationID.
            if (Condittion.Length > 0)
            {
                if (IsOrganizationFilter)
                {
                    sql = sql + " and " + this.Condittion + " " + this.GetOrganizationFilter();
                }
                else
                {
                    sql = sql + " and " + this.Condittion + " " + this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            else
            {
                if (IsOrganizationFilter)
                {
                    sql = sql + " and " + this.GetOrganizationFilter();
                }
                else
                {
                    sql = sql + " and " + this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID);
                }
            }
            // IdField is appended as a further AND clause only when it is not empty.
            if (IdField.Length > 0)
            {
                sql = sql + " and " + this.IdField;
            }
            // Clearing first drops rows from an earlier load before the query fills the same table
            // again.
            if (DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, TableName);
            this.LoadOtherDm();
        }


        public override void LoadEmptyData()
        {
            // The clause where 1=2 matches no row, so the table gets its column schema but stays
            // empty.
            string sql = @"select * from Temp_Testing_Detail_Pc where 1=2";
         
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sql), this.DataSet, TableName);

            // Points DataTable at the freshly loaded table so that later calls work on it.
            this.DataTable = DataSet.Tables[TableName];
            this.LoadOtherDm();
        }
        public override void LoadOtherDm()
        {
           
            // The employee lookup is keyed by EmployeeID and limited by 1=1 plus the organization
            // string for HRM_Employee. The guard skips it when the DataSet already holds the
            // table.
            if (DataSet.Tables.IndexOf("HRM_Employee") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_Employee", "EmployeeID", "1=1" + this.GARRERIAMain.IdManager.GetStringValue("HRM_Employee", this.GARRERIAMain.UserInfo.OrganizationID));
            // Department is loaded and then renamed to detailOT. The check is therefore on
            // detailOT, not Department, and that name is what prevents a second load on later
            // calls.
            if (DataSet.Tables.IndexOf("detailOT") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Department", "DepartmentID", this.GARRERIAMain.IdManager.GetStringValue("detailOT", this.GARRERIAMain.UserInfo.OrganizationID));
                DataSet.Tables["Department"].TableName = "detailOT";
            }
            // The responsibilities lookup is keyed by responsibilitiesID and added once per
            // DataSet.
            if (DataSet.Tables.IndexOf("HRM_ResponsibilitiesPart") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HRM_ResponsibilitiesPart", "responsibilitiesID", "Employee");
        }
        public override DataRow AddNew()
        {
            // Defaults come from the base row first; empID is then overwritten with employee_id when one is set.
            var rev = base.AddNew();         
            // The text is assigned to the row as a string. If the empID column is numeric, DataRow
            // converts it, and text that is not a number makes the assignment throw.
            if (employee_id.Length > 0)
                rev["empID"] = employee_id;
            return rev;
        }
    }



}
