/*
 * Holds time-bounded discount rules for membership types, stored in DM_MEMBERSHIP_DISCOUNT. The
 * item types, items and membership types used for editing are loaded into the same DataSet. The
 * static GetMembershipDiscount picks the discount rate for a sale line: it queries the active
 * rules for today and the given membership type within the organization filter, and returns the
 * first rule that covers the line's item type or item.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.ShareBusiness.POS
{
    /// <summary>
    /// Chiết khấu cho mỗi đối tượng trong một khoảng thời gian
    /// </summary>
    public class Dm_Membership_Discount : ObjectBase
    {
        /// <summary>
        /// Loads all rows and then builds the field list. Unlike the membership classes, this
        /// object takes no filter condition.
        /// </summary>
        public Dm_Membership_Discount(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_MEMBERSHIP_DISCOUNT")
        {
            LoadData();
            LoadFields();
        }

        public Dm_Membership_Discount(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_MEMBERSHIP_DISCOUNT")
        {
            if (!isempty)
            { LoadData(); }
            LoadFields();
        }

        public Dm_Membership_Discount(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_MEMBERSHIP_DISCOUNT")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // PR_KEY, a Guid, is the only field registered with the key flag set to true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "END_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMBERSHIP_TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_ALL", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_TYPE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_ITEM", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TYPE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
        }

        public override void LoadOtherDm()
        {
            // Each lookup is loaded only when it is missing from the DataSet. The item type filter
            // leaves out the "00000" row, and both item lists are sorted by LIST_ORDER.
            if (DataSet.Tables.IndexOf("DM_ITEM_TYPE") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM_TYPE", "ITEM_TYPE_ID <> '00000' and ACTIVE=1 order by LIST_ORDER");
            }
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM", "ACTIVE=1 order by LIST_ORDER");
            }
            if (DataSet.Tables.IndexOf("DM_MEMBERSHIP_TYPE") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_MEMBERSHIP_TYPE", "ACTIVE=1");
            }
        }


        /// <summary>
        /// Unlike LoadOtherDm, this method reloads all three lookups without checking whether they
        /// are already present.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM_TYPE", "ITEM_TYPE_ID <> '00000' and ACTIVE=1 order by LIST_ORDER");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_ITEM", "ACTIVE=1 order by LIST_ORDER");
            GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_MEMBERSHIP_TYPE", "ACTIVE=1");
        }

        public static decimal GetMembershipDiscount(GARRERIAMain ftsmain, string membershiptypeid, string typeid, string itemid)
        {
            DataTable orgtable = ftsmain.TableManager.LoadTableDefinition("DM_ORGANIZATION");

            // A rule qualifies when today falls between FROM_DATE and END_DATE inclusive and the
            // rule is active. The organization condition is built by Dm_Organization from the
            // DM_ORGANIZATION table definition. Rules come back ordered by descending PR_KEY, so
            // the first match read wins.
            string sql = "select * from DM_MEMBERSHIP_DISCOUNT where " + GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(ftsmain, orgtable) + " and FROM_DATE<= " + ftsmain.BuildParameterName("FROM_DATE") + " and END_DATE >= " + ftsmain.BuildParameterName("END_DATE") + " and MEMBERSHIP_TYPE_ID = " + ftsmain.BuildParameterName("MEMBERSHIP_TYPE_ID") + " and ACTIVE =1 order by PR_KEY desc";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);

            ftsmain.DbMain.AddInParameter(cmd, "FROM_DATE", DbType.Date, DateTime.Today);
            ftsmain.DbMain.AddInParameter(cmd, "END_DATE", DbType.Date, DateTime.Today);
            ftsmain.DbMain.AddInParameter(cmd, "MEMBERSHIP_TYPE_ID", DbType.String, membershiptypeid);

            // Wrapping both values in commas lets a plain substring search match whole entries in
            // a comma-separated list. For example, typeid "A" becomes ",A,", which is found in a
            // TYPE_ID of "A,B" (",A,B,") but not in "AB" (",AB,").
            typeid = "," + typeid + ",";
            itemid = "," + itemid + ",";


            using (IDataReader rd = ftsmain.DbMain.ExecuteReader(cmd))
            {
                while (rd.Read())
                {
                    // IS_ALL is read as a boolean; a rule with it set applies to every item.
                    int is_att = Convert.ToBoolean(rd["IS_ALL"]) ? 1 : 0;
                    string type_att ="," + rd["TYPE_ID"].ToString() + ",";
                    string item_att = "," + rd["ITEM_ID"].ToString() + ",";
                    // A rule matches if it applies to all items, its TYPE_ID list contains the
                    // line's type, or its ITEM_ID list contains the line's item.
                    if (is_att !=0 || type_att.IndexOf(typeid)>=0 || item_att.IndexOf(itemid)>=0)
                    {
                        return Convert.ToDecimal(rd["DISCOUNT"]);
                    }
                }
            }
            // Zero means no active rule covers this membership type, item type or item today.
            return 0;
        }
    }
}
