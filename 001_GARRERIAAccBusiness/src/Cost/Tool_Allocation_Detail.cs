/*
 * Holds per-period allocation amounts in TOOL_ALLOCATION_DETAIL, keyed to a parent TOOL_ALLOCATION
 * row through FR_KEY. Rows are loaded for all periods or for one exact period. When
 * multi-organization is on, loading is restricted to the user's organization through the parent
 * table. CreateAllocation inserts or updates the row for a given parent, and GroupItem returns
 * totals per parent as a separate table.
 */
#region

using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

#endregion

namespace GARRERIA.AccBusiness.Cost
{
    public class Tool_Allocation_Detail : ObjectBase
    {
        public Tool_Allocation_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "Tool_Allocation_Detail")
        {
            LoadFields();
        }

        public override void LoadData()
        {
            // The key is cleared before loading; CreateAllocation sets FR_KEY as a temporary key
            // and then restores whatever key was in place.
            DataTable.PrimaryKey = null;
            var sSql = "select *  from  TOOL_ALLOCATION_DETAIL";
            // The filter is added only when the user has an organization and multi-organization is
            // on. It keeps details whose FR_KEY matches a TOOL_ALLOCATION PR_KEY that passes
            // GetOrganizationFilter.
            if (GARRERIAMain.UserInfo.OrganizationID != string.Empty && GARRERIAMain.IsMultiOrganization)
                sSql += " WHERE EXISTS(SELECT 'TRUE' FROM TOOL_ALLOCATION WHERE TOOL_ALLOCATION.PR_KEY=TOOL_ALLOCATION_DETAIL.FR_KEY AND " +
                        GetOrganizationFilter() + ")";
            var fCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            LoadDataByCommand(fCmd);
        }

        public DataTable GroupItem()
        {
            // TMP is copied out and removed from the DataSet, so the caller gets a standalone
            // table and the DataSet keeps no temporary table.
            Functions.GroupTable(DataSet,TableName,"TMP","FR_KEY","AMOUNT,AMOUNT_EXTRA");
            var fTable = DataSet.Tables["TMP"].Copy();
            DataSet.Tables.Remove("TMP");
            return fTable;
        }

        public void LoadDataByMonth(ReportPeriod dataperiod)
        {
            DataTable.PrimaryKey = null;
            // Matches only rows whose stored period equals the given start and end exactly, with
            // both dates formatted by Functions.ParseDate.
            var sSql = "select *  from  TOOL_ALLOCATION_DETAIL where day_start = " +
                       Functions.ParseDate(dataperiod.DayStart) + " and day_end = " + Functions.ParseDate(dataperiod.DayEnd);
            if (GARRERIAMain.UserInfo.OrganizationID != string.Empty && GARRERIAMain.IsMultiOrganization)
                sSql += " AND EXISTS(SELECT 'TRUE' FROM TOOL_ALLOCATION WHERE TOOL_ALLOCATION.PR_KEY=TOOL_ALLOCATION_DETAIL.FR_KEY AND " +
                        GetOrganizationFilter() + ")";
            var fCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            LoadDataByCommand(fCmd);
        }

        public void CreateAllocation(ReportPeriod dataperiod, object fr_key, decimal amount,decimal amountextra)
        {
            // Finds the row by FR_KEY under a temporary key; setting that key fails if loaded rows
            // share an FR_KEY. A found row keeps its dates and only gets new amounts, e.g. a
            // second call for the same parent with 200 replaces the first call's 150 rather than
            // adding a row.
            var pKey = DataTable.PrimaryKey;
            DataTable.PrimaryKey = new[] {DataTable.Columns["FR_KEY"]};
            var fRow = DataTable.Rows.Find(fr_key);
            if (fRow == null)
            {
                fRow = AddNew();
                fRow["FR_KEY"] = fr_key;
                fRow["DAY_START"] = dataperiod.DayStart;
                fRow["DAY_END"] = dataperiod.DayEnd;
            }
            fRow["AMOUNT"] = amount;
            fRow["AMOUNT_EXTRA"] = amountextra;
            fRow.EndEdit();
            DataTable.PrimaryKey = pKey;
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_START", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DAY_END", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency));
        }

        public override void LoadOtherDm()
        {
            // Only active organizations are loaded here.
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION",
                    "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
        }
    }
}
