/*
 * Wraps the HR_ASK_TRANS_DETAIL table as an ObjectBase. The constructor may load rows and then
 * registers the columns. LoadEmptyData gives the table its column shape without reading any rows,
 * LoadOtherDm attaches lookup tables unless NoDanhmuc is set, and LoadData reads the detail rows,
 * restricted to one parent when Fr_Key holds GUID text. The constructor calls LoadData while
 * Fr_Key is still empty, so that first load reads every detail row; to get one parent's rows, set
 * Fr_Key and call LoadData again.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// Detail Request Form personnel
    /// </summary>
    public class Hr_Ask_Tran_Detail : GARRERIA.Base.Classes.ObjectBase
    {
        #region Var

        public string Employee_Id = string.Empty;
        public string Pr_Key = string.Empty; 
        /// <summary>
        /// Parent key held as GUID text; LoadData filters on it only when it is non-empty.
        /// </summary>
        public string Fr_Key = string.Empty;
        public DateTime Day_Start;
        public DateTime Day_End;
        public bool isManager;

        #endregion
        /// <summary>
        /// With isEmpty true no query runs; otherwise the rows are loaded before the column list is
        /// built.
        /// </summary>
        public Hr_Ask_Tran_Detail(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, bool isEmpty, bool NoDanhMuc)
            : base(garreriaMain, "HR_ASK_TRANS_DETAIL", NoDanhMuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Builds a new list on each call; Srcid and Srcorgid are registered without an explicit
        /// DbType, unlike the other eight columns.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Ascription", System.Data.DbType.Guid, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Employee_Id", System.Data.DbType.Guid, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Key", System.Data.DbType.Guid, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Fr_Key", System.Data.DbType.Guid, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_By", System.Data.DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Create_At", System.Data.DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modify_By", System.Data.DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Modify_At", System.Data.DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Srcid"));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Srcorgid"));
            // Assigning replaces any earlier value, so Employee_Id is the only name in the list.
            ExcludedFieldList = "Employee_Id";
        }

        /// <summary>
        /// WHERE 1 = 0 returns no rows, but the result still carries the ten aliased columns, so
        /// the table gets its schema with zero rows. The literals only fix the column types: ''
        /// gives string columns and getdate() gives datetime columns.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSql = "SELECT '' [Ascription], '' [Employee_Id], '' [Pr_Key],'' [Fr_Key],0 [Create_By],getdate() [Create_At],0 [Modify_By],getdate() [Modify_At],null [Srcid],null [Srcorgid] where 1 = 0";
            DbCommand dbcomma = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.LoadDataSet(dbcomma, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        /// <summary>
        /// Each lookup is fetched only when DataSet has no table of that name, so repeated calls
        /// add nothing; the whole step is skipped when NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("HR_DM_PERSONAL_DETAIL") < 0)
                {
                    DataTable dtPersonalDetail = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_DM_PERSONAL_DETAIL", "Employee_Id", "Id");
                }
                if (DataSet.Tables.IndexOf("HR_PROFESSIONAL") < 0)
                {
                    DataTable dtProfessional = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_PROFESSIONAL", "ID_PROFESSIONAL", "PROFESSIONAL_NAME");
                }
                if (DataSet.Tables.IndexOf("GARRERIA_DM_APP_ST") < 0)
                {
                    DataTable dtProfessional = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "GARRERIA_DM_APP_ST", "Srcorgid", "Srcname");
                }
                if (DataSet.Tables.IndexOf("GARRERIA_DM_APP_ST") < 0)
                {
                    DataTable dtProfessional = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "GARRERIA_DM_APP_ST", "Srcorgid", "Srcname");
                }
            }
        }

        /// <summary>
        /// Builds the query, adds the parameter only when the filter is used, then fills DataSet
        /// under TableName.
        /// </summary>
        public override void LoadData()
        {
            // The shift type joins add no columns to the result because only hrdtl.* is selected;
            // they stay LEFT joins so no detail row is dropped.
            string strSql = @"SELECT hrdtl.* FROM HR_ASK_TRANS_DETAIL hrdtl LEFT JOIN HR_WD_SHIFT_TYPE WD ON hrdtl.Day1 = WD.ID LEFT JOIN HR_WD_SHIFT_TYPE WD1 ON hrdtl.Afternoon1 = WD1.ID";
            if (!String.IsNullOrEmpty(Fr_Key)) 
            {
                // When a parent key is set, only that parent's detail rows are loaded.
                strSql = strSql + @" WHERE hrdtl.Fr_Key = @Fr_Key";
            }
            DbCommand dbcomma = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Uses the same test that added the WHERE clause, so the command carries @Fr_Key only
            // when the query refers to it. Guid.Parse throws a FormatException when Fr_Key is not
            // GUID text, for example "abc".
            if (!String.IsNullOrEmpty(Fr_Key))
            {
                GARRERIAMain.DbMain.AddInParameter(dbcomma, "@Fr_Key", System.Data.DbType.Guid, Guid.Parse(Fr_Key));
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcomma, DataSet, TableName);
            // Points DataTable at the filled table so that other members work on the loaded rows.
            DataTable = DataSet.Tables[TableName];
        }
    }
}
