/*
 * Loads and holds technical-inspection detail rows for assets, one row per asset, branch and check
 * date, on top of the shared ObjectBase table and DataSet. The constructors register the field
 * list and, unless asked for an empty object, fill the table at once through LoadData. The public
 * Fr_Key and TASK_ID strings act as filters and must be set before LoadData runs. After each full
 * load, the location and branch lookup tables are added to the same DataSet and RefreshDm is
 * called. LoadData2, LoadDataByFrKey and LoadDataByID reload the same named table with other
 * queries.
 */
using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Hr_Tech_Inspect_Assets_Detail : ObjectBase
    {
        public string Fr_Key = string.Empty;
        /// <summary>
        /// Filter for LoadData; left empty, rows of all tasks are returned.
        /// </summary>
        public string TASK_ID = string.Empty;
        public string ASSETS_NO = string.Empty;

        #region Constructor

        /// <summary>
        /// Loads at once with both filters still empty, so the first fill is not narrowed by task
        /// or key.
        /// </summary>
        public Hr_Tech_Inspect_Assets_Detail(GARRERIAMain ftsmain) : base(ftsmain, "HR_TECH_INSPECT_ASSETS_DETAIL")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips the query so filters can be set before calling LoadData; the field
        /// list is still built.
        /// </summary>
        public Hr_Tech_Inspect_Assets_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HR_TECH_INSPECT_ASSETS_DETAIL")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// nodanhmuc goes to the base class and, through NoDanhmuc, decides whether LoadOtherDm
        /// adds lookup tables.
        /// </summary>
        public Hr_Tech_Inspect_Assets_Detail(GARRERIAMain ftsmain, bool isempty, bool nodanhmuc) : base(ftsmain, "HR_TECH_INSPECT_ASSETS_DETAIL", nodanhmuc)
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        #endregion

        #region Interface methods

        public override void LoadFields()
        {
            // A new list is made on each call, so calling LoadFields twice does not add duplicate
            // fields.
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BRANCH_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CONDITION_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOCATION_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USE_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPLETED", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHOTO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSETS_GROUP_CODE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QTY", DbType.Double, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_CHECK", DbType.DateTime, false));
            ExcludedFieldList = "ASSETS_NO,FR_KEY";
        }

        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                // Each lookup table is loaded only if the DataSet lacks it, so repeated reloads do
                // not fetch it again.
                if (DataSet.Tables.IndexOf("HR_MAPPING_ASS_LOCATION") < 0)
                {
                    System.Data.DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_MAPPING_ASS_LOCATION", "Hr_Mapping_Ass_Location", "LOCATION_NO");
                }

                if (DataSet.Tables.IndexOf("HR_BRANCH") < 0)
                {
                    System.Data.DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "HR_BRANCH", "Hr_Branch", "BRANCH_NO");
                }
            }
        }

        public override void LoadData()
        {
            // Starting the where clause with "1 = 1" lets each optional filter below begin with "
            // and" whether or not another filter came first. The left join keeps detail rows whose
            // LOCATION_CODE has no mapping, with a null LOCATION_NAME.
            string strCommand = string.Format("Select Hr_Tech_Inspect_Assets_Detail.*, Hr_Mapping_Ass_Location.LOCATION_NAME from {0} left join Hr_Mapping_Ass_Location on Hr_Tech_Inspect_Assets_Detail.LOCATION_CODE = Hr_Mapping_Ass_Location.LOCATION_NO{1}", this.TableName, " where 1 = 1");
            if (!MiscFuncs.IsEqual(TASK_ID, string.Empty))
            {
                strCommand = MiscFuncs.FormatString2(strCommand, " and Hr_Tech_Inspect_Assets_Detail.TASK_ID = @TASK_ID");
            }

            if (!MiscFuncs.IsEqual(Fr_Key, string.Empty))
            {
                strCommand = MiscFuncs.FormatString2(strCommand, " and (Hr_Tech_Inspect_Assets_Detail.FR_KEY = @FR_KEY)");
            }
            else
            {
                strCommand = MiscFuncs.FormatString2(strCommand, string.Empty);
            }
            // The sort is added after the filters so it follows the whole where clause.
            strCommand = MiscFuncs.FormatString2(strCommand, " order by Hr_Tech_Inspect_Assets_Detail.MODIFIED_ON desc");
            // Existing rows are cleared before refilling.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            // Both parameters are added whatever filters went into the SQL text.
            GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.String, Fr_Key);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@TASK_ID", DbType.String, TASK_ID);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Lookups are loaded after the main rows, then RefreshDm runs last.
            LoadOtherDm();
            RefreshDm();
        }

        public void LoadData2(string assets_No, DateTime date_check)
        {
            // The date test sits in the join condition rather than a where clause, so the asset's
            // rows in HR_ASSETS_DVT are kept even when no detail row has that date. Results go
            // into the same table name as LoadData but with a narrower column set and no
            // LOCATION_NAME.
            string strCommand = $"Select DVT.ASSETS_NO, DET.BRANCH_NO, DET.QTY, DET.USE_TYPE, DET.COMPLETED, DET.DESCRIPTION, DET.PHOTO  from HR_ASSETS_DVT DVT LEFT JOIN HR_TECH_INSPECT_ASSETS_DETAIL AS DET ON DVT.ASSETS_NO = DET.ASSETS_NO AND DVT.BRANCH_NO = DET.BRANCH_NO AND DET.DATE_CHECK = @DATE_CHECK";
            // A branch with no detail row for the given date still appears, with null detail
            // columns.
            strCommand = MiscFuncs.FormatString2(strCommand, " where (DVT.ASSETS_NO = @ASSETS_NO)");

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@ASSETS_NO", DbType.String, assets_No);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@DATE_CHECK", DbType.DateTime, date_check);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            LoadOtherDm();
            RefreshDm();
        }

        public void LoadDataByFrKey(string FR_KEY)
        {
            string strCommand = string.Format("Select Hr_Tech_Inspect_Assets_Detail.* from {0}{1}", this.TableName, " where 1 = 1");
            // An empty or null key adds no condition, so every row of the table is selected.
            if (!string.IsNullOrEmpty(FR_KEY))
            {
                strCommand = MiscFuncs.FormatString2(strCommand, " and (Hr_Tech_Inspect_Assets_Detail.FR_KEY = @FR_KEY)");
            }
            else
            {
                strCommand = MiscFuncs.FormatString2(strCommand, string.Empty);
            }

            // Unlike LoadData, this neither clears the table first nor loads lookups or calls
            // RefreshDm.
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, "@FR_KEY", DbType.String, FR_KEY);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
        }

        public override void LoadDataByID(object idvalue)
        {
            // Only the slot count of the split template matters here, since every slot is
            // overwritten with a piece of the query: select all, table name, where, IdField,
            // equals, its parameter name, then newest MODIFIED_ON first.
            string[] arrParam = MiscFuncs.SplitString("@SOURCETABLE@,@CURRENT_DATE@,@TABLENAME,@ORDER_BY@,@COLNAME@,@IDVALUE@,@PRIMARY_FIELD");
            arrParam[0] = "SELECT * FROM ";
            arrParam[1] = TableName;
            arrParam[2] = " WHERE ";
            arrParam[3] = IdField;
            arrParam[4] = " = ";
            arrParam[5] = GARRERIAMain.BuildParameterName(IdField);
            arrParam[6] = " ORDER BY MODIFIED_ON DESC";
            string strCommand = MiscFuncs.FormatString(arrParam);

            if (DataTable != null)
            {
                DataTable.Clear();
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCommand);
            GARRERIAMain.DbMain.AddInParameter(cmd, IdField, IdFieldType, idvalue);
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // The DataTable reference is set from the DataSet after loading, so it points at the
            // table just filled; lookups are loaded but RefreshDm is not called.
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        #endregion
    }
}
