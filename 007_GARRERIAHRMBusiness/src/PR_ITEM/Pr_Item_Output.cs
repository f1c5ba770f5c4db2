/*
 * Builds the payroll output-by-item business object for one date range, item, organization and
 * timekeeping type. The constructor stores these values and then calls LoadData and LoadFields in
 * that order. LoadFields reads the Output table from DataSet, so that table must already be
 * present when it runs. LoadFields adds eight fixed fields, then five decimal fields for each
 * Output row that is not deleted, then three summary fields. The overrides pick the security
 * function, load the two lookup tables only when they are missing, reload them on refresh, and
 * undo pending edits in Pr_Sal_Format.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Output : GARRERIA.Base.Classes.ObjectBase
    {
        private DateTime mDay_Start;
        private DateTime mDay_End;
        private string mItemId;
        private string mOrganizationId;
        private System.Data.DataTable mTable;
        public decimal SalaryBonus = 0;
        public decimal RateBonus = 0;
        public string mTimeKeepingType;
        #region - Khai báo -
        private decimal prIncome = 0;
        private decimal prOutcome = 0;
        #endregion
        public Pr_Item_Output(GARRERIAMain ftsmain,DateTime day_start, DateTime day_end, string itemid, string pr_organization_id,string timekeepingtype)
            : base(ftsmain, "Pr_Item_Output")
        {
            mDay_Start = day_start;
            mDay_End = day_end;
            mItemId = itemid;
            mOrganizationId = pr_organization_id;
            mTimeKeepingType = timekeepingtype;
            // LoadFields must run after LoadData, because it walks the rows of the Output table
            // and will fail if that table is not yet in DataSet.
            LoadData();
            LoadFields();
        }

        #region - Các thuộc tính -
        public DateTime Day_Start { get { return mDay_Start; } set { mDay_Start = value; } }
        public DateTime Day_End { get { return mDay_End; } set { mDay_End = value; } }
        public string Item_ID { get { return mItemId; } set { mItemId = value; } }
        public string TimeKeepingType
        {
            get { return mTimeKeepingType; }
            set { mTimeKeepingType = value; }
        }
        public string Organization_ID { get { return mOrganizationId; } set { mOrganizationId = value; } }
        #endregion

        #region -- ghi đè --
        public override void LoadFields()
        {
            Fields = new List<FieldInfo>();
            // These eight fixed fields always come first in Fields, so the per-row and summary
            // fields start at position eight.
            Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, "Out_ID", DbType.String, false));
            Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, "Organization_ID", DbType.String, true));
            Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, "Day_Start", DbType.Date, true));
            Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, "Day_End", DbType.Date, true));
            Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, "Item_ID", DbType.String, true));
            Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, "Org_Path", DbType.String, false));
            Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, "Notes", DbType.String, false));
            Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, "Org_Name", DbType.String, false));
            //Load table chi tiết ban đầu
            foreach (System.Data.DataRow dr in DataSet.Tables["Output"].Rows)
            {
                // Deleted rows are skipped because reading dr["ID"] on a deleted DataRow throws
                // DeletedRowInaccessibleException; they also contribute no columns.
                if (dr.RowState != System.Data.DataRowState.Deleted)
                {
                    // The row's ID is turned into a base column name, and five fields are built
                    // from it: the name itself and the name with the suffixes _Total_Income,
                    // _Total_Expend, _Amount and _Total_Expend_Per. Duplicate IDs would give
                    // duplicate field names.
                    var name = GARRERIA.HRMBusiness.PR_ITEM.ItemsBussiness.ColumnOrgPathName(dr["ID"].ToString());
                    Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, name, DbType.Decimal, true));
                    Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, name + "_Total_Income", DbType.Decimal, false));
                    Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, name + "_Total_Expend", DbType.Decimal, false));
                    Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, name + "_Amount", DbType.Decimal, false));
                    Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, name + "_Total_Expend_Per", DbType.Decimal, false));                    
                }
            }

            // The three summary fields are appended after all per-row fields. For example, two
            // live Output rows give 8 + 2×5 + 3 = 21 fields.
            Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, "Income", DbType.Decimal, false));
            Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, "Salary", DbType.Decimal, false));
            Fields.Add(GARRERIAMain.FieldManager.GetFieldInfo(_TableName, "Amount", DbType.Decimal, false));
            // This is a comma-separated list of five of the fixed field names. Organization_ID,
            // Day_Start, Day_End and every decimal field are left out of it.
            _ExcludedField = "Out_ID,Org_Path,Notes,Org_Name,Item_ID";
        }
        #endregion

        #region -- ghi đè --
        /// <summary>
        /// ghi đè 
        /// </summary>
        public override void SetRole()
        {
            // Under the new security scheme only mMIRORIAFunction is set and GARRERIAFunction is left
            // untouched. Under the old scheme it is the other way round.
            if(GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_PR_ITEM_OUTPUT;
                return;
            }
            GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.PR_ITEM_OUTPUT;
        }
        #endregion

        #region - Ghi đè: Load các DM khác nếu có -
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when DataSet does not already hold it, so repeated
            // calls do not reload it. RefreshDm is the path that forces a reload.
            if (DataSet.Tables.IndexOf("Items_KeepingWork") < 0)
            {
                // Danh mục các yếu tố ăn lương
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Items_KeepingWork", "Payroll", "View_Items_KeepingWork");

            }
            if (DataSet.Tables.IndexOf("Pr_PayCheckRange") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_PayCheckRange", "Payroll", "View_Pr_PayCheckRange");
            }
        }
        #endregion

        #region -- Làm lại DM sau khi thực hiện --
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, both tables are reloaded here unconditionally, so the latest
            // lookup data replaces what is already in DataSet.
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Items_KeepingWork", "Payroll", "View_Items_KeepingWork");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_PayCheckRange", "Payroll", "View_Pr_PayCheckRange");
        }
        #endregion

        #region -- Restore --
        public override void Restore()
        {   
            // Only the Pr_Sal_Format table has its pending changes rejected, and changes in other
            // tables stay as they are. Pr_Sal_Format must be in DataSet, since the indexer returns
            // null for a missing name.
            DataSet.Tables["Pr_Sal_Format"].RejectChanges();
        }
        #endregion

    }
}
