using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;

namespace GARRERIA.ShareBusiness.Hotel
{
    /// <summary>
    /// A hotel guest (DM_GUEST), written from its callers in the hotel business and screens: the
    /// folio and booking managers keep their guests in it, and the check-in/check-out screens list
    /// the guests of a folio through its static lookups.
    /// </summary>
    public class Dm_Guest : ObjectBase
    {
        public Dm_Guest(GARRERIAMain ftsmain)
            : base(ftsmain, "DM_GUEST")
        {
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Passing true skips the initial load, so the object starts with no data.
        /// </summary>
        public Dm_Guest(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_GUEST")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Dm_Guest(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "DM_GUEST", true)
        {
            LoadFields();
        }

        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_ID", DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_FIRST_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_LAST_NAME", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_TITLE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_CLASS_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GUEST_ADDRESS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COUNTRY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NATIONALITY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RELIGION_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMAIL", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PHONE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FAX", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GENDER", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DOB", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_TYPE", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IDENTITY_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_NO", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VISA_EXPIRE_DATE", DbType.Date, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_PRIMARY", DbType.Int16, false));
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.DM_GUEST;
        }

        /// <summary>
        /// Adds a guest row; with newid true the row gets a fresh GUEST_ID from the id generator.
        /// </summary>
        public DataRow AddNewDataRow(bool newid)
        {
            DataRow row = AddNew();
            if (newid)
            {
                row["GUEST_ID"] = GARRERIAMain.TableManager.GenerateNewId(TableName);
            }
            return row;
        }

        #region Lookups

        /// <summary>
        /// "First,Last" of the primary guest of a folio, or an empty string.
        /// </summary>
        public static string GetGuestPrimary(GARRERIAMain ftsmain, object pr_key_folio)
        {
            return JoinNames(GetFolioGuests(ftsmain, pr_key_folio, "DM_GUEST.IS_PRIMARY = 1"));
        }

        /// <summary>
        /// The names of the other guests of a folio, separated by "; ", or an empty string.
        /// </summary>
        public static string GetGuestNonPrimary(GARRERIAMain ftsmain, object pr_key_folio)
        {
            return JoinNames(GetFolioGuests(ftsmain, pr_key_folio, "DM_GUEST.IS_PRIMARY = 0"));
        }

        /// <summary>
        /// Guests of the folio that are not checked in or out yet (GUEST_ID, GUEST_NAME).
        /// </summary>
        public static DataTable GetGuestCheckIn(GARRERIAMain ftsmain, object pr_key_folio)
        {
            return GetFolioGuests(ftsmain, pr_key_folio, "HT_FOLIO_GUEST.GUEST_STATUS <> '" + HotelEnum.FolioStatus.CHECKIN.ToString()
                + "' AND HT_FOLIO_GUEST.GUEST_STATUS <> '" + HotelEnum.FolioStatus.CHECKOUT.ToString() + "'");
        }

        /// <summary>
        /// Guests of the folio that are checked in (GUEST_ID, GUEST_NAME).
        /// </summary>
        public static DataTable GetGuestCheckOut(GARRERIAMain ftsmain, object pr_key_folio)
        {
            return GetFolioGuests(ftsmain, pr_key_folio, "HT_FOLIO_GUEST.GUEST_STATUS = '" + HotelEnum.FolioStatus.CHECKIN.ToString() + "'");
        }

        /// <summary>
        /// Guests of the folio that are checked out (GUEST_ID, GUEST_NAME).
        /// </summary>
        public static DataTable GetGuestCancelCheckOut(GARRERIAMain ftsmain, object pr_key_folio)
        {
            return GetFolioGuests(ftsmain, pr_key_folio, "HT_FOLIO_GUEST.GUEST_STATUS = '" + HotelEnum.FolioStatus.CHECKOUT.ToString() + "'");
        }

        /// <summary>
        /// The first guest with this identity number, or null.
        /// </summary>
        public static DataRow GetGuestByIdentityNo(GARRERIAMain ftsmain, object identity_no)
        {
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand("SELECT * FROM DM_GUEST WHERE IDENTITY_NO = " + ftsmain.BuildParameterName("IDENTITY_NO"));
            ftsmain.DbMain.AddInParameter(cmd, "IDENTITY_NO", DbType.String, identity_no == null ? string.Empty : identity_no.ToString());
            DataTable table = ftsmain.DbMain.LoadDataTable(cmd, "DM_GUEST");
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        /// <summary>
        /// "First,Last" of the guest, or an empty string when no guest has this id.
        /// </summary>
        public static string GetName(string Id, GARRERIAMain ftsmain)
        {
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand("SELECT GUEST_FIRST_NAME, GUEST_LAST_NAME FROM DM_GUEST WHERE GUEST_ID = " + ftsmain.BuildParameterName("GUEST_ID"));
            ftsmain.DbMain.AddInParameter(cmd, "GUEST_ID", DbType.String, Id);
            DataTable table = ftsmain.DbMain.LoadDataTable(cmd, "DM_GUEST");
            return table.Rows.Count > 0 ? table.Rows[0]["GUEST_FIRST_NAME"] + "," + table.Rows[0]["GUEST_LAST_NAME"] : string.Empty;
        }

        /// <summary>
        /// GUEST_ID, GUEST_NAME ("First,Last") and GUEST_TITLE of the folio's guests that match the
        /// condition, the primary guest first.
        /// </summary>
        static DataTable GetFolioGuests(GARRERIAMain ftsmain, object pr_key_folio, string condition)
        {
            string sql = "SELECT DM_GUEST.GUEST_ID, DM_GUEST.GUEST_FIRST_NAME + ',' + DM_GUEST.GUEST_LAST_NAME AS GUEST_NAME, DM_GUEST.GUEST_TITLE"
                + " FROM DM_GUEST INNER JOIN HT_FOLIO_GUEST ON DM_GUEST.GUEST_ID = HT_FOLIO_GUEST.GUEST_ID"
                + " WHERE HT_FOLIO_GUEST.FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") + " AND " + condition
                + " ORDER BY DM_GUEST.IS_PRIMARY DESC";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, pr_key_folio);
            return ftsmain.DbMain.LoadDataTable(cmd, "DM_GUEST");
        }

        static string JoinNames(DataTable table)
        {
            List<string> names = new List<string>();
            foreach (DataRow row in table.Rows)
            {
                names.Add(row["GUEST_NAME"].ToString());
            }
            return string.Join("; ", names.ToArray());
        }

        #endregion
    }
}
