/*
 * Manages booking detail rows of HT_BOOKING_DETAIL on top of ObjectBase. Every load method issues
 * a SELECT that returns the stored columns plus four computed ones and passes the command to
 * LoadDataByCommand. NUMBER_ROOM and NUMBER_ROOM_AVAIL come back as zero, and COMMISSION_TYPE and
 * DISCOUNT_TYPE as empty strings. LoadFields registers those four as fields and then lists them in
 * ExcludedFieldList. The constructors either load every row, optionally skip loading, or attach to
 * an existing DataSet, while LoadOtherDm or RefreshDm supply the DM_ROOM_CLASS lookup table. A
 * static helper tests whether a detail key exists in the database.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using System.Data.Common;
using System.Data;

namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Booking_Detail : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Loads every row of the table, then registers the fields.
        /// </summary>
        public Ht_Booking_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "HT_BOOKING_DETAIL")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// With isempty true no rows are loaded; only the field list is built.
        /// </summary>
        public Ht_Booking_Detail(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HT_BOOKING_DETAIL")
        {
            if (!isempty) this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Attaches to a DataSet supplied by the caller, as Ht_Booking does, and registers the
        /// fields without loading any data here.
        /// </summary>
        public Ht_Booking_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "HT_BOOKING_DETAIL", true)
        { this.LoadFields(); }

        #region Methods

        /// <summary>
        /// Builds one FieldInfo per column; PR_KEY is the only one passed true as the last
        /// argument, and SPLIT_PRICE uses DbType.Object.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ROOM_CLASS_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NUMBER_ROOM", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NUMBER_ROOM_AVAIL", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NUM_DAYS", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAX", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SERVICE_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VAT_TAX_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT_TYPE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION_TYPE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DISCOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMISSION", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SPLIT_PRICE", DbType.Object, false));
            // These four names are exactly the computed columns that the SELECTs below add, not
            // stored columns of HT_BOOKING_DETAIL, so this list and those SELECT aliases have to
            // match.
            ExcludedFieldList = "NUMBER_ROOM,NUMBER_ROOM_AVAIL,DISCOUNT_TYPE,COMMISSION_TYPE";
        }

        /// <summary>
        /// Adds no rules of its own beyond the base checks.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            
        }

        /// <summary>
        /// Loads the active room classes only when no DM_ROOM_CLASS table is present yet.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("DM_ROOM_CLASS") < 0)
            {
                this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Reloads DM_ROOM_CLASS unconditionally, with the same filter as LoadOtherDm.
        /// </summary>
        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ROOM_CLASS", "ROOM_CLASS_ID,ROOM_CLASS_NAME", "ACTIVE=1");
        }

        /// <summary>
        /// Clears the existing rows first when the table already exists, then selects every row.
        /// LIST_ORDER*0 gives a zero of LIST_ORDER's numeric type, or NULL where LIST_ORDER is
        /// NULL, so NUMBER_ROOM and NUMBER_ROOM_AVAIL start at zero for rows that have an order.
        /// </summary>
        public override void LoadData()
        {

            if (DataTable != null)
            {
                DataTable.Clear();
            }
            string strSql = "select *,LIST_ORDER*0 as NUMBER_ROOM,LIST_ORDER*0 as NUMBER_ROOM_AVAIL,'' AS COMMISSION_TYPE,'' AS DISCOUNT_TYPE from " + this.TableNameOrig;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// The always-false 1=0 condition returns no rows but still yields the column layout,
        /// including the four computed columns.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSql = "select *,LIST_ORDER*0 as NUMBER_ROOM,LIST_ORDER*0 as NUMBER_ROOM_AVAIL,'' AS COMMISSION_TYPE,'' AS DISCOUNT_TYPE from " + this.TableNameOrig + " where 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Filters on the key column named by IdField and passes the value as a parameter of
        /// IdFieldType.
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            string strSql = "select *,LIST_ORDER*0 as NUMBER_ROOM,LIST_ORDER*0 as NUMBER_ROOM_AVAIL,'' AS COMMISSION_TYPE,'' AS DISCOUNT_TYPE from " + this.TableNameOrig + " where " + this.IdField + "=" + GARRERIAMain.BuildParameterName(this.IdField);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Selects only the rows whose FR_KEY equals the given Guid, passed as a parameter.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            string strSql = "select *,LIST_ORDER*0 as NUMBER_ROOM,LIST_ORDER*0 as NUMBER_ROOM_AVAIL,'' AS COMMISSION_TYPE,'' AS DISCOUNT_TYPE from " + this.TableNameOrig + " where fr_key=" + GARRERIAMain.BuildParameterName("FR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "fr_key", DbType.Guid, fr_key);
            LoadDataByCommand(cmd);
        }

        /// <summary>
        /// Returns false at once for Guid.Empty, without querying; otherwise it returns true only
        /// when the query yields a PR_KEY that is not null. The argument is unboxed to Guid, so it
        /// must hold a Guid value or the cast throws.
        /// </summary>
        public static bool CheckPrKeyBookingDetail(GARRERIAMain ftsmain, object pr_key_booking_detail)
        {
            if ((Guid)pr_key_booking_detail == Guid.Empty) return false;
            string strSql = "select PR_KEY from HT_BOOKING_DETAIL where PR_KEY = " + ftsmain.BuildParameterName("PR_KEY");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, pr_key_booking_detail);
            object rs = ftsmain.DbMain.ExecuteScalar(cmd);
            // ExecuteScalar gives null when no row matches and DBNull.Value for a NULL first
            // column; both count as not found.
            if ((rs != null) && (rs != DBNull.Value))
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
