/*
 * Loads, edits and checks versioned work-shift definitions, each keyed by shift_id and
 * effective_date. It also offers static helpers that turn a shift row into concrete clock times
 * for a work day. Instances follow the ObjectBase flow: a constructor loads rows and the field
 * list, and LoadOtherDm pulls the related Hr_shiftBreak_Ext table into the same DataSet.
 * UpdateData normalises flag columns before the base class saves, and CheckBusinessRules rejects
 * rows without a shift id. The static methods work on DataTables, DataViews or DataRows passed in,
 * or query the database through GARRERIAMain.DbMain. They resolve which shift applies to an
 * organization or employee and which version is in force on a date.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public class Hr_Shift_V2 : ObjectBase
    {
        #region Contructor
        /// <summary>
        /// Full load: queries the rows for the current filter, then builds the field list and loads
        /// the break table.
        /// </summary>
        public Hr_Shift_V2(GARRERIAMain ftsmain):base(ftsmain,"Hr_Shift_V2")
        {
            LoadData(); 
            LoadFields(); 
            LoadOtherDm(); 
        }
        /// <summary>
        /// With isempty true the row query is skipped, so the object starts with no shift rows, but
        /// the fields and the break table are still prepared.
        /// </summary>
        public Hr_Shift_V2(GARRERIAMain ftsmain,bool isempty):base(ftsmain,"Hr_Shift_V2")
        {
            if(!isempty)
                LoadData(); 
            LoadFields(); 
            LoadOtherDm(); 
        }
        /// <summary>
        /// Wraps a DataSet the caller already filled, so no shift query runs here.
        /// </summary>
        public Hr_Shift_V2(GARRERIAMain ftsmain, DataSet ds):base(ftsmain,ds,"Hr_Shift_V2")
        {
            LoadFields(); 
            LoadOtherDm(); 
        }
        /// <summary>
        /// Used with a caller-chosen table name; only the field list is built, and
        /// Hr_shiftBreak_Ext is not loaded.
        /// </summary>
        public Hr_Shift_V2(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Hr_Shift_V2")
        {
            LoadFields(); 
        }
        #endregion
        #region Function LoadField,LoadDataByID,SetRole,CheckBusinessRules,UpdateData,LoadData,HasParent,GetValue,AddNew,RefreshDm
        #region function LoadFields
        public override void LoadFields()
        {
			// Rebuilt from scratch on each call, so calling it again does not duplicate entries.
			// Each entry pairs a column name with its DbType; the final flag is false for the
			// boolean columns other than is_lock and true for all the rest.
			base.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"sh_start",System.Data.DbType.DateTime,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"shift_id",System.Data.DbType.String,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"sh_end",System.Data.DbType.DateTime,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"effective_date",System.Data.DbType.DateTime,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"lunch_out",System.Data.DbType.DateTime,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"start_morning",System.Data.DbType.DateTime,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"end_morning",System.Data.DbType.DateTime,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"start_afternoon",System.Data.DbType.DateTime,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"end_afternoon",System.Data.DbType.DateTime,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"lunch_in",System.Data.DbType.DateTime,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"is_lot",System.Data.DbType.Boolean,false));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"hour_lot",System.Data.DbType.Double,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"is_night_shift",System.Data.DbType.Boolean,false));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"main_date_in_night",System.Data.DbType.Int16,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"is_new_day",System.Data.DbType.Boolean,false));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"is_next_day",System.Data.DbType.Boolean,false));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"is_non",System.Data.DbType.Boolean,false));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"limit_start",System.Data.DbType.DateTime,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"limit_end",System.Data.DbType.DateTime,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"limit_time",System.Data.DbType.Int16,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"link_id",System.Data.DbType.String,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"cost_scale",System.Data.DbType.Double,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"is_alloc_salary",System.Data.DbType.Boolean,false));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"description",System.Data.DbType.String,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"is_lock",System.Data.DbType.Boolean,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"create_date",System.Data.DbType.DateTime,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"create_id",System.Data.DbType.String,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"last_update",System.Data.DbType.DateTime,true));
			base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName,"update_id",System.Data.DbType.String,true));
			// Comma-separated with no spaces: the four audit columns for creation and last change,
			// read by the base class.
			base.ExcludedFieldList = "create_date,create_id,last_update,update_id";
        }
        #endregion

        #region "Function LoadDataByID"
        /// <summary>
        /// Loads one shift version into this object's own table, replacing what it held. The
        /// organization filter always comes from the logged-in user. A null shift_id matches every
        /// shift through the IS NULL branch, while a supplied effective_date must equal the stored
        /// value exactly, time of day included.
        /// </summary>
        public void LoadDataByID_2(string shift_id, DateTime effective_date)
        {

            string sqlcommand = "SELECT * FROM [Hr_Shift_V2] WHERE 1 = 1";

            //Điều kiện lọc theo tổ chức
            sqlcommand += " AND [organization_id] = @organization_id";

            sqlcommand += " AND ([shift_id] = @shift_id OR @shift_id IS NULL)";
            sqlcommand += " AND ([effective_date] = @effective_date OR @effective_date IS NULL)";

            // Cleared first so the table holds only the rows of this query.
            if (this.DataTable != null)
                this.DataTable.Clear();
            DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, this.GARRERIAMain.UserInfo.OrganizationID);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "shift_id", DbType.String, shift_id);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "effective_date", DbType.DateTime, effective_date);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Re-read from the DataSet since the load may have created the table; LoadOtherDm then
            // loads the break table only if it is still missing.
            this.DataTable = this.DataSet.Tables[TableName];
            LoadOtherDm();
        }
        #endregion

        public override void SetRole()
        {
            // IsCheckSecurityNew picks which of two permission schemes guards this table; only the
            // matching field is set.
            if (GARRERIAMain.IsCheckSecurityNew)
                this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_HR_SHIFT_V2;
            else
                this.GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.HR_SHIFT_V2;
        }

        #region function LoadOtherDm
        public override void LoadOtherDm()
        {
            // IndexOf returns -1 when the DataSet has no such table, so the break table is loaded
            // once and then kept, using the same Condittion filter as the shift query. RefreshDm
            // is the way to reload it.
            if(this.DataSet.Tables.IndexOf("Hr_shiftBreak_Ext") < 0)
				GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet,"Hr_shiftBreak_Ext",Condittion);
        }
        #endregion

        #region function RefreshDm
        public override void RefreshDm()
		{
            // Reloads the break table on every call, whether or not it is already present.
            GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_shiftBreak_Ext", Condittion);
		}
        #endregion

        #region Function
        public override DataRow AddNew()
        {
            // Defaults for a new shift: limit_time 0, unlocked, main_date_in_night 1, link_id 0
            // and cost_scale 100. EndEdit commits these values into the row.
            DataRow row = base.AddNew();
            row["limit_time"] = 0;
            row["is_lock"] = 0;
            row["main_date_in_night"] = 1;
            row["link_id"] = 0;
            row["cost_scale"] = 100;
            row.EndEdit();

            return row;
        }

        public override void LoadData()
        {
            // Starting with 1 = 1 lets every later clause begin with AND. Condittion and the
            // organization filter are pasted in as raw SQL text, so each must already be a valid
            // SQL condition.
            string sqlCondition = "SELECT * FROM [Hr_Shift_V2] WHERE 1 = 1";

            // Four cases. When Condittion is non-empty, it is joined with GetOrganizationFilter if
            // IsOrganizationFilter is set, and with the IdManager string for this table and the
            // user's organization otherwise. When Condittion is empty, the same two filters are
            // used alone. An organization clause is added in every case.
            if (this.Condittion.Length > 0)
                if (this.IsOrganizationFilter)
                {
                    sqlCondition += " AND " + Condittion + " AND " + GetOrganizationFilter();
                }
                else
                {
                    sqlCondition += " AND " + Condittion + " AND " + this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID);
                }
            else if (this.IsOrganizationFilter)
                sqlCondition += " AND " + GetOrganizationFilter();
            else
                sqlCondition += " AND " + this.GARRERIAMain.IdManager.GetStringValue(this.TableNameOrig, this.GARRERIAMain.UserInfo.OrganizationID);

            // Rows are sorted by IdField only when one is set; otherwise row order is left to the
            // database.
            if (this.IdField.Length > 0)
                sqlCondition += " ORDER BY " + this.IdField;

            if (this.DataTable != null)
                this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCondition), this.DataSet, this.TableName);
        }

        public override void UpdateData()
        {
            // Normalises the flag columns on every non-deleted row. The day flags form a chain
            // date_in_y, date_in_n, is_next_day, date_in_k: a set flag forces all later ones in
            // the chain to 1. For example, date_in_n = 1 gives is_next_day = 1 and date_in_k = 1,
            // and date_in_y is left as it was.
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because reading a field of a deleted DataRow throws.
                if (row.RowState != DataRowState.Deleted)
                {
                    if (Convert.ToBoolean(row["date_in_y"]))
                    {
                        row["date_in_n"] = 1;
                        row["is_next_day"] = 1;
                        row["date_in_k"] = 1;
                        row.EndEdit();
                    }
                    else if (Convert.ToBoolean(row["date_in_n"]))
                    {
                        row["is_next_day"] = 1;
                        row["date_in_k"] = 1;
                        row.EndEdit();
                    }
                    else if (Convert.ToBoolean(row["is_next_day"]))
                    {
                        row["date_in_k"] = 1;
                        row.EndEdit();
                    }
                    // is_lot and is_new_day exclude each other, and both clear is_alloc_salary.
                    // The is_lot check runs first, so a row with both set keeps is_lot and loses
                    // is_new_day, and the is_new_day block below then does not fire. Swapping the
                    // two blocks would make is_new_day win instead.
                    if (Convert.ToBoolean(row["is_lot"]))
                    {
                        row["is_new_day"] = 0;
                        row["is_alloc_salary"] = 0;
                        row.EndEdit();
                    }
                    // Also clears is_non, which the is_lot branch leaves alone.
                    if (Convert.ToBoolean(row["is_new_day"]))
                    {
                        row["is_non"] = 0;
                        row["is_lot"] = 0;
                        row["is_alloc_salary"] = 0;
                        row.EndEdit();
                    }
                }
            }
            // Saving happens only after every row has been normalised.
            base.UpdateData();
        }

        public override void CheckBusinessRules()
        {
            // Base rules run before the shift-id check.
            base.CheckBusinessRules();
            // i counts every row, deleted ones included, so it matches the row's position in
            // DataTable.Rows. It is passed with message code 15134 to point at the offending row.
            int i = 0;
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    #region check ten la bat buoc
                    // Whitespace-only ids count as empty because of Trim, and a DBNull value also
                    // gives an empty string here.
                    if (row["shift_id"].ToString().Trim() == "")
                    {
                        GARRERIA.Base.Systems.GARRERIAException GARRERIAError = new GARRERIA.Base.Systems.GARRERIAException(null, "15134" , TableName , "shift_id" , i);
                        throw GARRERIAError;
                    }
                    #endregion
                }
                i = i + 1;
            }
        }
        #endregion
        #endregion

        #region function BACKEND

        /// <summary>
        /// Anchors a shift's clock times to a work date and writes them back into the row. Only the
        /// hour and minute of each stored time are kept; seconds and the stored date are dropped.
        /// sh_start and limit_start always fall on date_work. sh_end, lunch_out, lunch_in and
        /// limit_end move forward by date_in_y, date_in_n, is_next_day and date_in_k days. Example:
        /// work date D, sh_end 06:00 and date_in_y 1 give D+1 06:00.
        /// </summary>
        public static void Sort_TimeInOut(ref DataRow row, DateTime date_work)
        {
            DateTime time_start = Convert.ToDateTime(row["sh_start"]);
            DateTime time_end = Convert.ToDateTime(row["sh_end"]);
            DateTime time_lunch_out = Convert.ToDateTime(row["lunch_out"]);
            DateTime time_lunch_in = Convert.ToDateTime(row["lunch_in"]);
            DateTime limit_start = Convert.ToDateTime(row["limit_start"]);
            DateTime limit_end = Convert.ToDateTime(row["limit_end"]);
            // The flags are read as numbers and used as day counts, so a value of 2 would add two
            // days.
            Int16 date_in_y = Convert.ToInt16(row["date_in_y"]);
            Int16 date_in_n = Convert.ToInt16(row["date_in_n"]);
            Int16 date_in_h = Convert.ToInt16(row["is_next_day"]);
            Int16 date_in_k = Convert.ToInt16(row["date_in_k"]);

            //new value
            DateTime time_start_1 = date_work.Date.AddHours(time_start.Hour).AddMinutes(time_start.Minute);
            DateTime time_end_1 = date_work.Date.AddDays(date_in_y).AddHours(time_end.Hour).AddMinutes(time_end.Minute);
            DateTime time_lunch_out_1 = date_work.Date.AddDays(date_in_n).AddHours(time_lunch_out.Hour).AddMinutes(time_lunch_out.Minute);
            DateTime time_lunch_in_1 = date_work.Date.AddDays(date_in_h).AddHours(time_lunch_in.Hour).AddMinutes(time_lunch_in.Minute);
            DateTime limit_start_1 = date_work.Date.AddHours(limit_start.Hour).AddMinutes(limit_start.Minute);
            DateTime limit_end_1 = date_work.Date.AddDays(date_in_k).AddHours(limit_end.Hour).AddMinutes(limit_end.Minute);
            row["sh_start"] = time_start_1;
            row["sh_end"] = time_end_1;
            row["lunch_out"] = time_lunch_out_1;
            row["lunch_in"] = time_lunch_in_1;
            row["limit_start"] = limit_start_1;
            row["limit_end"] = limit_end_1;
            row.EndEdit();
        }
        /// <summary>
        /// Walks the comma-separated chain of parent organizations and stops at the first one that
        /// has a row in hr_prOrg_shift; that org id goes to pr_organ_has_shift. If the row is not
        /// multiple-shift, its fixed shift_id is returned. If it is multiple-shift with
        /// is_one_shift, is_allow_auto_calc is set and an empty id returned. If it is
        /// multiple-shift with is_foreach_employee, is_foreach_employee is set and an empty id
        /// returned. Otherwise the shift comes from hr_shift_plan for that org and date_eff.
        /// </summary>
        public static string GetShiftId_2(DataView hr_prOrg_shift, DataTable hr_shift_plan, string list_parent_pr_org_id, string pr_organization_id, DateTime date_eff
            , out string pr_organ_has_shift, out bool is_multiple_shift, out bool is_foreach_employee, out bool is_allow_auto_calc)
        {
            try
            {
                string shiftId = string.Empty;
                is_multiple_shift = false;
                is_foreach_employee = false;
                is_allow_auto_calc = false;
                pr_organ_has_shift = string.Empty;
                if (list_parent_pr_org_id != null)
                {
                    // Lists of three characters or fewer return an empty id, with every out value
                    // left empty or false.
                    if (list_parent_pr_org_id.Length > 3)
                    {
                        string[] arr = list_parent_pr_org_id.Split(',');
                        // The loop ends at arr.Length - 1, so the element after the last comma is
                        // not looked up.
                        for (int i = 0; i < arr.Length - 1; i++)
                        {
                            // RowFilter stays set on the caller's view after return, so the view
                            // remains filtered to the last org checked.
                            hr_prOrg_shift.RowFilter = "pr_organization_id = '" + arr[i] + "'";
                            if (hr_prOrg_shift != null)
                            {
                                if (hr_prOrg_shift.Count > 0)
                                {
                                    pr_organ_has_shift = arr[i];
                                    if (Convert.ToBoolean(hr_prOrg_shift[0]["is_multiple_shift"]))
                                    {
                                        is_multiple_shift = true;
                                        if (!Convert.ToBoolean(hr_prOrg_shift[0]["is_one_shift"]))
                                        {
                                            if (Convert.ToBoolean(hr_prOrg_shift[0]["is_foreach_employee"]))
                                            {
                                                is_foreach_employee = true;
                                                shiftId = string.Empty;
                                            }
                                            else
                                                shiftId = Hr_Shift_Plan.GetShift_Info(hr_shift_plan, arr[i], string.Empty, date_eff, false);
                                        }
                                        else
                                            is_allow_auto_calc = true;
                                    }
                                    else if (hr_prOrg_shift[0]["shift_id"].ToString().Length > 0)
                                        shiftId = hr_prOrg_shift[0]["shift_id"].ToString().Replace("'", "");

                                    // Returns on the first org that has a row, even when that row
                                    // yields an empty id. A fixed shift id arrives here with any
                                    // single quotes removed.
                                    return shiftId;
                                }
                            }
                        }
                        return shiftId;
                    }
                }

                return shiftId;
            }
            catch (GARRERIAException fe)
            {
                throw fe;
            }
        }
        /// <summary>
        /// Delegates to Hr_Shift_Plan.GetShift_Info for one employee, passing one_em_one_row
        /// through unchanged.
        /// </summary>
        public static string GetShiftId_Each_Em(DataTable hr_shift_plan, string pr_organization_id, string employee_id, DateTime date_eff, bool one_em_one_row)
        {
            try
            {
                return Hr_Shift_Plan.GetShift_Info(hr_shift_plan, pr_organization_id, employee_id, date_eff, one_em_one_row);
            }
            catch (GARRERIAException fe)
            {
                throw fe;
            }
        }
        /// <summary>
        /// Linear scan with an exact, case-sensitive string match. The first match wins, and null
        /// means no row has that id, so callers must check before use.
        /// </summary>
        public static DataRow GetShiftRow_3(DataTable hr_shift_v2, string shift_id)
        {
            try
            {
                foreach (DataRow row in hr_shift_v2.Rows)
                {
                    if (row["shift_id"].ToString().Equals(shift_id))
                        return row;
                }

                return null;
            }
            catch (GARRERIAException fe)
            {
                throw fe;
            }
        }
        /// <summary>
        /// Returns the six stored times in fixed index order: start, end, lunch out, lunch in,
        /// limit start and limit end, adjusted as below.
        /// </summary>
        public static DateTime[] GetTime_Of_Shift(DataRow row_hr_shift_v2, bool calc_shift_night_to_date_in)
        {
            try
            {
                DateTime[] times = new DateTime[6];
                times[0] = Convert.ToDateTime(row_hr_shift_v2["sh_start"]);
                times[1] = Convert.ToDateTime(row_hr_shift_v2["sh_end"]);
                times[2] = Convert.ToDateTime(row_hr_shift_v2["lunch_out"]);
                times[3] = Convert.ToDateTime(row_hr_shift_v2["lunch_in"]);
                times[4] = Convert.ToDateTime(row_hr_shift_v2["limit_start"]);
                times[5] = Convert.ToDateTime(row_hr_shift_v2["limit_end"]);

                // xử lí trường hợp ca lặp lại
                if (times[0].CompareTo(times[1]) == 0)
                {
                    switch (times[0].Minute)
                    {
                        case 0:
                            switch (times[0].Hour)
                            {
                                case 0:
                                    double _TimeGermination = Convert.ToDouble(row_hr_shift_v2["hour_lot"]);
                                    if (_TimeGermination > 0)
                                    {
                                        times[0] = times[0].AddHours(_TimeGermination / 2);
                                        times[1] = times[1].AddHours(-_TimeGermination / 2);
                                    }
                                    break;
                            }
                            break;
                    }
                }

                // When calc_shift_night_to_date_in is false and the row is a night shift, start
                // and end move to the next day. Each other time also moves a day when its flag is
                // set: lunch out by date_in_y, lunch in by date_in_n, limit start by is_next_day,
                // and limit end by date_in_k.
                if (!calc_shift_night_to_date_in)
                    if (Convert.ToBoolean(row_hr_shift_v2["is_night_shift"]))
                    {
                        times[0] = times[0].AddDays(1);
                        times[1] = times[1].AddDays(1);

                        if (Convert.ToBoolean(row_hr_shift_v2["date_in_y"]))
                            times[2] = times[2].AddDays(1);
                        if (Convert.ToBoolean(row_hr_shift_v2["date_in_n"]))
                            times[3] = times[3].AddDays(1);
                        if (Convert.ToBoolean(row_hr_shift_v2["is_next_day"]))
                            times[4] = times[4].AddDays(1);
                        if (Convert.ToBoolean(row_hr_shift_v2["date_in_k"]))
                            times[times.Length - 1] = times[times.Length - 1].AddDays(1);
                    }

                return times;
            }
            catch (GARRERIAException fe)
            {
                // Errors are logged before being rethrown. Only GARRERIAException is caught, so
                // other exceptions, such as converting a DBNull value, pass through unlogged.
                ExceptionManager.SaveLogError("Hr_Shift_V2, GetTime_Of_Shift", fe);
                throw fe;
            }

        }
        /// <summary>
        /// Same computation as GetTime_Of_Shift, but it returns a seven-slot array with the six
        /// stored times in slots 0 to 5, and rethrows without logging.
        /// </summary>
        public static DateTime[] GetTime_Of_LOT(DataRow row_hr_shift_v2, bool calc_shift_night_to_date_in)
        {
            try
            {
                DateTime[] times = new DateTime[7];
                times[0] = Convert.ToDateTime(row_hr_shift_v2["sh_start"]);
                times[1] = Convert.ToDateTime(row_hr_shift_v2["sh_end"]);
                times[2] = Convert.ToDateTime(row_hr_shift_v2["lunch_out"]);
                times[3] = Convert.ToDateTime(row_hr_shift_v2["lunch_in"]);
                times[4] = Convert.ToDateTime(row_hr_shift_v2["limit_start"]);
                times[5] = Convert.ToDateTime(row_hr_shift_v2["limit_end"]);

                // xử lí trường hợp ca lặp lại
                if (times[0].CompareTo(times[1]) == 0)
                {
                    switch (times[0].Minute)
                    {
                        case 0:
                            switch (times[0].Hour)
                            {
                                case 0:
                                    double _TimeGermination = Convert.ToDouble(row_hr_shift_v2["hour_lot"]);
                                    if (_TimeGermination > 0)
                                    {
                                        times[0] = times[0].AddHours(_TimeGermination / 2);
                                        times[1] = times[1].AddHours(-_TimeGermination / 2);
                                    }
                                    break;
                            }
                            break;
                    }
                }

                if (!calc_shift_night_to_date_in)
                    if (Convert.ToBoolean(row_hr_shift_v2["is_night_shift"]))
                    {
                        times[0] = times[0].AddDays(1);
                        times[1] = times[1].AddDays(1);

                        if (Convert.ToBoolean(row_hr_shift_v2["date_in_y"]))
                            times[2] = times[2].AddDays(1);
                        if (Convert.ToBoolean(row_hr_shift_v2["date_in_n"]))
                            times[3] = times[3].AddDays(1);
                        if (Convert.ToBoolean(row_hr_shift_v2["is_next_day"]))
                            times[4] = times[4].AddDays(1);
                        if (Convert.ToBoolean(row_hr_shift_v2["is_next_day"]))
                            times[times.Length - 1] = times[times.Length - 1].AddDays(1);
                    }

                return times;
            }
            catch (GARRERIAException fe)
            {
                throw fe;
            }
        }
        /// <summary>
        /// Scans the passed table for the first row with that exact shift_id. If none is found,
        /// both outs are today's date at midnight and the result is false, so callers should check
        /// the return value before using the times.
        /// </summary>
        public static bool GetShift_LimitInfo(DataTable hr_shift_v2, string shift_id, out DateTime limit_start, out DateTime limit_end)
        {
            try
            {
                foreach (DataRow row in hr_shift_v2.Rows)
                {
                    if (row["shift_id"].ToString().Equals(shift_id))
                    {
                        limit_start = Convert.ToDateTime(row["limit_start"]);
                        limit_end = Convert.ToDateTime(row["limit_end"]);
                        return true;
                    }
                }
                limit_start = DateTime.Today;
                limit_end = DateTime.Today;
                return false;
            }
            catch (GARRERIAException fe)
            {
                throw fe;
            }
        }
        /// <summary>
        /// Database variant: both outs start as the current time and keep it whenever false is
        /// returned. A null shift_id matches any shift, and when several rows match only the first
        /// row returned is used. Exceptions are logged and swallowed, so a failed query looks the
        /// same as no match.
        /// </summary>
        public static bool GetShift_LimitInfo(GARRERIAMain ftsmain, string shift_id, DateTime effective_date, out DateTime limit_start, out DateTime limit_end)
        {
            limit_start = DateTime.Now;
            limit_end = DateTime.Now;
            try
            {
                string sql = "SELECT * FROM [Hr_Shift_V2] WHERE ([shift_id] = @shift_id  OR @shift_id IS NULL)" +
                        " AND ([effective_date] = @effective_date OR @effective_date IS NULL)";

                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, "shift_id", DbType.String, shift_id);
                ftsmain.DbMain.AddInParameter(cmd, "effective_date", DbType.DateTime, effective_date);

                DataTable hr_shift_v2 = ftsmain.DbMain.LoadDataTable(cmd, "Hr_Shift_V2");

                if (hr_shift_v2 != null)
                    if (hr_shift_v2.Rows.Count > 0)
                    {
                        limit_start = Convert.ToDateTime(hr_shift_v2.Rows[0]["limit_start"]);
                        limit_end = Convert.ToDateTime(hr_shift_v2.Rows[0]["limit_end"]);
                        return true;
                    }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Hr_Shift_V2, GetShift_LimitInfo", ex);
            }
            return false;
        }

        /// <summary>
        /// Returns true whenever a row exists for the exact shift_id and effective_date; the row's
        /// is_next_day value is not read here. Exceptions are rethrown.
        /// </summary>
        public static bool GetShift_IsNextDay(GARRERIAMain ftsmain, string shift_id, DateTime effective_date)
        {
            try
            {
                // BuildParameterName supplies the provider's parameter marker so the names in the
                // text match the parameters added below.
                string strSql = "SELECT * FROM [Hr_Shift_V2] WHERE ([shift_id] = " + ftsmain.BuildParameterName("shift_id") +
                        ") AND ([effective_date] = " + ftsmain.BuildParameterName("effective_date") + ")";

                DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSql);
                ftsmain.DbMain.AddInParameter(cmd, "shift_id", DbType.String, shift_id);
                ftsmain.DbMain.AddInParameter(cmd, "effective_date", DbType.DateTime, effective_date);

                DataTable hr_shift_v2 = ftsmain.DbMain.LoadDataTable(cmd, "Hr_Shift_V2");

                if (hr_shift_v2 != null)
                    if (hr_shift_v2.Rows.Count > 0)
                        return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }

        /// <summary>
        /// Table variant: returns is_next_day of the first row with that shift_id. It returns false
        /// both when the flag is off and when no row matches.
        /// </summary>
        public static bool GetShift_IsNextDay(DataTable hr_shift_v2, string shift_id)
        {
            try
            {
                foreach (DataRow row in hr_shift_v2.Rows)
                {
                    if (row["shift_id"].ToString().Equals(shift_id))
                        return Convert.ToBoolean(row["is_next_day"]);
                }

                return false;
            }
            catch (GARRERIAException fe)
            {
                throw fe;
            }
        }

        /// <summary>
        /// Finds the version of a shift in force on dateView: the latest effective_date not after
        /// it. Example: with versions effective on day 1 and day 15 of a month and dateView on day
        /// 10, day 1 is returned. When no version starts on or before dateView, MAX yields NULL,
        /// read back as DBNull, and today's date is returned. Errors are logged and also end in
        /// today's date.
        /// </summary>
        public static DateTime GetEffectiveDate(GARRERIAMain garreriaMain, string shiftId, DateTime dateView)
        {
            try
            {
                // WITH(NOLOCK) is a SQL Server hint that reads without taking shared locks, so
                // uncommitted changes may be seen.
                string strSql = "SELECT MAX([effective_date]) FROM [Hr_Shift_V2] WITH(NOLOCK) WHERE [shift_id] = " + garreriaMain.BuildParameterName("shift_id") +
                    " AND [effective_date] <= " + garreriaMain.BuildParameterName("dateView");

                DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(strSql);
                garreriaMain.DbMain.AddInParameter(cmd, "shift_id", DbType.String, shiftId);
                garreriaMain.DbMain.AddInParameter(cmd, "dateView", DbType.DateTime, dateView);

                object resDate = garreriaMain.DbMain.ExecuteScalar(cmd);
                if (resDate != null)
                {
                    if (resDate != DBNull.Value)
                        return Convert.ToDateTime(resDate);
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Hr_Shift_V2, GetShift_LimitInfo", ex);
            }
            return DateTime.Today;
        }

        #endregion
    }
}
