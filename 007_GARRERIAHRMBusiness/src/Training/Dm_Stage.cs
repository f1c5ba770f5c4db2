/*
 * Defines the DM_STAGE table object. LoadFields lists its columns. LoadData fills DataTable from a
 * resource SQL template, whose placeholder gets a filter chosen by the user's group. LoadEmptyData
 * fills it from the same template with a PH.ID = NULL filter, then pulls in lookup tables through
 * LoadOtherDm. Both loaders share the base object's DataSet and DataTable: they clear the old
 * table first and read it back by TableName afterwards.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.Training
{
    public class Dm_Stage : ObjectBase
    {
        /// <summary>
        /// Fields are described before the data loads here, while the other constructor loads
        /// first.
        /// </summary>
        public Dm_Stage(GARRERIAMain ftsmain) : base(ftsmain, "DM_STAGE")
        {
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// When isEmpty is true no query runs and LoadEmptyData is not called either, so the object
        /// holds only its field list.
        /// </summary>
        public Dm_Stage(GARRERIAMain ftsmain, bool isEmpty, bool nodanhmuc) : base(ftsmain, "DM_STAGE", nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // Each GetFieldInfo call pairs a column with its DbType; the trailing flag is false
            // for CODE, NAME, TYPE, STYLE, ORDERS and ID and true for every other column.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CODE", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STYLE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORDERS", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APOINT", DbType.Int32, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BGCODE", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEALLINE", DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ID", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDITED_DATE", DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EDITED_BY", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TENANT_ID", DbType.Int32, true));
            // Set after the field list, as one comma-separated string.
            ExcludedFieldList = "COUNT, SUM";
        }

        public override void LoadOtherDm()
        {
            //no danh muc thi ko load danh muc
            if (!NoDanhmuc)
            {
                // Each lookup loads only if the DataSet has no table of that name yet, so repeated
                // calls do not query it again.
                if (DataSet.Tables.IndexOf("DM_STAGE_TYPE") < 0)
                {
                    // Loads the type lookup with its ID and NAME columns, NAME being the column
                    // passed for localization.
                    DataTable dr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_STAGE_TYPE", "NAME", "ID, NAME");
                }

                if (DataSet.Tables.IndexOf("DM_STAGE_STYLE") < 0)
                {
                    DataTable fr = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_STAGE_STYLE", "NAME", "ID, NAME");
                }

                if (DataSet.Tables.IndexOf("PRLOAD.PR_ORGANIZATION") < 0)
                {
                    // The resource query is formatted with the user's organization IDs joined by
                    // PopulateString, and the result is stored under the table name
                    // PRLOAD.PR_ORGANIZATION.
                    string exupdate = Common.StringFormat(GARRERIA.HRMBusiness.Training.Properties.Resources.DmStage_LoadOtherDm_1, Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
                    GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(exupdate), DataSet, "PRLOAD.PR_ORGANIZATION");
                }
            }

        }

        private string GetSqlLoadBaseData()
        {
            // LoadData and LoadEmptyData both start from this template and must fill its
            // placeholder before running it.
            return GARRERIA.HRMBusiness.Training.Properties.Resources.DmStage_GetSqlLoadData;
        }

        /// <summary>
        /// Load cau bang rong
        /// </summary>
        public override void LoadEmptyData()
        {
            string qLoadEmptyData = GetSqlLoadBaseData();
            // With this filter, DataTable ends up with the template's columns but no rows.
            qLoadEmptyData = Common.StringFormat(qLoadEmptyData, "PH.ID = NULL");

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(qLoadEmptyData);

            if (DataTable != null)
            {
                // The old rows are cleared before the fill so rows from an earlier load do not
                // stay in the table filled under the same name.
                DataTable.Clear();
            }

            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Read back from the DataSet because DataTable may have been null before this load.
            DataTable = DataSet.Tables[TableName];

            // Only the empty load fetches the lookup tables; LoadData does not call LoadOtherDm.
            LoadOtherDm();
        }

        public override void LoadData()
        {
            string exupdate = GetSqlLoadBaseData();
            // Only when sassign returns true for the user's group is the role filter applied;
            // otherwise the placeholder gets the no-row filter of LoadEmptyData.
            if (Common.sassign(GARRERIAMain.UserInfo.UserGroupID, "ADMIN"))
            {
                // The filter is built from the user's organization ID list, joined by
                // PopulateString.
                exupdate = Common.StringFormat(exupdate, "PH.ID IN (SELECT RoleID FROM PRLOAD.rolealloc WHERE USERID = {0})", Functions.PopulateString(GARRERIAMain.UserInfo.ListPrOrganizationID));
            }
            else
            {
                exupdate = Common.StringFormat(exupdate, "PH.ID = NULL");
            }

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(exupdate);
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // Same clear-then-fill order as LoadEmptyData, with DataTable taken back from the
            // DataSet by TableName.
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
}
