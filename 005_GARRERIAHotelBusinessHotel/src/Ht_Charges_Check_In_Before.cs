/*
 * Holds the charge tiers kept in HT_CHARGES_CHECK_IN_BEFORE. Each row covers an hour range from
 * FROM_HOUR to TO_HOUR and gives a percent and a fixed amount, with an ACTIVE flag and an
 * organization. Instances load and edit tier rows through ObjectBase with the organization filter
 * on. The two static lookups query the database directly rather than any loaded rows, so they see
 * only saved data. Both apply the same inclusive range test to one hour figure.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Charges_Check_In_Before : ObjectBase
    {
        /// <summary>
        /// Loads rows straight away. The filter flag is set first so it is on when LoadData runs.
        /// </summary>
        public Ht_Charges_Check_In_Before(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_CHARGES_CHECK_IN_BEFORE")
        {
            IsOrganizationFilter = true;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are fetched, but the field list is still built.
        /// </summary>
        public Ht_Charges_Check_In_Before(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HT_CHARGES_CHECK_IN_BEFORE")
        {
            IsOrganizationFilter = true;
            if (!isempty)
                LoadData();
            LoadFields();
        }

        /// <summary>
        /// Reuses the caller's DataSet instead of loading.
        /// </summary>
        public Ht_Charges_Check_In_Before(GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "HT_CHARGES_CHECK_IN_BEFORE")
        {
            IsOrganizationFilter = true;
            LoadFields();
        }

        public override void LoadFields()
        {
            // FROM_HOUR and TO_HOUR are declared as Currency, so fractional hours such as 2.5 fit.
            // PR_KEY is the only field flagged true in the last argument.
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
            GARRERIAFunction = GARRERIAFunctionCollection.HT_CHARGES_CHECK_IN_BEFORE;
        }

        /// <summary>
        /// Adds no rules of its own and only defers to the base checks.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Returns the percent of the tier whose inclusive range holds the given hours early. For
        /// example, hours 2.5 matches a row with FROM_HOUR 2 and TO_HOUR 4. When no tier matches,
        /// the result is 0. Only active tiers of the user's organization count. If ranges
        /// overlap, ExecuteScalar takes the first row returned, which has no fixed order.
        /// </summary>
        public static decimal GetChargesPercent(GARRERIAMain ftsmain, decimal before)
        {
            // Both placeholders receive the same hour value, so the test reads FROM_HOUR <= hours
            // <= TO_HOUR.
            string sql = "select CHARGES_PERCENT from HT_CHARGES_CHECK_IN_BEFORE where FROM_HOUR <= " + ftsmain.BuildParameterName("FROM_HOUR") + " and TO_HOUR >= " + ftsmain.BuildParameterName("TO_HOUR") + " and ACTIVE = 1 and ORGANIZATION_ID = " + ftsmain.BuildParameterName("ORGANIZATION_ID");
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "FROM_HOUR", System.Data.DbType.Decimal, before);
            ftsmain.DbMain.AddInParameter(cmd, "TO_HOUR", System.Data.DbType.Decimal, before);
            // The organization comes from the current user info held by ftsmain, not from the
            // object's loaded rows.
            ftsmain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", System.Data.DbType.String, ftsmain.UserInfo.OrganizationID);
            object val = ftsmain.DbMain.ExecuteScalar(cmd);
            // A matched tier whose CHARGES_PERCENT is null comes back as DBNull and also yields 0.
            if (val != null && val != DBNull.Value)
                return (decimal)(val);
            else
                return 0;
        }

        /// <summary>
        /// Performs the same tier lookup as GetChargesPercent but returns the fixed CHARGES_AMOUNT.
        /// For example, hours 3 with a tier of FROM_HOUR 2, TO_HOUR 4 and CHARGES_AMOUNT 50000
        /// returns 50000. Hours 5 with only that tier returns 0, as does a null amount on the
        /// matched row. Only active rows of the user's organization are searched.
        /// </summary>
        public static decimal GetChargesAmount(GARRERIAMain ftsmain, decimal before)
        {
            string sql = "select CHARGES_AMOUNT from HT_CHARGES_CHECK_IN_BEFORE where FROM_HOUR <= " + ftsmain.BuildParameterName("FROM_HOUR") + " and TO_HOUR >= " + ftsmain.BuildParameterName("TO_HOUR") + " and ACTIVE = 1 and ORGANIZATION_ID = " + ftsmain.BuildParameterName("ORGANIZATION_ID");
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "FROM_HOUR", System.Data.DbType.Decimal, before);
            ftsmain.DbMain.AddInParameter(cmd, "TO_HOUR", System.Data.DbType.Decimal, before);
            ftsmain.DbMain.AddInParameter(cmd, "ORGANIZATION_ID", System.Data.DbType.String, ftsmain.UserInfo.OrganizationID);
            object val = ftsmain.DbMain.ExecuteScalar(cmd);
            if (val != null && val != DBNull.Value)
                return (decimal)(val);
            else
                return 0;
        }
    }
}
