/*
 * Maps the HT_SHIFT_ROOM table and loads its rows joined to HT_FOLIO, so each row also carries the
 * folio's guest name, current room, and arrival and departure date, hour and minute. LoadFields
 * declares the table's own columns and names the joined ones in ExcludedFieldList. The four Load
 * methods share one SELECT and differ only in the WHERE clause before they hand the command to
 * LoadDataByCommand. CheckBusinessRules checks each live row's ROOM_ID against a DM_ROOM table
 * that must already be in the shared DataSet.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Tools;
namespace GARRERIA.HotelBusiness.Hotel
{
    public class Ht_Shift_Room : ObjectBase
	{
		/// <summary>
		/// Works on a DataSet supplied by the caller and only declares fields; no rows are read
		/// until one of the Load methods below is called.
		/// </summary>
		public Ht_Shift_Room(GARRERIAMain ftsmain, System.Data.DataSet ds):base(ftsmain, ds, "HT_SHIFT_ROOM", true)
		{
			LoadFields();
		}

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on each call, so calling LoadFields twice does not
            // duplicate entries; PR_KEY is the only field passed true as the last argument.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", System.Data.DbType.Guid, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FR_KEY", System.Data.DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIST_ORDER", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY_FOLIO", System.Data.DbType.Guid, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CURRENT_ROOM_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROOM_ID", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ARRIVE_DATE", System.Data.DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ARRIVE_HOUR", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ARRIVE_MINUTE", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ARRIVE_TIME", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPART_DATE", System.Data.DbType.Date, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPART_HOUR", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPART_MINUTE", System.Data.DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPART_TIME", System.Data.DbType.String, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OPENING_BALANCE", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHARGE_ROOM", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHARGE_HOURLY", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHARGE_AFTER", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHARGE_BEFORE", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHARGE_LAUNDARY", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHARGE_MINIBAR", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHARGE_PHONE", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHARGE_RESTAURANT", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CHARGE_OTHER", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ENDING_BALANCE", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_MONEY", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_DEPOSIT", System.Data.DbType.Currency, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEBIT", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPOSIT", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPOSIT_RETURN", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_CHECK_OUT", System.Data.DbType.Int16, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTES", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LOSS", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "VAT_AMOUNT", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DISCOUNT_AMOUNT", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERVICE_AMOUNT", System.Data.DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAYMENT_TRANSFER", System.Data.DbType.Currency, false));

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GUEST_NAME", System.Data.DbType.String, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_BOOKING", System.Data.DbType.Int16, false));

            // These are exactly the columns the SELECTs below take from HT_FOLIO rather than from
            // HT_SHIFT_ROOM itself. ARRIVE_TIME and DEPART_TIME are not listed and stay ordinary
            // fields of this table.
            ExcludedFieldList = "GUEST_NAME,CURRENT_ROOM_ID,ARRIVE_DATE,ARRIVE_HOUR,ARRIVE_MINUTE,DEPART_DATE,DEPART_HOUR,DEPART_MINUTE";
        }

        public override void LoadData()
        {
            // GUEST_NAME joins first and last name with a comma and no space, so FIRST_NAME 'An'
            // and LAST_NAME 'Le' give 'An,Le'. The LEFT JOIN keeps shift rows whose PR_KEY_FOLIO
            // matches no folio, and their joined columns come back null. With no WHERE clause,
            // every row of the table is loaded.
            string strCommandText = "SELECT " + TableNameOrig + ".*,HT_FOLIO.FIRST_NAME + ',' + HT_FOLIO.LAST_NAME AS GUEST_NAME, HT_FOLIO.ROOM_ID AS CURRENT_ROOM_ID, HT_FOLIO.ARRIVE_DATE, HT_FOLIO.ARRIVE_HOUR, HT_FOLIO.ARRIVE_MINUTE, HT_FOLIO.DEPART_DATE, HT_FOLIO.DEPART_HOUR, HT_FOLIO.DEPART_MINUTE  FROM "
                    + TableNameOrig + " LEFT JOIN HT_FOLIO ON " + TableNameOrig + ".PR_KEY_FOLIO = HT_FOLIO.PR_KEY";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText);
            LoadDataByCommand(cmd);
        }

        public override void LoadEmptyData()
        {
            // WHERE 1=0 matches no row, so this yields the full column layout, joined columns
            // included, with an empty table ready for new rows.
            string strCommandText = "SELECT " + TableNameOrig + ".*,HT_FOLIO.FIRST_NAME + ',' + HT_FOLIO.LAST_NAME AS GUEST_NAME, HT_FOLIO.ROOM_ID AS CURRENT_ROOM_ID, HT_FOLIO.ARRIVE_DATE, HT_FOLIO.ARRIVE_HOUR, HT_FOLIO.ARRIVE_MINUTE, HT_FOLIO.DEPART_DATE, HT_FOLIO.DEPART_HOUR, HT_FOLIO.DEPART_MINUTE  FROM "
                    + TableNameOrig + " LEFT JOIN HT_FOLIO ON " + TableNameOrig + ".PR_KEY_FOLIO = HT_FOLIO.PR_KEY WHERE 1=0";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText);
            LoadDataByCommand(cmd);
        }

        public override void LoadDataByID(object idvalue)
        {
            // The id column is qualified with the table name because the joined HT_FOLIO has its
            // own PR_KEY, and an unqualified name could be ambiguous. The value is bound as a
            // parameter named by BuildParameterName rather than written into the SQL.
            string strCommandText = "SELECT " + TableNameOrig + ".*,HT_FOLIO.FIRST_NAME + ',' + HT_FOLIO.LAST_NAME AS GUEST_NAME, HT_FOLIO.ROOM_ID AS CURRENT_ROOM_ID, HT_FOLIO.ARRIVE_DATE, HT_FOLIO.ARRIVE_HOUR, HT_FOLIO.ARRIVE_MINUTE, HT_FOLIO.DEPART_DATE, HT_FOLIO.DEPART_HOUR, HT_FOLIO.DEPART_MINUTE  FROM "
                    + TableNameOrig + " LEFT JOIN HT_FOLIO ON " + TableNameOrig + ".PR_KEY_FOLIO = HT_FOLIO.PR_KEY WHERE " + TableNameOrig + "." + this.IdField + "=" + this.GARRERIAMain.BuildParameterName(this.IdField);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText);
            // The name and type given here must match the placeholder built above from IdField.
            GARRERIAMain.DbMain.AddInParameter(cmd, this.IdField, this.IdFieldType, idvalue);
            LoadDataByCommand(cmd);
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            // Loads the child rows of one parent record, matched on FR_KEY, which is bound as a
            // Guid parameter.
            string strCommandText = "SELECT " + TableNameOrig + ".*,HT_FOLIO.FIRST_NAME + ',' + HT_FOLIO.LAST_NAME AS GUEST_NAME, HT_FOLIO.ROOM_ID AS CURRENT_ROOM_ID, HT_FOLIO.ARRIVE_DATE, HT_FOLIO.ARRIVE_HOUR, HT_FOLIO.ARRIVE_MINUTE, HT_FOLIO.DEPART_DATE, HT_FOLIO.DEPART_HOUR, HT_FOLIO.DEPART_MINUTE  FROM "
            + TableNameOrig + " LEFT JOIN HT_FOLIO ON " + TableNameOrig + ".PR_KEY_FOLIO = HT_FOLIO.PR_KEY WHERE FR_KEY =" + this.GARRERIAMain.BuildParameterName("FR_KEY");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCommandText);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", System.Data.DbType.Guid, fr_key);
            LoadDataByCommand(cmd);
        }

        public override void CheckBusinessRules()
        {
            // Base rules run first; if they throw, the room check is never reached.
            base.CheckBusinessRules();
            // index counts every row in DataTable.Rows, deleted ones included, so it is the row's
            // position in the table. With rows [valid, deleted, unknown room], the exception
            // reports index 2.
            int index = 0;
            DataRow dr;
            foreach (DataRow _dr in this.DataTable.Rows)
            {
                dr = _dr;
                // RowState is tested first because reading a column of a deleted row throws, and
                // && stops before ROOM_ID is read. A blank or whitespace-only ROOM_ID is allowed.
                // Rows.Find looks up by primary key, so DM_ROOM must be in the DataSet with a
                // primary key holding room ids, or this line throws instead of validating.
                if ((dr.RowState != DataRowState.Deleted) && (dr["ROOM_ID"].ToString().Trim() != string.Empty) && (this.DataSet.Tables["DM_ROOM"].Rows.Find(dr["ROOM_ID"]) == null))
                {
                    // The first unknown room ends the check, and later rows are not examined.
                    throw new GARRERIAException(null, "MSG_INVALID_ROOM_ID", TableName, "ROOM_ID", index);
                }
                index++;
            }
        }
	}
}
