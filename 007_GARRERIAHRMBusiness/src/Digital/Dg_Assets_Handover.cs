/*
 * Wraps the HR_ASSET_HANDOVER table as an ObjectBase. The constructors register its columns and
 * may fill it. AddNew seeds defaults on each new row, LoadOtherDm adds employee, asset status and
 * asset type lookup tables to the same DataSet, and LoadData reloads the rows. LoadData narrows
 * the rows to one asset type only when ASSET_TYPE is set, so a caller must assign ASSET_TYPE and
 * then call LoadData again. The loading constructors run LoadData while ASSET_TYPE is still null,
 * so their first load covers every row.
 */
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Digital
{
    /// <summary>
    /// Table HR_ASSET_HANDOVER
    /// </summary>
    public class Dg_Assets_Handover : GARRERIA.Base.Classes.ObjectBase 
    {
        #region Var

        /// <summary>
        /// Filter read only by LoadData; null or empty means no asset type condition is added to
        /// the query.
        /// </summary>
        public string ASSET_TYPE;

        #endregion

        #region Construction

        /// <summary>
        /// Registers the fields before loading the data, and is the only one of the three
        /// constructors that sets IsCheckId to true.
        /// </summary>
        public Dg_Assets_Handover(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "HR_ASSET_HANDOVER")
        {
            this.IsCheckId = true;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isEmpty true no query runs and only the column list is built; otherwise the rows
        /// are loaded before LoadFields runs.
        /// </summary>
        public Dg_Assets_Handover(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "HR_ASSET_HANDOVER") 
        {
            this.IsCheckId = false;
            if (!isEmpty) 
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Same steps as the two-argument constructor, but also passes nodanhmuc to the base
        /// constructor.
        /// </summary>
        public Dg_Assets_Handover(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, bool nodanhmuc)
            : base(ftsmain, "HR_ASSET_HANDOVER", nodanhmuc)
        {
            this.IsCheckId = false;
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        #endregion

        /// <summary>
        /// Replaces FieldCollection with a new list on each call, so calling it twice does not
        /// duplicate the eleven registered columns.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_ID", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "QUANTITY", System.Data.DbType.Decimal, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HANDOVER_DATE", System.Data.DbType.DateTime, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_TYPE", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "STATUS", System.Data.DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", System.Data.DbType.String, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", System.Data.DbType.Int32, true));
            FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", System.Data.DbType.Int32, true));
        }

        /// <summary>
        /// Defaults for a new row: the handover date is the current local time, STATUS is 0, ACTIVE
        /// is 1 and USER_ID is the signed-in user; EndEdit commits these values to the row.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row["HANDOVER_DATE"] = DateTime.Now;
            row["STATUS"] = 0;
            row["ACTIVE"] = 1;
            row["USER_ID"] = GARRERIAMain.UserInfo.UserID;
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// Each lookup is added only when DataSet has no table of that name, so repeated calls keep
        /// a single copy; the whole step is skipped when NoDanhmuc is true.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("HR_EMPLOYEE") < 0)
                {
                    DataTable dtEmployee = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_EMPLOYEE", "EMPLOYEE_ID", "EMPLOYEE_NAME");
                }
                if (DataSet.Tables.IndexOf("DG_DM_ASSET_STATUS") < 0)
                {
                    DataSet.Tables.Add(Dg_Assets_Status.DG_DM_ASSET_STATUS(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("DG_DM_ASSET_TYPE") < 0)
                {
                    DataSet.Tables.Add(Dg_Assets_Type.DG_DM_ASSET_TYPE(GARRERIAMain));
                }
            }
        }

        public override void LoadData()
        {
            string strSql = "SELECT * FROM " + TableName + " WHERE 1 = 1";
            if (!string.IsNullOrEmpty(ASSET_TYPE))
            {
                strSql = strSql + " AND ASSET_TYPE = @ASSET_TYPE";
            }
            DbCommand dbcomma = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbcomma, "ASSET_TYPE", System.Data.DbType.String, ASSET_TYPE);
            // Clears the rows from an earlier load so that a reload does not keep them alongside
            // the newly read rows.
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbcomma, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // Marks every loaded row as Unchanged, so later change tracking sees only edits made
            // after the load.
            DataTable.AcceptChanges();
        }
    }
}
