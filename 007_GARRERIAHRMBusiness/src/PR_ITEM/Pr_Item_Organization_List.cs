using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Tạo danh sách công ty con của công ty gốc theo ngày hiện tại của hệ thống + danh sách chưa nghỉ việc.
    /// </summary>
    public class Pr_Item_Organization_List : ObjectBase
    {
        /// <summary>
        /// Defaults to today only until the constructor overwrites it with the passed date.
        /// </summary>
        DateTime day_start = DateTime.Today;

        public Pr_Item_Organization_List(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime day_start) : base(ftsmain, PR_ITEM.TableName.PR_ITEM_ORGANIZATION_LIST)
        {
            // Must be set before LoadData, since loading runs inside the constructor and may read
            // this date.
            this.day_start = day_start;

            this.LoadData();

            this.LoadFields();
        }

        /// <summary>
        /// Ngày bắt đầu.
        /// </summary>
        public DateTime Day_Start { get => day_start; set => day_start = value; }

        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Field.ORGANIZATION_ID, DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Field.Effective_Date, DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Field.Expire_Date, DbType.DateTime));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_FUND", DbType.Int16));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, Field.IS_ENABLED, DbType.Int16));
        }

        public override void SetRole()
        {

        }

        public override void LoadOtherDm()
        {
            // Loads the organization lookup only once per data set. RefreshDm reloads it
            // unconditionally.
            if (this.DataSet.Tables.IndexOf(PR_ITEM.TableName.SETUP_ORGANIZATION) < 0)
            {
                DataTable dt = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, PR_ITEM.TableName.SETUP_ORGANIZATION, Field.IS_ENABLED);
            }
        }

        public override void RefreshDm()
        {
            DataTable dt = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, PR_ITEM.TableName.SETUP_ORGANIZATION, Field.IS_ENABLED);
        }

        /// <summary>
        /// Tạo danh sách công ty con.
        /// </summary>
        public static string List_Pr_OrganizationID(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime effective_date, short is_fund)
        {
            // Keeps links whose effective date is on or before the given date and whose parent
            // organization is enabled. Expire_Date is not checked here. Rows are ordered by
            // ORGANIZATION_ID.
            string sqlCommand = "select t." + Field.ORGANIZATION_ID + " from " + PR_ITEM.TableName.PR_ITEM_ORGANIZATION_LIST + " t inner join " + PR_ITEM.TableName.SETUP_ORGANIZATION + " sub"
                + " on t." + Field.ORGANIZATION_ID + "=sub." + Field.ID
                + " where t.[" + Field.Effective_Date + "]<=" + ftsmain.BuildParameterName(Field.Effective_Date)
                + " and t.[IS_FUND]=" + ftsmain.BuildParameterName("IS_FUND")
                + " and sub." + Field.IS_ENABLED + "=1 order by t." + Field.ORGANIZATION_ID;

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sqlCommand);
            // The parameter names must match the placeholders built by GetParameter in the command
            // text.
            ftsmain.DbMain.AddInParameter(cmd, Field.Effective_Date, DbType.DateTime, effective_date);
            ftsmain.DbMain.AddInParameter(cmd, "IS_FUND", DbType.Int16, is_fund);

            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "Load department end date to date");

            // All rows are used. With no match the result is an empty string, never null.
            if (dt.Rows.Count > 0)
            {
                List<string> ids = new List<string>();
                foreach (DataRow row in dt.Rows)
                {
                    ids.Add(row[Field.ORGANIZATION_ID].ToString());
                }
                return Functions.PopulateString(string.Join(",", ids));
            }
            else
            {
                return "";
            }
        }
    }
}
