/*
 * Loads rows of TBPR_Document_Public_Version into the shared DataSet through ObjectBase, with
 * FieldManager describing the columns. The constructors decide whether data is loaded and whether
 * that happens before or after the field list is built. LoadData builds its command from the
 * framework prefix, a procedure name, the table and the user's organization list. LoadDataNewest
 * instead passes one key as a parameter. Both loaders clear the current DataTable, fill the table
 * by name, re-point DataTable at it and finish with LoadOtherDm.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.OfficeManagement.DirectiveDocument
{
    public class Ofm_Document_Public_Version: ObjectBase
    {
        public string PR_ORGANIZATION;
        public string PR_KEY;
        public string IdList;
        /// <summary>
        /// Turns on id checking and loads data before the field list exists.
        /// </summary>
        public Ofm_Document_Public_Version(GARRERIAMain ftsmain) : base(ftsmain, "TBPR_Document_Public_Version")
        {
            IsCheckId = true;

            LoadData();
            LoadFields();    
        }
        public Ofm_Document_Public_Version(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "TBPR_Document_Public_Version")
        {
            IsCheckId = true;

            // With isempty true, only the field list is built and no query runs.
            if(!isempty)LoadData();
            LoadFields();
        }
        /// <summary>
        /// Kiểm tra có lọc theo loại công ty 
        /// </summary>
        public Ofm_Document_Public_Version(GARRERIAMain ftsmain, bool isempty,bool nodanhmuc) : base(ftsmain, "TBPR_Document_Public_Version", nodanhmuc)
        {
            // This overload turns on organization filtering instead of id checking, and builds the
            // fields before any load.
            IsOrganizationFilter = true;
           
            LoadFields();
            if (!isempty) LoadData();
        }
        public override void LoadFields()
        {
            // PR_KEY is the only entry created with the flag set to true; the other eight columns
            // are passed false.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_DATE", DbType.Date, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DATE", DbType.Date, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HEADLINE", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONTENT", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "OVERVIEW", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOC_TYPE", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MA", DbType.String, false)
               
            };
        }

        public override void LoadData()
        {
            // string.Concat joins the five parts in this order and inserts nothing between them.
            string[] sRS = new string[5];
            sRS[0] = FrameworkParams.CommandText;
            sRS[1] = "usp_LoadPublicedData";
            sRS[2] = TableName;
            sRS[3] = GARRERIAMain.UserInfo.ListOrganizationID;
            sRS[4] = "begin";
            string commandText = string.Concat(sRS);
            // Clearing first keeps rows from an earlier load out of the new result, because
            // LoadDataSet fills the same named table in DataSet.
            if (DataTable != null) DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(commandText), DataSet, TableName);
            // Re-reads the table from DataSet so DataTable points at the filled table even when
            // the load created it.
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }

        public virtual void LoadDataNewest(string pr_key)
        {
            // A null, empty or whitespace-only key is rejected before any database call, so
            // DataTable keeps its previous rows.
            if (string.IsNullOrWhiteSpace(pr_key))
            {
                throw new ArgumentException("pr_key");
            }
            // The procedure is called as SQL text, with the key passed to it as the @PR_KEY
            // parameter.
            string commandText = $"usp_LoadPublicedData_Newest @PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@PR_KEY", DbType.String, pr_key);

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];

            LoadOtherDm();
        }
    }

}
