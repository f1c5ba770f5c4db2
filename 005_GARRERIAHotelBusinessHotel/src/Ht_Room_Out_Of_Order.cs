/*
 * Maps HT_ROOM_OUT_OF_ORDER records, each marking one room as out of order from DAY_START to
 * DAY_END with an ACTIVE flag, and answers availability queries against that table. Every
 * constructor sets IsOrganizationFilter to true before any loading and then builds the field list.
 * The DM_ROOM lookup of active rooms supplies ROOM_ID and ROOM_NAME. The two static methods bind
 * the same date to both bounds, so a record matches when its range contains that date, with both
 * ends included.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

using System.Data.Common;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Room_Out_Of_Order : ObjectBase
    {
        public Ht_Room_Out_Of_Order(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_ROOM_OUT_OF_ORDER")
        {
            // The flag is set before LoadData, so the load runs with it already true.
            IsOrganizationFilter = true;

            LoadData();

            LoadFields();
        }

        public Ht_Room_Out_Of_Order(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "HT_ROOM_OUT_OF_ORDER")
        {
            IsOrganizationFilter = true;
            // Passing isempty as true skips LoadData but still sets the filter flag and the
            // fields.
            if (!isempty)
                LoadData();

            LoadFields();
        }

        /// <summary>
        /// Works on a supplied DataSet instead of loading data itself.
        /// </summary>
        public Ht_Room_Out_Of_Order(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HT_ROOM_OUT_OF_ORDER", true)
        {
            IsOrganizationFilter = true;

            LoadFields();
        }

        public override void LoadFields()
        {

            // The list is rebuilt on each call; only PR_KEY passes true for the last argument.
            base.FieldCollection = new List<FieldInfo>();

            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ROOM_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DAY_START", DbType.Date, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DAY_END", DbType.Date, false));

            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "DESCRIPTION", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ACTIVE", DbType.Int16, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGANIZATION_ID", DbType.String, false));
        }

        public override void SetRole()
        {
            base.GARRERIAFunction = GARRERIAFunctionCollection.HT_ROOM_OUT_OF_ORDER;
        }

        public override void CheckBusinessRules()
        {
            // Adds no rule of its own, so all validation comes from the base.
            base.CheckBusinessRules();

        }

        public override void LoadOtherDm()
        {
            // Loads DM_ROOM only if the DataSet lacks it, while RefreshDm reloads it
            // unconditionally.
            if (base.DataSet.Tables.IndexOf("DM_ROOM") < 0)
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ROOM",
                    "ROOM_ID,ROOM_NAME", "ACTIVE=1");

        }

        public override void RefreshDm()
        {
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_ROOM",
                "ROOM_ID,ROOM_NAME", "ACTIVE=1");

        }


        /// <summary>
        /// Returns true if any ACTIVE = 1 record for the room covers date. For example, a record
        /// from day 1 to day 5 gives true for day 1 and day 5 and false for day 6. ExecuteScalar
        /// reads only the first PR_KEY, and no matching row gives null, hence false.
        /// </summary>
        public static bool GetOutOfOrder(GARRERIAMain ftsmain, object room_id, DateTime date)
        {
            string sqlstr = "select PR_KEY from HT_ROOM_OUT_OF_ORDER where ROOM_ID = " + ftsmain.BuildParameterName("ROOM_ID")
                        + " and DAY_START <= " + ftsmain.BuildParameterName("DAY_START") + " and DAY_END >= " + ftsmain.BuildParameterName("DAY_END")
                        + " and ACTIVE =1";

            DbCommand dbcmd = ftsmain.DbMain.GetSqlStringCommand(sqlstr);
            ftsmain.DbMain.AddInParameter(dbcmd, "ROOM_ID", System.Data.DbType.String, room_id);
            ftsmain.DbMain.AddInParameter(dbcmd, "DAY_START", System.Data.DbType.Date, date);
            ftsmain.DbMain.AddInParameter(dbcmd, "DAY_END", System.Data.DbType.Date, date);
            object result = ftsmain.DbMain.ExecuteScalar(dbcmd);
            if (result != null && result != DBNull.Value)
                return true;
            return false;

        }
        /// <summary>
        /// Counts joined DM_ROOM and HT_ROOM_OUT_OF_ORDER rows for one room class whose active
        /// record covers date. The WHERE tests on HT_ROOM_OUT_OF_ORDER drop rooms with no matching
        /// record, and a room with two covering records adds 2. Convert.ToInt32 accepts whatever
        /// integer type the provider returns for count(*).
        /// </summary>
        public static int GetCountOutOfOrderByRoomClass(GARRERIAMain ftsmain, object room_class_id, DateTime date)
        {
            string sqlstr = "SELECT count(*) as COUNT FROM DM_ROOM " +
                "LEFT OUTER JOIN HT_ROOM_OUT_OF_ORDER ON DM_ROOM.ROOM_ID = HT_ROOM_OUT_OF_ORDER.ROOM_ID " +
                "WHERE DM_ROOM.ROOM_CLASS_ID = " + ftsmain.BuildParameterName("ROOM_CLASS_ID") +
                " and HT_ROOM_OUT_OF_ORDER.DAY_START <= " + ftsmain.BuildParameterName("DAY_START") +
                " and HT_ROOM_OUT_OF_ORDER.DAY_END >= " + ftsmain.BuildParameterName("DAY_END") +
                " and HT_ROOM_OUT_OF_ORDER.ACTIVE =1";

            DbCommand dbcmd = ftsmain.DbMain.GetSqlStringCommand(sqlstr);
            ftsmain.DbMain.AddInParameter(dbcmd, "ROOM_CLASS_ID", System.Data.DbType.String, room_class_id);
            ftsmain.DbMain.AddInParameter(dbcmd, "DAY_START", System.Data.DbType.Date, date);
            ftsmain.DbMain.AddInParameter(dbcmd, "DAY_END", System.Data.DbType.Date, date);
            object result = ftsmain.DbMain.ExecuteScalar(dbcmd);
            if (result != null && result != DBNull.Value)
                return Convert.ToInt32(result);
            return 0;
        }
    }
}
