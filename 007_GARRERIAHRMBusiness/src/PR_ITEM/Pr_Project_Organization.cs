/*
 * Business object for the Pr_Project_Organization table, built on ObjectBase. A constructor either
 * attaches to a table in a caller-supplied DataSet or calls LoadData, and every constructor then
 * registers the field metadata. LoadOtherDm adds related contact, plan-organization and
 * HR-organization tables to the same DataSet, and RefreshDm reloads contacts. CheckBusinessRules
 * walks the rows and throws on the first invalid one, reporting its row index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public  class Pr_Project_Organization:ObjectBase
    {
        #region Constructors
        /// <summary>
        /// Works on a table already in the given DataSet, so LoadData is not called here.
        /// </summary>
        public Pr_Project_Organization(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "Pr_Project_Organization")
        {
            LoadFields();
        }
        /// <summary>
        /// Passing isempty as true skips LoadData, leaving only the field definitions set up.
        /// </summary>
        public Pr_Project_Organization(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Project_Organization")
        {
            if (!isempty)
                LoadData();
            LoadFields();
        }
        public Pr_Project_Organization(GARRERIAMain ftsmain)
            : base(ftsmain, "Pr_Project_Organization")
        {
            LoadData();
            LoadFields();
        }
        #endregion Constructors

        #region Overide Functions
        public override void LoadFields()
        {
            //Field definition for this Data table
            this.FieldCollection = new List<FieldInfo>();
            // Project_Organization_Name and Organization_Id are the only fields passed false here,
            // and they are the two fields CheckBusinessRules requires to be non-blank.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Project_OrganizationId", DbType.Int64, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Project_Organization_Name", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Id", DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Name", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Start_Date", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "End_Date", DbType.DateTime, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Organization_Level", DbType.Int32, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Order_Index", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Has_Pupil", DbType.Boolean, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Remark", DbType.String, true));
        }
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 for a missing table, so each related table is loaded once and
            // repeated calls do not add it again.
            if (this.DataSet.Tables.IndexOf("Pr_Project_Contact") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Project_Contact", "PrId", "Pr_Project_OrganizationId");
            if (this.DataSet.Tables.IndexOf("Pr_Plan_Organization") < 0)
                this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Plan_Organization", "PrId", "Pr_Project_OrganizationId");

            if (this.DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                // Copy is needed because a DataTable can belong to only one DataSet, and adding
                // the shared table itself would throw if another DataSet already owns it.
                this.DataSet.Tables.Add(this.GARRERIAMain.TablePr_Hr_Organization.Copy());
            }

        }
        public override void RefreshDm()
        {
            // Only Pr_Project_Contact is reloaded here, and without the presence check that
            // LoadOtherDm uses.
            DataTable x = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "Pr_Project_Contact", "PrId", "Pr_Project_OrganizationId");
            
        }
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_PROJECT_ORGANIZATION;
        }
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            // Counts every row, deleted ones included, so the index in an exception matches the
            // row's position in DataTable.Rows.
            int rows = 0;
            //Brower throught all data set and check some rules
            foreach (DataRow r in this.DataTable.Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    // DBNull.ToString() gives an empty string, so a null name and a
                    // whitespace-only name both fail this check.
                    if (r["Project_Organization_Name"].ToString().Trim() == string.Empty)
                        throw new GARRERIAException("FR_RECORD_STATICS_ERROR_MUST_BE_VALID", "Project_Organization_Name", rows, "Pr_Project_Organization");

                    // Convert.ToDateTime turns DBNull into DateTime.MinValue, so an empty
                    // Start_Date always passes; an empty End_Date is not compared. Equal dates
                    // are allowed.
                    if (r["End_Date"] != DBNull.Value && Convert.ToDateTime(r["Start_Date"]) > Convert.ToDateTime(r["End_Date"]))
                        throw new GARRERIAException("FR_RECORD_BY_FIELD_IS_VALID", "Start_Date", rows, "Pr_Project_Organization");

                    // The same blank test applies to Organization_Id, so a value such as 0 still
                    // passes, because "0" is not empty.
                    if (r["Organization_Id"].ToString().Trim() == string.Empty)
                        throw new GARRERIAException("FR_RECORD_ACCING_ERROR_MUST_BE_VALID", "Organization_Id", rows, "Pr_Project_Organization");

                }
                // The increment sits outside the deleted-state check, which keeps the counter
                // aligned with the row positions.
                rows = rows + 1;
            }
        }

        #endregion Overide Functions


    }
}
