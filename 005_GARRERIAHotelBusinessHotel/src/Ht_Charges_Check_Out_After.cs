/*
 * Holds the charge tiers kept in HT_CHARGES_CHECK_OUT_AFTER, in the same shape as the check-in
 * tiers. Each row has an inclusive FROM_HOUR to TO_HOUR range, a percent, a fixed amount, an
 * ACTIVE flag and an organization. Instance use goes through ObjectBase with the organization
 * filter switched on. The two static methods read saved rows straight from the database and pick
 * the tier whose range contains a given number of hours.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Charges_Check_Out_After : ObjectBase
    {
        /// <summary>
        /// Fetches rows during construction, after the organization filter flag is set.
        /// </summary>
        public Ht_Charges_Check_Out_After(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_CHARGES_CHECK_OUT_AFTER")
        {
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// isempty true leaves the object without rows but still registers its fields.
        /// </summary>
        public Ht_Charges_Check_Out_After(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HT_CHARGES_CHECK_OUT_AFTER")
        {
            IsOrganizationFilter = true;
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Works on a DataSet supplied by the caller and loads nothing itself.
        /// </summary>
        public Ht_Charges_Check_Out_After(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "HT_CHARGES_CHECK_OUT_AFTER")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }

        public override void LoadFields()
        {
            // The hour bounds use the Currency type, so values like 1.5 can be stored. Only PR_KEY
            // gets true as the final argument.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FROM_HOUR", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TO_HOUR", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHARGES_PERCENT", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHARGES_AMOUNT", System.Data.DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", System.Data.DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", System.Data.DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", System.Data.DbType.String, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.HT_CHARGES_CHECK_OUT_AFTER;
        }

        /// <summary>
        /// Performs no extra checks beyond those of the base class.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Returns the percent of the tier whose inclusive range holds the given hours late. For
        /// example, 1.5 matches a row with FROM_HOUR 1 and TO_HOUR 3. The result is 0 when nothing
        /// matches. Only active tiers of the user's organization count. With overlapping tiers,
        /// the row picked is not fixed.
        /// </summary>
        public static decimal GetChargesPercent(GARRERIAMain ftsmain, decimal after)
        {
            // The hour figure fills both the lower and the upper bound placeholder, giving an
            // inclusive test at both ends. For example, 3 hours still matches a tier ending at
            // TO_HOUR 3.
            string sql = "select CHARGES_PERCENT from HT_CHARGES_CHECK_OUT_AFTER where FROM_HOUR <= " + ftsmain.BuildParameterName("FROM_HOUR") + " and TO_HOUR >= " + ftsmain.BuildParameterName("TO_HOUR") + " and ACTIVE = 1 and ORGANIZATION_ID = " + ftsmain.BuildParameterName("ORGANIZATION_ID");
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "FROM_HOUR", System.Data.DbType.Decimal, after);
            ftsmain.DbMain.AddInParameter(cmd, "TO_HOUR", System.Data.DbType.Decimal, after);
            // Restricts the search to the organization in ftsmain's current user info.
            ftsmain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", System.Data.DbType.String, ftsmain.UserInfo.OrganizationID);
            object val = ftsmain.DbMain.ExecuteScalar(cmd);
            // A null CHARGES_PERCENT on the matched row arrives as DBNull and is also treated as
            // 0.
            if (val != null && val != DBNull.Value)
                return (decimal)(val);
            else
                return 0;
        }

        /// <summary>
        /// Mirrors GetChargesPercent but yields CHARGES_AMOUNT. For example, 2 hours against an
        /// active tier of FROM_HOUR 1, TO_HOUR 3 and CHARGES_AMOUNT 100000 returns 100000. With no
        /// covering tier, or a null amount, the result is 0. Overlapping tiers leave the returned
        /// row unfixed.
        /// </summary>
        public static decimal GetChargesAmount(GARRERIAMain ftsmain, decimal after)
        {
            string sql = "select CHARGES_AMOUNT from HT_CHARGES_CHECK_OUT_AFTER where FROM_HOUR <= " + ftsmain.BuildParameterName("FROM_HOUR") + " and TO_HOUR >= " + ftsmain.BuildParameterName("TO_HOUR") + " and ACTIVE = 1 and ORGANIZATION_ID = " + ftsmain.BuildParameterName("ORGANIZATION_ID");
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "FROM_HOUR", System.Data.DbType.Decimal, after);
            ftsmain.DbMain.AddInParameter(cmd, "TO_HOUR", System.Data.DbType.Decimal, after);
            ftsmain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", System.Data.DbType.String, ftsmain.UserInfo.OrganizationID);
            object val = ftsmain.DbMain.ExecuteScalar(cmd);
            if (val != null && val != DBNull.Value)
                return (decimal)(val);
            else
                return 0;
        }
    }
}
