/*
 * Keeps the Rpt_Measure_Def rows in a shared DataSet, either all rows or only the schema, together
 * with the lookup tables, and builds the field list the base class works from. AddNew and EndEdit
 * write the created and modified user, server time and machine columns. New rows carry the
 * placeholder id "Now()", which CheckBusinessRules replaces with measure_attr_info plus a
 * generated key before saving. CopyMeasureDef uses the same id format when it duplicates
 * definitions. AutoCalculateMeasure groups measures by time grain and runs
 * usp_Rpt_Aggregation_Engine for each one over a range derived from the given date, returning
 * error text rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.Common
{
	public class Rpt_Measure_Def : ObjectBase
	{
		/// <summary>
		/// Loads every row and the lookup tables first, then builds the field list.
		/// </summary>
		public Rpt_Measure_Def(GARRERIAMain ftsmain) : base(ftsmain, "Rpt_Measure_Def")
        {
            LoadData();
            LoadFields();
        }
		/// <summary>
		/// With isempty true no query runs here, so only the field list is built and DataTable is
		/// not set by this constructor.
		/// </summary>
		public Rpt_Measure_Def(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Rpt_Measure_Def")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }
        /// <summary>
        /// Works on a DataSet the caller already filled, so no query is issued.
        /// </summary>
        public Rpt_Measure_Def(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Rpt_Measure_Def")
        {
            LoadFields();
        }
        public Rpt_Measure_Def(GARRERIAMain ftsmain, DataSet ds, String tablename) : base(ftsmain, ds, tablename, "Rpt_Measure_Def")
        {
            LoadFields();
        }

        public override void LoadFields()
        {
			// The list is rebuilt on each call rather than appended to, so calling LoadFields
			// twice does not duplicate entries.
			FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "measure_id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "measure_name_eng", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "measure_name_loc", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "measure_type_id", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "measure_attr_info", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "measure_descriptions", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "formula_for_measure", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "formula_descriptions", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "formula_for_step2", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "formula_manual_auto", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "note", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "time_grain_id", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "attr1", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "attr2", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "attr3", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_by", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "created_machine", DbType.AnsiString, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_by", DbType.AnsiString, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_date", DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "modified_machine", DbType.AnsiString, true));
			// last_update is left out of the field list, yet AutoCalculateMeasure sorts on it, so
			// the loaded table must still contain that column.
			ExcludedFieldList = "last_update";
        }
        public override void LoadOtherDm()
        {
            // Lookup tables are loaded only when NoDanhmuc is false; each IndexOf check stops a
            // second load into the same DataSet from adding a table name that is already there.
            if (NoDanhmuc == false)
            {
                if (DataSet.Tables.IndexOf("dm_measure") < 0) { GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "dm_measure", "measure_id", "measure_name_loc"); }
                if (DataSet.Tables.IndexOf("dm_measure_type") < 0) { this.DataSet.Tables.Add(Dm_Measure_Type.Load(GARRERIAMain)); }
                if (DataSet.Tables.IndexOf("time_aggr_type") < 0) { this.DataSet.Tables.Add(Time_Aggr_Type.Load(GARRERIAMain)); }
                if (DataSet.Tables.IndexOf("time_grain") < 0) { this.DataSet.Tables.Add(Time_Grain.Load(GARRERIAMain)); }
            }
        }
        public override void LoadEmptyData()
        {
            // The condition 1 = 2 matches no row, so only the column schema is loaded, which is
            // enough for adding new rows.
            String SqlString = "Select * from Rpt_Measure_Def where 1 = 2 ";
            DbCommand cmdToExecute = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmdToExecute, DataSet, TableName);
            this.DataTable = DataSet.Tables[TableName];
            this.LoadOtherDm();
        }
        public override void LoadData()
        {
            // No filter is applied, so every measure definition is read, and AutoCalculateMeasure
            // later selects from this full set.
            String SqlString = "Select * from Rpt_Measure_Def "; 
            DbCommand cmdToExecute = GARRERIAMain.DbMain.GetSqlStringCommand(SqlString.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmdToExecute, DataSet, TableName);
            // DataTable must be taken from the DataSet after the load, because the load creates or
            // fills the table named TableName.
            this.DataTable = DataSet.Tables[TableName];
            this.LoadOtherDm();
        }

        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();
            String strUserId = GARRERIAMain.UserInfo.UserID;
            DateTime datetimeserver = Functions.GetDateTimeServer(GARRERIAMain);
            String strLocal_network = GARRERIAMain.UserInfo.Local_network;
            // "Now()" marks the row as still needing an id; CheckBusinessRules looks for exactly
            // this string, so any other value here is saved as the id unchanged.
            dr["measure_id"] = "Now()";
            dr["created_by"] = strUserId;
            dr["modified_by"] = strUserId;
            dr["created_date"] = datetimeserver;
            dr["modified_date"] = datetimeserver;
            dr["created_machine"] = strLocal_network;
            dr["modified_machine"] = strLocal_network;
            // New measures default to the daily grain, so AutoCalculateMeasure picks them up every
            // day unless the grain is changed.
            dr["time_grain_id"] = "D";
 
            return dr;
        }

        public override void EndEdit()
        {
            // i moves in step with the foreach, so DataTable.Rows[i] is the same row as dr.
            int i = 0;
            DateTime datetimeserver = Functions.GetDateTimeServer(GARRERIAMain);
            String strLocal_network = GARRERIAMain.UserInfo.Local_network;

            foreach (DataRow dr in DataTable.Rows)
            {
                if (IsValidRow(dr))
                {
                    
                    // Only Modified rows get new modified stamps; Added rows keep the values
                    // AddNew set, and invalid rows are skipped entirely.
                    if (dr.RowState == DataRowState.Modified)
                    {
                        DataTable.Rows[i]["modified_by"] = GARRERIAMain.UserInfo.UserID;
                        DataTable.Rows[i]["modified_date"] = datetimeserver;
                        DataTable.Rows[i]["modified_machine"] = strLocal_network;
                    }
                    dr.EndEdit();
                }
                i++;
            }
        }
        public override void CheckBusinessRules()
        {
			base.CheckBusinessRules();
            foreach (DataRow dr in DataTable.Rows)
            {

                if (dr.RowState == DataRowState.Added)
                {
                    // Only Added rows still holding the placeholder get an id; rows given an id by
                    // the caller or by CopyMeasureDef keep it.
                    if (dr["measure_id"].ToString() == "Now()")
                    {
                        String measure_attr_info = dr["measure_attr_info"].ToString();
                        // The key name includes measure_attr_info, so the key is requested
                        // separately for each attribute value. For example, with measure_attr_info
                        // "HR" and a returned key of 5, the id becomes "HR_" followed by 5
                        // formatted with ValueFormat.
                        decimal key =  Functions.GetPr_key("Rpt_Measure_Def" + measure_attr_info, GARRERIAMain);
                        string pr_key =  key.ToString(GARRERIAMain.SysCfg.FormatNumberCfg.ValueFormat);
                        dr["measure_id"] = String.Format("{0}_{1}", dr["measure_attr_info"], pr_key);
                    }

                }

            }
        }

       /// <summary>
       /// Adds nothing to the base save.
       /// </summary>
       public override void UpdateData() 
       {
           base.UpdateData();
       }

       /// <summary>
       /// Adds one row per source row, with audit columns stamped by AddNew, then saves once. Only
       /// the listed columns are copied; attr1, attr3 and formula_manual_auto keep the new row's
       /// defaults. It returns an empty string on success or the exception message on failure.
       /// </summary>
       public String CopyMeasureDef(DataTable sourceMeasureDef)
       {
           try
           {
               String strUserId = GARRERIAMain.UserInfo.UserID;
               DateTime datetimeserver = Functions.GetDateTimeServer(GARRERIAMain);
               String strLocal_network = GARRERIAMain.UserInfo.Local_network;

               foreach (DataRow row in sourceMeasureDef.Rows)
               {
                   DataRow newRow = this.AddNew();
                   // The id is built here in the same "attr_key" form that CheckBusinessRules
                   // uses, so the placeholder is replaced before saving and CheckBusinessRules
                   // leaves the row alone.
                   newRow["measure_id"] = String.Format("{0}_{1}", String.Format("{0}", row["measure_attr_info"]), Functions.GetPr_key("Rpt_Measure_Def" + row["measure_attr_info"].ToString(), GARRERIAMain).ToString(GARRERIAMain.SysCfg.FormatNumberCfg.ValueFormat));
                   newRow["measure_name_eng"] = row["measure_name_eng"];
                   newRow["measure_name_loc"] = row["measure_name_loc"];
                   newRow["measure_type_id"] = row["measure_type_id"];
                   newRow["measure_attr_info"] = row["measure_attr_info"];
                   newRow["measure_descriptions"] = row["measure_descriptions"];
                   newRow["formula_for_measure"] = row["formula_for_measure"];
                   newRow["formula_descriptions"] = row["formula_descriptions"];
                   newRow["formula_for_step2"] = row["formula_for_step2"];
                   newRow["note"] = row["note"];
                   // This overwrites the "D" default from AddNew with the source row's grain.
                   newRow["time_grain_id"] = row["time_grain_id"];
                   newRow["attr2"] = row["attr2"];
               }

               // The save happens only after every source row has been added, so an exception
               // while adding rows skips the save and returns the message.
               UpdateData();
               return "";
           }
           catch (Exception ex)
           {
               return ex.Message;
           }

       }


       /// <summary>
       /// Runs the aggregation stored procedure for one measure and range. It returns an empty
       /// string on success or the exception message, so callers check the string instead of
       /// catching exceptions.
       /// </summary>
       public String UspRptAggregationEngine(DateTime fromDate, DateTime toDate, string targetMeasureId , string timeGrainType, string measureGroup = null)
       {
           try
           {
               DbCommand cmdToExecute = this.GARRERIAMain.DbMain.GetStoredProcCommand("usp_Rpt_Aggregation_Engine");
               GARRERIAMain.DbMain.AddInParameter(cmdToExecute, "@fromDate", DbType.DateTime, fromDate);
               GARRERIAMain.DbMain.AddInParameter(cmdToExecute, "@toDate", DbType.DateTime, toDate);
               // measureGroup is sent only when it is non-empty; otherwise the parameter is left
               // off the command.
               if (!string.IsNullOrEmpty(measureGroup))
               {
                   GARRERIAMain.DbMain.AddInParameter(cmdToExecute, "@measureGroup", DbType.AnsiString, measureGroup);
               }
               GARRERIAMain.DbMain.AddInParameter(cmdToExecute, "@measureId", DbType.AnsiString, targetMeasureId);
               GARRERIAMain.DbMain.AddInParameter(cmdToExecute, "@timeGrainType", DbType.AnsiString, timeGrainType);
               // The affected-row count is not used; success is shown only by the empty return
               // value.
               int i = GARRERIAMain.DbMain.ExecuteNonQuery(cmdToExecute);
               return ""; 
           }
           catch (Exception ex)
           {
               return ex.Message;
           }

       }

       public String AutoCalculateMeasure(DateTime date)
       {
           try
           {

               // Works on the rows already loaded into the DataSet, so measures added or changed
               // in the database after the load are not seen.
               DataTable dt =  this.DataSet.Tables[this.TableName];
               // Each grain's rows are sorted by last_update; the second sort key is the same for
               // every row in a group, so in practice only last_update sets the order.
               var dtDayMeasureDef = from c in dt.Select("time_grain_id = 'D' ").AsEnumerable()
                                     orderby c["last_update"], c["time_grain_id"]
                                      select c;

               var dtWeeklyMeasureDef = from c in dt.Select("time_grain_id = 'W' ").AsEnumerable()
                                      orderby c["last_update"], c["time_grain_id"]
                                        select c;

               var dtMonthyMeasureDef = from c in dt.Select("time_grain_id = 'M' ").AsEnumerable()
                                      orderby c["last_update"], c["time_grain_id"]
                                        select c;

               var dtQuaterlyMeasureDef = from c in dt.Select("time_grain_id = 'Q' ").AsEnumerable()
                                        orderby c["last_update"], c["time_grain_id"]
                                          select c;

               // Weekly measures run on Mondays over the seven days ending that day, for example
               // from the previous Tuesday through Monday.
               bool isMonday = date.DayOfWeek == DayOfWeek.Monday;
               // This is true only on the last day of the date's month. For a month of 30 days,
               // day 30 qualifies and the range runs from day 1 to day 30.
               bool isEndDateMonthOf = date.Date == new DateTime(date.Year ,date.Month ,DateTime.DaysInMonth(date.Year, date.Month));
               // Only June 30 of the date's year matches, so the Q measures run on that day over
               // January 1 to June 30.
               bool isEndDateQuaterOf = date.Date == new DateTime(date.Year ,6 , 30);

               // Each call returns an error message instead of throwing, and the messages are
               // collected and returned, so one failing measure does not stop the remaining ones.
               List<string> errors = new List<string>();
               // Daily measures always run, for the single day given as both from and to.
               foreach (var prow in dtDayMeasureDef)
               {
                   string result = this.UspRptAggregationEngine(date, date, prow["measure_id"].ToString(), "D");
                   if (!string.IsNullOrEmpty(result)) errors.Add(result);
               }

               if (isMonday)
               {
                   DateTime fDate = date.AddDays(-6);
                   DateTime tDate = date;
                   foreach (var prow in dtWeeklyMeasureDef)
                   {
                       string result = this.UspRptAggregationEngine(fDate, tDate, prow["measure_id"].ToString(), "W");
                       if (!string.IsNullOrEmpty(result)) errors.Add(result);
                   }
               }
               
               if (isEndDateMonthOf)
               {
                   DateTime fDate = new DateTime(date.Year, date.Month, 1);
                   DateTime tDate = date;
                   foreach (var prow in dtMonthyMeasureDef)
                   {
                       string result = this.UspRptAggregationEngine(fDate, tDate, prow["measure_id"].ToString(), "M");
                       if (!string.IsNullOrEmpty(result)) errors.Add(result);
                   }
               }

               if (isEndDateQuaterOf)
               {
                   DateTime fDate = new DateTime(date.Year, 1, 1);
                   DateTime tDate = date;
                   foreach (var prow in dtQuaterlyMeasureDef)
                   {
                       string result = this.UspRptAggregationEngine(fDate, tDate, prow["measure_id"].ToString(), "Q");
                       if (!string.IsNullOrEmpty(result)) errors.Add(result);
                   }
               }


               // Messages are joined one per line, so an empty result means every call succeeded.
               return string.Join(Environment.NewLine, errors);
           }
           catch (Exception ex)
           {
               // Reached only for failures outside the per-measure calls, such as a filter or sort
               // on a column the table lacks.
               return ex.Message;
           }

       }

	}
}
