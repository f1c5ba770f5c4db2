/*
 * Holds the rows of the PR_EMPLOYEES_GROUP_SAP table as an ObjectBase business object, so employee
 * group records can be loaded, edited, checked and saved. The constructor first loads an empty
 * copy of the table and its lookup tables, then registers the column metadata. LoadData fills the
 * table with the records of employees active between Start_day and End_day, limited by the
 * organization filter. CheckBusinessRules checks the required codes before saving, and SetRole
 * binds the CRUD permission. Start_day and End_day are sent to the query as its date parameters,
 * so callers set them before LoadData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Data;

using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Global.Security;
using MIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunction;
using MIRORIAFunctionCollection = GARRERIA.Base.Security.MIRORIAFunctionCollection;




namespace GARRERIA.HRMBusiness.PR_ITEM
{
   
    public class Pr_Employees_Group_Sap : ObjectBase
    {
        /// <summary>
        /// Passes the table name to the base class, then calls LoadEmptyData before LoadFields, so
        /// the DataTable and the related lookup tables exist before the field list is built.
        /// </summary>
        public Pr_Employees_Group_Sap(GARRERIAMain ftsmain)
            : base(ftsmain, "PR_Employees_Group_Sap")
        {
            LoadEmptyData();
            LoadFields();
        }
        private DateTime _Start_day;

        public DateTime Start_day
        {
            get { return _Start_day; }
            set { _Start_day = value;}
        }

        private DateTime _End_day;

        public DateTime End_day
        {
            get { return _End_day; }
            set { _End_day = value; }
        }

      
        #region Fiedls
        /// <summary>
        /// Builds a new list on each call, so any earlier field list is replaced; each entry is
        /// looked up in FieldManager by this table, a column name, a DbType and a false flag, and
        /// the column names have to match the table's columns.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "ROW_ID",
                    DbType.Int32,
                    false
                    )
                );

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                   this.TableName,
                    "ORG_ID",
                    DbType.Int32, 
                    false
                    )
                );
            this.FieldCollection.Add(
              this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                  "GROUPID",
                  DbType.String,
                  false
                  )
              );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
               this.TableName,
                "GROUPDESC",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "PAT_PERNR",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "PAT_EMPNO",
                    DbType.String,
                    false
                    )
                );

            this.FieldCollection.Add(
                this.GARRERIAMain.FieldManager.GetFieldInfo(
                    this.TableName,
                    "WH_EMPLID",
                    DbType.String,
                    false
                    )
                );
            this.FieldCollection.Add(
             this.GARRERIAMain.FieldManager.GetFieldInfo(
                 this.TableName,
                 "Name",
                 DbType.String,
                 false
                 )
             );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Provider",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Employee_Class",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Assignment_ID",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Company",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Job_Title",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Job_Level",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Working_Division",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Employee_Category",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Headcount",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Country_of_Employment",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Location_of_Employment",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Effective_Start_Date",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Effective_End_Date",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "WorkMonth",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "User_Branch",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Business_Unit",
                DbType.String,
                false
                )
            );
            this.FieldCollection.Add(
            this.GARRERIAMain.FieldManager.GetFieldInfo(
                this.TableName,
                "Group_Title",
                DbType.String,
                false
                )
            );
            // ROW_ID is added to the collection above but is also named here as excluded; it is
            // the same key column given to the detail tables in LoadOtherDm.
            this.ExcludedFieldList = "ROW_ID";
        }
        #endregion
        public bool isLoadDefaul;
        public bool isLoadWHEmpty;
        public bool isLoadNewEff;
        #region Load relation DataTable of object

        /// <summary>
        /// Adds each related table to the shared DataSet only when no table of that name is there
        /// yet, so the repeated calls from LoadEmptyData do not load it twice.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("Pr_Employees_Group_SapDetail") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(
                    this.DataSet,
                    "Pr_Employees_Group_SapDetail",
                    "Pr_Employees_Group_SapDetail",
                    "ROW_ID"
                    );
            }
            if (this.DataSet.Tables.IndexOf("Pr_Employees_Group_Sap_Details") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(
                    this.DataSet,
                    "Pr_Employees_Group_Sap_Details",
                    "Pr_Employees_Group_Sap_Details",
                    "ROW_ID"
                    );
            }
            // Reads organizations from PR_HR_ORGANIZATION with the general organization filter and
            // the payroll filter, where the payroll filter is rewritten to test the parent column;
            // for example "ORG_ID IN (1,2)" becomes "ORG_PID IN (1,2)". Replace changes every
            // occurrence of the text ORG_ID in that filter.
            if (this.DataSet.Tables.IndexOf("TempOrg") < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadLocalizedTable(
                    this.DataSet,
                    "TempOrg",
                    "PR_HR_ORGANIZATION",
                    GetOrganizationFilter() + " AND (" + GetPrOrganizationFilter().Replace("ORG_ID", "ORG_PID") + ")"
                    );
            }
            if (this.DataSet.Tables.IndexOf("Pr_Organization_Level_BaseSalary_Adj") < 0)
            {

                // DataTable.Copy copies both the structure and the rows of the main organization
                // table, so changes made here do not reach the shared table.
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
        }
        #endregion

        #region Load Data
        public override void LoadData()
        {
            try
            {
                string sql = string.Empty;
                // Runs before the old rows are cleared and the query is sent.
                RefreshDm();

                if (this.DataTable != null)
                {
                    // Clearing first makes LoadDataSet fill the table with only the new rows
                    // instead of adding them to what was there.
                    this.DataTable.Clear();
                }

                // The pieces join into one query that keeps a record when its employee has some
                // record starting by @ToDate and the record itself overlaps the range, that is, it
                // starts by @ToDate and ends on or after @FromDate. For example, a record that
                // starts before @FromDate and ends inside the range is kept, while one that starts
                // after @ToDate is dropped.
                string[] args = new string[10];

                args[0] = "SELECT PR_EMPLOYEES_GROUP_SAP.* FROM PR_EMPLOYEES_GROUP_SAP "
                        + " WHERE PAT_PERNR IN (SELECT PAT_PERNR FROM PR_Employees_Group_Sap WHERE Effective_Start_Date <= ";
                args[1] = this.GARRERIAMain.BuildParameterName("@ToDate");
                args[2] = ") AND Effective_Start_Date <= ";
                args[3] = this.GARRERIAMain.BuildParameterName("@ToDate");
                args[4] = " AND Effective_End_Date >= ";
                args[5] = this.GARRERIAMain.BuildParameterName("@FromDate");
                args[6] = " AND Effective_Start_Date <= ";
                args[7] = this.GARRERIAMain.BuildParameterName("@ToDate");
                args[8] = " AND ";
                // The outer ORG_ID is written with its table name in front, so the filter is aimed
                // at the outer query and not at the subquery that reads the same table.
                args[9] = GetPrOrganizationFilter().Replace("ORG_ID", "PR_EMPLOYEES_GROUP_SAP.ORG_ID");
                sql = string.Concat(args);
                sql = GARRERIAStringUtils.FormatString(sql);

                System.Data.Common.DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // The text uses @ToDate three times, yet each parameter is added only once, by
                // name.
                this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "@FromDate", DbType.DateTime, Start_day);
                this.GARRERIAMain.DbMain.AddInParameter(dbCmd, "@ToDate", DbType.DateTime, End_day);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
                // The table is read again from the DataSet after the fill, so DataTable points at
                // the table that LoadDataSet filled.
                this.DataTable = this.DataSet.Tables[this.TableName];
            }
            catch (Exception)
            {
                // A bare throw passes the exception on with its original stack trace; nothing is
                // logged or changed here.
                throw;
            }

        }

        /// <summary>
        /// The condition 1 = 2 always returns zero rows, so the result is an empty table with the
        /// right columns, ready for new records; the lookup tables are then loaded through
        /// LoadOtherDm.
        /// </summary>
        public override void LoadEmptyData()
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            string sql = "SELECT * FROM PR_EMPLOYEES_GROUP_SAP WHERE 1 = 2";
            sql = GARRERIAStringUtils.FormatString(sql);

            System.Data.Common.DbCommand dbCmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
      
        #endregion


        #region Logic
        /// <summary>
        /// Runs the base checks first, then stops at the first row that is still present and has a
        /// blank employee number, employee code or group code. It throws with a resource message,
        /// the table name, IdField and the counter i.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            //Check integrity
            int i = 0;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Deleted rows are skipped because reading a column of a deleted DataRow throws; i
                // counts only the rows that are not deleted, so for rows [valid, deleted, blank
                // PAT_PERNR] the error reports 1 and not 2.
                if (dr.RowState != System.Data.DataRowState.Deleted)
                {


                    // DBNull.ToString() returns an empty string, so a null column counts as blank
                    // here, just like an empty or all-space value.
                    if ((dr["PAT_PERNR"].ToString()).Trim() == "")
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null,
                            GARRERIAMain.ResourceManager.GetString("InvalidEmployeeCode"),
                           this.TableName, IdField, i);
                    }

                    if ((dr["PAT_EMPNO"].ToString()).Trim() == "")
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null,
                            GARRERIAMain.ResourceManager.GetString("InvalidEmployeeEmpNo"),
                            this.TableName, IdField, i);
                    }

                    if ((dr["GROUPID"].ToString()).Trim() == "")
                    {
                        throw new GARRERIA.Base.Systems.GARRERIAException(null,
                            GARRERIAMain.ResourceManager.GetString("ERROR_GROUP_CODE"),
                            this.TableName, IdField, i);
                    }


                    i++;
                }
            }
        }
        #endregion


        #region FunctionRole
        /// <summary>
        /// Links this object to the CRUD_PR_EMPLOYEES_GROUP_SAP function, which the base security
        /// code uses to check access.
        /// </summary>
        public override void SetRole()
        {
            this.mMIRORIAFunction = new MIRORIAFunction(MIRORIAFunctionCollection.CRUD_PR_EMPLOYEES_GROUP_SAP);
        }
        #endregion
    }
}
