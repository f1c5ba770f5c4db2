/*
 * Manages rows of DM_MEMBERSHIP_CLASS, the membership card types, using the same three-constructor
 * load pattern as the other POS lookup objects. New rows get a fixed parent class ID. The static
 * GetPointToAmount returns the points-to-amount factor for a class and falls back to the
 * system-wide setting when the class has no usable value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;

namespace GARRERIA.ShareBusiness.POS
{
    /// <summary>
    /// Loại thẻ hội viên
    /// </summary>
    public class Dm_Membership_Class : ObjectBase
    {
        public Dm_Membership_Class(GARRERIAMain ftsmain, string condition)
            : base(ftsmain, "DM_MEMBERSHIP_CLASS")
        {
            Condittion = condition;
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// When isempty is true, no rows are read and only the field list is prepared.
        /// </summary>
        public Dm_Membership_Class(GARRERIAMain ftsmain, string condition, bool isempty)
                : base(ftsmain, "DM_MEMBERSHIP_CLASS")
        {
            Condittion = condition;
            if (!isempty)
            { LoadData(); }
            LoadFields();
        }

        public Dm_Membership_Class(GARRERIAMain ftsmain, DataSet ds, string condition)
            : base(ftsmain, ds, "DM_MEMBERSHIP_CLASS")
        {
            Condittion = condition;
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            // MEMBERSHIP_CLASS_ID is the only field registered with the key flag set to true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMBERSHIP_CLASS_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMBERSHIP_CLASS_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MEMBERSHIP_CLASS_PARENT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "POINT_TO_AMOUNT", DbType.Decimal, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTIVE", DbType.Boolean, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "USER_ID", DbType.String, false));
        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            // New classes are placed under the parent ID "00000". This is the same key that
            // Dm_Membership renames in its class lookup.
            dr["MEMBERSHIP_CLASS_PARENT_ID"] = "00000";
            dr.EndEdit();
            return dr;
        }

        /// <summary>
        /// Reads POINT_TO_AMOUNT for the class, counting it only if the class is active. When no
        /// row is found, the value is DBNull, or the value is zero, the method parses the
        /// POINT_TO_AMOUNT system variable instead. For example, a stored value of 0 falls back to
        /// the system variable.
        /// </summary>
        public static decimal GetPointToAmount(GARRERIAMain ftsmain, string membership_class_id)
        {

            string sql = "select top 1 POINT_TO_AMOUNT from DM_MEMBERSHIP_CLASS where MEMBERSHIP_CLASS_ID = " + ftsmain.BuildParameterName("MEMBERSHIP_CLASS_ID") + " and ACTIVE =1";
            System.Data.Common.DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "MEMBERSHIP_CLASS_ID", DbType.String, membership_class_id);
            object pointToAmount = ftsmain.DbMain.ExecuteScalar(cmd);
            if (pointToAmount!=null && pointToAmount != DBNull.Value && (decimal)pointToAmount != 0)
                return (decimal)pointToAmount;
            // NumberStyles.Any accepts signs, thousands separators and currency symbols, and the
            // parse follows the current culture. Text that still does not parse throws a
            // FormatException.
            return decimal.Parse(ftsmain.SystemVars.GetSystemVar("POINT_TO_AMOUNT").ToString(), System.Globalization.NumberStyles.Any);
        }

        public override void SetRole()
        {
            base.GARRERIAFunction = GARRERIAFunctionCollection.DM_MEMBERSHIP_CLASS;
        }
    }
}
