/*
 * Maintains the company catalogue held in the Dm_Company table. Each constructor either queries
 * the rows at once, skips the query, or adopts a DataSet the caller already holds, and every path
 * ends in LoadFields, so the column list is set up whatever the data source. LoadData and
 * LoadEmptyData both pass a plain SQL text command to the inherited LoadDataByCommand, differing
 * only in whether rows come back. LoadOtherDm adds an employee lookup table to the same DataSet,
 * and SetRole ties the class to one entry of the function collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    //=============================================================================
    // Dm_Company
    //-----------------------------------------------------------------------------
    // Bang Cong Ty
    //
    //=============================================================================

    public class Dm_Company : ObjectBase
    {
        /// <summary>
        /// Default constructor: runs LoadData to fetch every company row, then registers the
        /// fields.
        /// </summary>
        public Dm_Company(GARRERIAMain ftsmain)
            : base(ftsmain, "Dm_Company")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true no query is issued, yet LoadFields still runs, so the object knows
        /// its columns even though it holds no rows.
        /// </summary>
        public Dm_Company(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Dm_Company")
        {
            if (isempty == false)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Takes a DataSet the caller already has; no query runs here, only the field list is
        /// built.
        /// </summary>
        public Dm_Company(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "Dm_Company")
        {
            LoadFields();
        }

        /// <summary>
        /// Like the DataSet constructor, but the caller also supplies the table name instead of
        /// relying on the fixed one.
        /// </summary>
        public Dm_Company(GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Dm_Company")
        {
            LoadFields();
        }

        //=============================================================================
        // LoadFields
        //-----------------------------------------------------------------------------
        // Ghi nhan lai danh sach cac field can update
        //
        //============================================================================= 
        public override void LoadFields()
        {
            // Seven columns, each looked up through FieldManager under this.TableName and each
            // declared as DbType.String, including the changed and inactive flags.
            this.FieldCollection = new List<FieldInfo>()
                                      {
                                          GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company_Code", DbType.String, true),
                                          GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Company_Name", DbType.String, true),
                                          GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Address", DbType.String, true),
                                          GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Tel", DbType.String, true),
                                          GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "changed", DbType.String, true),
                                          GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "inactive", DbType.String, true),
                                          GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Note", DbType.String, true)
                                      };

            // Only Note is named here, given as a single string rather than a list.
            this.ExcludedFieldList = "Note";
        }

        //=============================================================================
        // LoadData
        //-----------------------------------------------------------------------------
        // Load Data.
        //
        //============================================================================= 
        public override void LoadData()
        {
            // Fetches all columns of every company row, sorted by Company_Name.
            String cmd = "Select * From Dm_Company Order By Company_Name";

            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(cmd));
        }

        //=============================================================================
        // LoadEmptyData
        //-----------------------------------------------------------------------------
        // Load Data.
        //
        //============================================================================= 
        public override void LoadEmptyData()
        {
            // The condition 0 = 1 is never true, so the result carries the table's columns with
            // zero rows.
            String cmd = "Select * From Dm_Company Where 0 = 1";
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(cmd));
        }

        //=============================================================================
        // LoadOtherDm
        //-----------------------------------------------------------------------------
        // Load the employee table when it is not in the data set yet
        //============================================================================= 
        public override void LoadOtherDm()
        {
            // DataTableCollection.IndexOf returns -1 when no table of that name exists, so the
            // employee table is loaded only while it is absent from this DataSet, and repeated
            // calls do not reload it.
            if (DataSet.Tables.IndexOf("Dmemployee") < 0)
            {
                // Keeps only employees whose employeecat is 'HR', Mandeduless is '1' and inactive
                // is anything other than '1', ordered by employee_name, and loads them into this
                // object's DataSet.
                DataTable dmEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Dmemployee", "employeecat = 'HR' And Mandeduless = '1' and inactive <> '1'", "employee_name");
            }
        }

        //=============================================================================
        // SetRole
        //-----------------------------------------------------------------------------
        // SEt role security for user
        //============================================================================= 
        public override void SetRole()
        {
            // Sets the function identifier for this catalogue to CRUD_DM_COMPANY from
            // MIRORIAFunctionCollection.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_COMPANY;
        }
    }
}
