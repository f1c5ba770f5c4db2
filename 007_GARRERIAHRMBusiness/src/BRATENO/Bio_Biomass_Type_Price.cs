/*
 * Manages dated import and sale prices for biomass types, with each row keyed by Bio_Type_Id and
 * Bio_START_DATE and carrying a Status of 'Y' or 'N'. Reads go through TableSelect, which joins
 * the type's code and name and adds creator and modifier names. Each load clears and refills the
 * DataSet table named TableName, and all but LoadData in the constructors then point DataTable at
 * it. UpdateDatabyTypeID closes a type's newest price period when a later one starts and resets
 * that type's statuses. AutoUpdateActiveByStartDate switches statuses across all types on a day
 * when new prices begin, then loads the active rows.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.BRATENO
{
    public class Bio_Biomass_Type_Price : ObjectBase
    {
        #region ThuocTinh(Properties)
        /// <summary>
        /// Together with Bio_START_DATE, this is the key LoadData filters on. Both must be set
        /// before LoadData to select a given row, because the one-argument constructor calls
        /// LoadData while they still hold null and DateTime.MinValue.
        /// </summary>
        public string Bio_Type_Id;
        public DateTime Bio_START_DATE;
        #endregion ThuocTinh(Properties)

        #region PhuongThuc(Methods)
        public Bio_Biomass_Type_Price(GARRERIAMain ftsmain)
            : base(ftsmain, "Bio_Biomass_Type_Price")
        {
            // The comparison is of "C" with itself, so IsCheckId is always true.
            IsCheckId = ("C").ToUpper().Trim() == "C" ? true : false;
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// With isEmpty true, LoadData is skipped and no rows are read. Fields are registered after
        /// any load, the reverse of the one-argument constructor.
        /// </summary>
        public Bio_Biomass_Type_Price(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Bio_Biomass_Type_Price")
        {
            IsCheckId = ("C").ToUpper().Trim() == "C" ? true : false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }

        public Bio_Biomass_Type_Price(GARRERIAMain ftsmain, bool isEmpty,bool NoDanhmuc)
            : base(ftsmain, "Bio_Biomass_Type_Price",NoDanhmuc)
        {
            IsCheckId = ("C").ToUpper().Trim() == "C" ? true : false;
            if (!isEmpty)
            {
                LoadData();
            }
            LoadFields();
        }


        /// <summary>
        /// Rebuilds FieldCollection from scratch: dates are typed DateTime and the two prices
        /// Int32. Each flag expression compares "Y" with itself, so true is passed.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bio_START_DATE", DbType.DateTime, ("Y").ToUpper().Trim()=="Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bio_END_DATE", DbType.DateTime, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Bio_Type_Id", DbType.String, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Type_Detail", DbType.String, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Import_Price", DbType.Int32, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Sale_Price", DbType.Int32, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Status", DbType.String, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Note", DbType.String, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_Date", DbType.DateTime, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Created_By", DbType.String, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_By", DbType.String, ("Y").ToUpper().Trim() == "Y"));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "Modified_Date", DbType.DateTime, ("Y").ToUpper().Trim() == "Y"));
        }

        /// <summary>
        /// Bio_Biomass_Type is loaded as a lookup only when NoDanhmuc is false and the DataSet has
        /// no table of that name yet, so it is fetched once per DataSet.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!NoDanhmuc)
            {
                if (DataSet.Tables.IndexOf("Bio_Biomass_Type") < 0)
                {
                    DataTable dataTable_Bio_Biomass_Type = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Bio_Biomass_Type", "S", "Bio_Type_Id,Bio_Type_Code,Type_Name");
                }
            }
        }

        /// <summary>
        /// The LEFT JOIN keeps price rows whose Bio_Type_Id has no match in Bio_Biomass_Type; those
        /// rows get null Bio_Type_Code and Type_Name. The two name columns come from the database
        /// function applied to Created_By and Modified_By. Callers append their own WHERE clause,
        /// so the string must end without one.
        /// </summary>
        private string TableSelect()
        {
            return " SELECT "+ TableName+ ".*," +
                    "     Bio_Biomass_Type.Bio_Type_Code," +
                    "     Bio_Biomass_Type.Type_Name," +
                    "     GARRERIA.fn_GetFullnameByID(Bio_Biomass_Type_Price.Created_By) AS Created_By_Name," +
                    "     GARRERIA.fn_GetFullnameByID(Bio_Biomass_Type_Price.Modified_By) AS Modified_By_Name" +
                    " FROM Bio_Biomass_Type_Price " +
                    "     LEFT JOIN Bio_Biomass_Type ON Bio_Biomass_Type_Price.Bio_Type_Id=Bio_Biomass_Type.Bio_Type_Id ";
        }

        public override void LoadEmptyData()
        {
            // The condition 1=0 matches no row, so only the column layout of the joined query is
            // loaded.
            string sSQL = String.Format("{0} WHERE 1=0", TableSelect());
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            if (DataTable != null)
            {
                DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void LoadData()
        {
            // Both keys are bound as parameters. The stored start must equal Bio_START_DATE
            // exactly, time part included, for the row to match.
            string sSQL = String.Format("{0} WHERE " + TableName + ".Bio_Type_Id=@Bio_Type_Id AND Bio_START_DATE=@Bio_START_DATE",TableSelect());
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Bio_Type_Id", DbType.String, Bio_Type_Id);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Bio_START_DATE", DbType.DateTime2, Bio_START_DATE);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// The type's prices are read newest first, so row 0 holds the latest stored
        /// Bio_START_DATE. A start date after today never changes any end date, and a type with no
        /// stored rows skips straight to the status reset.
        /// </summary>
        public void UpdateDatabyTypeID(string typeid, DateTime startDate)
        {
            string sSQL = "SELECT * FROM Bio_Biomass_Type_Price WHERE Bio_Type_Id =@Bio_Type_Id ORDER BY Bio_START_DATE DESC";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Bio_Type_Id", DbType.String,typeid);
            DataTable priceTable = new DataTable();
            using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(dbCommand))
            {
                priceTable.Load(reader);
            }
            if (priceTable.Rows.Count>0)
            {
                DateTime Bio_START_DATE = Convert.ToDateTime(priceTable.Rows[0]["Bio_START_DATE"]);
                if (startDate <= DateTime.Today)
                {
                    // End dates change only when the new start is strictly later than the newest
                    // stored one. For example, a stored start of day 5 and a new start of day 10
                    // writes day 10 as the day-5 row's Bio_END_DATE; a new start equal to day 5 writes nothing.
                    if (startDate > Bio_START_DATE)
                    {
                        string sSQL_updateModifyEnd = "UPDATE Bio_Biomass_Type_Price SET Bio_END_DATE =@Bio_END_DATE WHERE Bio_Type_Id=@Bio_Type_Id AND Bio_START_DATE=@Bio_START_DATE";
                        DbCommand dbCommand_updateModifyEnd = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL_updateModifyEnd);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand_updateModifyEnd, "Bio_Type_Id", DbType.String, typeid);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand_updateModifyEnd, "Bio_START_DATE", DbType.DateTime, Bio_START_DATE);
                        GARRERIAMain.DbMain.AddInParameter(dbCommand_updateModifyEnd, "Bio_END_DATE", DbType.DateTime, startDate);
                        int val_updateModifyEnd = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand_updateModifyEnd);
                    }
                }
            }

            // Every row of the type is set to 'N' whichever branch ran above, including the row
            // that starts at startDate.
            string sSQL_set_false = "UPDATE Bio_Biomass_Type_Price SET Status = 'N' WHERE Bio_Type_Id=@Bio_Type_Id";
            DbCommand dbCommand_set_false = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL_set_false);
            GARRERIAMain.DbMain.AddInParameter(dbCommand_set_false, "Bio_Type_Id", DbType.String, typeid);
            GARRERIAMain.DbMain.AddInParameter(dbCommand_set_false, "Bio_START_DATE", DbType.DateTime, startDate);
            int val = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand_set_false);

            // The reload keeps only the row keyed by typeid and startDate, so DataTable afterwards
            // holds that one row, or none if it is not stored.
            string sSQL_Select = TableSelect() + " WHERE  " + TableName + ".Bio_Type_Id=@Bio_Type_Id AND " + TableName + ".Bio_START_DATE=@Bio_START_DATE";
            DbCommand dbCommand_select = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL_Select);
            GARRERIAMain.DbMain.AddInParameter(dbCommand_select, "Bio_Type_Id", DbType.String, typeid);
            GARRERIAMain.DbMain.AddInParameter(dbCommand_select, "Bio_START_DATE", DbType.DateTime, startDate);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand_select, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }

        /// <summary>
        /// Statuses change only on a day when at least one row starts exactly today; on other days
        /// the method just loads the rows already marked 'Y'. On a changing day, rows of every type
        /// with an earlier start become 'N', even types with no new row. Rows starting after today
        /// keep their status. For example, if a type has rows starting on day 1 and today, the
        /// day-1 row becomes 'N' and today's row becomes 'Y'.
        /// </summary>
        public void AutoUpdateActiveByStartDate()
        {
            // DateTime.Today has a zero time part, so only starts stored at midnight today compare
            // equal.
            DateTime today_value = DateTime.Today;
            string sSQL = "SELECT Count(Bio_Type_Id) FROM Bio_Biomass_Type_Price WHERE Bio_START_DATE =@Bio_START_DATE";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "Bio_START_DATE", DbType.DateTime, today_value);
            if (Convert.ToInt32(GARRERIAMain.DbMain.ExecuteScalar(dbCommand))>0)
            {
                string sSQL_set_false = "UPDATE Bio_Biomass_Type_Price SET Status = 'N' WHERE Bio_START_DATE <@Bio_START_DATE";
            DbCommand dbCommand_set_false = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL_set_false);
            GARRERIAMain.DbMain.AddInParameter(dbCommand_set_false, "Bio_START_DATE", DbType.DateTime, today_value);

            int val = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand_set_false);

                string sSQL_set_active = "UPDATE Bio_Biomass_Type_Price SET Status = 'Y' WHERE Bio_START_DATE =@Bio_START_DATE";
                DbCommand dbCommand_set_active = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL_set_active);
                GARRERIAMain.DbMain.AddInParameter(dbCommand_set_active, "Bio_START_DATE", DbType.DateTime, today_value);
                int val1 = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand_set_active);
            }

            // The final load returns every active row of every type, with the joined lookup and
            // name columns.
            string sSQL_Select = TableSelect() + " WHERE  " + TableName + ".Status ='Y'";
            DbCommand dbCommand_select = GARRERIAMain.DbMain.GetSqlStringCommand(sSQL_Select);
            if (DataSet.Tables[TableName] != null)
            {
                DataSet.Tables[TableName].Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(dbCommand_select, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
        #endregion PhuongThuc(Methods)
    }
}
