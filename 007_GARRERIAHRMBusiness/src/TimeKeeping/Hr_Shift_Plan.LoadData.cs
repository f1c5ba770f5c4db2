/*
 * Loads the shift plan for the TKDate_From to TKDate_To window into DataTable and then reshapes it
 * in memory. It first reads the saved plan rows, plus the previous month's rows into the
 * "Hr_Shift_Plan" table, which supply the shift code of the day before TKDate_From. It then prunes
 * and adds rows according to the units returned by Hr_Pr_Org_Shift.GetOrg_Is_Multiple_Shift. Next
 * it loads periods, the period summary and time-work data, drops employees who have left, and
 * annotates each row with check times or time-work ranges. It finishes with UpdateData and
 * AcceptChanges on DataTable and DataSet. The three private helpers build parameterised IN lists
 * for the queries.
 */
using System;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Hr_Shift_Plan : ObjectBase
    {
        #region LoadData
        /// <summary>
        /// Does real work only when TKDate_From differs from TKDate_To. Otherwise it only accepts
        /// pending changes on the current tables. Any exception is rethrown to the caller. It
        /// relies on DataSet already holding "Hr_Pr_Org_Shift", and it sets _IsReadOnly and Period
        /// as side effects that the rest of the class reads.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // When both dates are equal nothing is reloaded, and the method goes straight to
                // the AcceptChanges calls at the end.
                if (TKDate_From.CompareTo(TKDate_To) != 0)
                {
                    // The read-only flag depends only on whether TKDate_From is locked. It is set
                    // before any loading, so it is set even if a later step throws.
                    if (Check_LockData(TKDate_From))
                    {
                        _IsReadOnly = true;
                    }
                    else
                        _IsReadOnly = false;
                    // Clearing first means LoadDataSet below fills an empty table and does not
                    // merge with rows left from an earlier call.
                    if (DataTable != null)
                        DataTable.Clear();
                    string Sql = "SELECT a.*";
                    // Each Hr_Pr_Org_Shift row adds its TKNote text as one more select expression,
                    // appended exactly as stored. "Hr_Pr_Org_Shift" must already be in DataSet, or
                    // indexing its Rows throws.
                    foreach (DataRow drPr in DataSet.Tables["Hr_Pr_Org_Shift"].Rows)
                    {
                        Sql += ", " + drPr["TKNote"].ToString();
                    }
                    // Keeps plan rows that start inside the window and end no later than
                    // TKDate_To. For example, with the window 1..31 of a month, a row spanning
                    // 5..20 is loaded, but a row starting on 5 and ending after 31 is not. The
                    // first condition is already implied by the BETWEEN.
                    Sql = Sql + " FROM Hr_Shift_Plan a WHERE a.TKDate_From <= " + GARRERIAMain.BuildParameterName("TKDate_To")
                        + " AND a.TKDate_To <= " + GARRERIAMain.BuildParameterName("TKDate_To")
                        + " AND (a.TKDate_From BETWEEN " + GARRERIAMain.BuildParameterName("TKDate_From")
                        + " AND " + GARRERIAMain.BuildParameterName("TKDate_To")
                        + ")";
                    // OrderId ordering sets the row order that the per-row passes below walk in.
                    Sql += " ORDER BY a.OrderId";
                    DbCommand dbm = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    GARRERIAMain.DbMain.AddInParameter(dbm, "TKDate_From", DbType.DateTime, TKDate_From);
                    GARRERIAMain.DbMain.AddInParameter(dbm, "TKDate_To", DbType.DateTime, TKDate_To);
                    GARRERIAMain.DbMain.LoadDataSet(dbm, DataSet, TableName);
                    // DataTable is pointed at the freshly loaded table, so later passes and Find
                    // calls work on this data.
                    DataTable = DataSet.Tables[TableName];
                    #region Add Primary Key
                    // The key (EmployeeId, PrOrg, TKDate_From) is what every Rows.Find below looks
                    // up. Unit-level rows carry an empty EmployeeId, which is why Find is called
                    // with string.Empty. Setting the key throws if the loaded rows repeat a key.
                    this.DataTable.PrimaryKey = new DataColumn[3] {
                        DataTable.Columns["EmployeeId"],
                        DataTable.Columns["PrOrg"],
                        DataTable.Columns["TKDate_From"]
                    };
                    #endregion
                    // strSql is filled through the ref argument of GetOrg_Is_Multiple_Shift.
                    // Org_IDS collects the comma list of every child unit that is allowed to stay.
                    string strSql = string.Empty;
                    string[] str = null;
                    string Org_IDS = string.Empty;
                    // Same date test as the outer one, around the whole prune-and-add stage.
                    if (TKDate_From.CompareTo(TKDate_To) != 0)
                    {
                        // Loads the month before TKDate_From into "Hr_Shift_Plan". For example,
                        // with TKDate_From on 1 March, the parameters become 1 February and 28 or
                        // 29 February. These rows are read only to carry over the last day's shift
                        // code into new rows.
                        Sql = "SELECT a.* FROM Hr_Shift_Plan a WHERE (a.TKDate_From BETWEEN " + GARRERIAMain.BuildParameterName("TKDate_From")
                            + " AND " + GARRERIAMain.BuildParameterName("TKDate_To")
                            + ")";
                        // Rows come back grouped by EmployeeId. The carry-over loops below stop at
                        // the first matching row.
                        Sql += " ORDER BY a.EmployeeId";
                        dbm = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                        GARRERIAMain.DbMain.AddInParameter(dbm, "TKDate_From", DbType.DateTime, TKDate_From.AddMonths(-1));
                        GARRERIAMain.DbMain.AddInParameter(dbm, "TKDate_To", DbType.DateTime, TKDate_From.AddDays(-1));
                        GARRERIAMain.DbMain.LoadDataSet(dbm, DataSet, "Hr_Shift_Plan");

                        // Returns the units to plan for, with PrOrg, TKNote and IsGroupShift
                        // columns, and writes their ids into strSql as a space-separated list.
                        DataTable dtOrg = Hr_Pr_Org_Shift.GetOrg_Is_Multiple_Shift(GARRERIAMain, TKDate_From, ref strSql);
                        // The unit table is added to DataSet under "Pr_Org" only the first time.
                        // On later calls an existing "Pr_Org" is kept, and this new dtOrg is not
                        // added.
                        if (DataSet.Tables.IndexOf("Pr_Org") < 0 && dtOrg != null)
                        {
                            dtOrg.TableName = "Pr_Org";
                            DataSet.Tables.Add(dtOrg);
                        }
                        // A null unit table ends the method here. The period, time-work,
                        // UpdateData and AcceptChanges steps below are then skipped.
                        if (dtOrg == null)
                            return;
                        // The loop stops one short of the end, so the last piece is never used.
                        // With strSql "A B ", the split gives "A", "B" and "", and only A and B
                        // are expanded.
                        str = strSql.Split(new char[] { ' ' });
                        for (int i = 0; i < str.Length - 1; i++)
                        {
                            // GetListChildOrg returns a quoted list. Quotes are stripped, and each
                            // list is prefixed with a comma. For example, "'A1','A2'" becomes
                            // ",A1,A2".
                            string Org_IDN = GetListChildOrg(str[i]);
                            if (Org_IDN != string.Empty)
                                Org_IDS += "," + Org_IDN.Replace("'", "");
                        }
                        // Drops the single leading comma, so ",A1,A2,B1" becomes "A1,A2,B1", ready
                        // for Functions.InList.
                        if (Org_IDS.Length > 0)
                            Org_IDS = Org_IDS.Substring(1, Org_IDS.Length - 1);

                        // Marks for deletion every loaded row whose PrOrg is not among the child
                        // units of the returned units. Rows already deleted are skipped, because
                        // reading a deleted row's values throws.
                        foreach (DataRow dr in DataTable.Rows)
                        {
                            if (dr.RowState != DataRowState.Deleted)
                            {
                                if (!Functions.InList(dr["PrOrg"].ToString(), Org_IDS))
                                {
                                    dr.Delete();
                                }
                            }
                        }
                        // With no units returned, employee rows held under a child unit are folded
                        // onto their OrgId_Parent.
                        if (dtOrg.Rows.Count == 0)
                        {
                            try
                            {
                                foreach (DataRow dr in DataTable.Rows)
                                {
                                    if (dr.RowState != DataRowState.Deleted)
                                    {
                                        if (dr["EmployeeId"].ToString().Length > 0)
                                        {
                                            // Only rows whose PrOrg differs from OrgId_Parent are
                                            // moved. Rows already at the parent are left alone.
                                            if (dr["PrOrg"].ToString() != dr["OrgId_Parent"].ToString())
                                            {
                                                // If the same employee already has a row at the
                                                // parent for TKDate_From, rewriting PrOrg would
                                                // repeat that primary key, so the child row is
                                                // deleted instead.
                                                if (DataTable.Rows.Find(new object[] { dr["EmployeeId"].ToString(), dr["OrgId_Parent"].ToString(), TKDate_From }) != null)
                                                {
                                                    dr.Delete();
                                                }
                                                else
                                                {
                                                    // Moves the row to the parent unit and takes the
                                                    // unit name from OrgName. This changes the row's
                                                    // key, which is legal because the new key was just
                                                    // checked to be free.
                                                    dr["PrOrg"] = dr["OrgId_Parent"];
                                                    dr["PrOrg_Name"] = dr["OrgName"];
                                                }
                                                dr.EndEdit();
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Holds the unit being processed. In the multi-unit loop it also detects a
                        // repeat of the previous unit.
                        string Org_Id_Parent = string.Empty;

                        // Exactly one unit takes this branch. Zero units or several units take the
                        // else branch, where a zero-row table makes the loop do nothing.
                        if (dtOrg.Rows.Count == 1)
                        {
                            Org_Id_Parent = dtOrg.Rows[0]["PrOrg"].ToString().Trim();
                            // A group-shift unit is planned per employee. Other units get a single
                            // unit row with an empty EmployeeId.
                            if (Convert.ToBoolean(dtOrg.Rows[0]["IsGroupShift"]))
                            {
                                // SplitSqlList turns the quoted child list into bare ids for the
                                // IN parameters. An empty list makes GetListParameterNames return
                                // NULL, so no employee matches.
                                string[] Org_Child_IDS = SplitSqlList(GetListChildOrg(Org_Id_Parent));
                                Sql = string.Empty;
                                // Selects employees effective by TKDate_To who have not left by
                                // then, or who carry the default status, excluding anyone with an
                                // approved transfer inside the window, and restricted to the
                                // unit's child units.
                                Sql = "SELECT a.EmployeeId, a.FullName, a.Status, a.DateOff, a.PrOrg, a.PrOrg_Name FROM HR_Employee a WHERE a.DateEff <= " + GARRERIAMain.BuildParameterName("ToDate")
                                    + " AND (a.DateOff IS NULL OR a.DateOff > " + GARRERIAMain.BuildParameterName("ToDate")
                                    + " OR a.Status = " + GARRERIAMain.BuildParameterName("Status")
                                    + ") AND (a.DateIn <= " + GARRERIAMain.BuildParameterName("ToDate")
                                    + " OR a.Status = " + GARRERIAMain.BuildParameterName("Status")
                                    + ") AND a.EmployeeId NOT IN (SELECT EmployeeId FROM HR_Employee_Transfer WHERE DateEff BETWEEN " + GARRERIAMain.BuildParameterName("FromDate")
                                    + " AND " + GARRERIAMain.BuildParameterName("ToDate")
                                    + " AND Accept_Status = " + GARRERIAMain.BuildParameterName("Accept_Status")
                                    + ") AND a.PrOrg IN (" + GetListParameterNames("PrOrg", Org_Child_IDS)
                                    + ")";
                                dbm = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                                AddListParameters(dbm, "PrOrg", Org_Child_IDS);
                                GARRERIAMain.DbMain.AddInParameter(dbm, "ToDate", DbType.DateTime, TKDate_To);
                                GARRERIAMain.DbMain.AddInParameter(dbm, "FromDate", DbType.DateTime, TKDate_From);
                                GARRERIAMain.DbMain.AddInParameter(dbm, "Accept_Status", DbType.Int32, Hr_Employee_Accept_Status.Approved);
                                GARRERIAMain.DbMain.AddInParameter(dbm, "Status", DbType.String, Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain));
                                DataTable EmployeePrOrg_List = GARRERIAMain.DbMain.LoadDataTable(dbm, "Employee");
                                // The unit-level row (empty EmployeeId) for this unit is dropped,
                                // because a group-shift unit is planned per employee.
                                DataRow drOrgMain = DataTable.Rows.Find(new object[] { string.Empty, dtOrg.Rows[0]["PrOrg"].ToString(), TKDate_From });
                                if (drOrgMain != null)
                                {
                                    if (drOrgMain.RowState != DataRowState.Deleted)
                                    {
                                        drOrgMain.Delete();
                                    }
                                }
                                string Employee_IDList = string.Empty;
                                // Adds a row for each listed employee who has no live row for that
                                // PrOrg yet. The scan compares EmployeeId and PrOrg only, not the
                                // date.
                                foreach (DataRow dr in EmployeePrOrg_List.Rows)
                                {
                                    Employee_IDList = dr["EmployeeId"].ToString();
                                    if (Employee_IDList.Trim().Length > 0)
                                    {
                                        bool IsNewRow = true;
                                        foreach (DataRow drShiftPalnAdd in DataTable.Rows)
                                        {
                                            if (drShiftPalnAdd.RowState != DataRowState.Deleted)
                                                if (drShiftPalnAdd["EmployeeId"].ToString() == Employee_IDList.Trim())
                                                    if (drShiftPalnAdd["PrOrg"].ToString() == dr["PrOrg"].ToString().Trim())
                                                    {
                                                        IsNewRow = false;
                                                        break;
                                                    }
                                        }
                                        if (IsNewRow)
                                        {
                                            // AddNew supplies the row filled below. EndEdit at the
                                            // end completes the edit.
                                            DataRow planRow = AddNew();
                                            string TKNote1 = dtOrg.Rows[0]["TKNote"].ToString();

                                            char[] colon = new char[] { '#' };
                                            // The default shift code is the trimmed text after the
                                            // first '#' in the unit's TKNote. For example, "A#B"
                                            // gives "B". A TKNote without '#' makes index 1 throw.
                                            string OrgOrder = TKNote1.Split(colon)[1].Trim();
                                            // Carry-over: finds the employee's first row from the
                                            // previous month and reads the DayN column for the day
                                            // before TKDate_From. For 1 March that is Day28 or
                                            // Day29. The value replaces the default only if
                                            // Functions.InList finds it in the unit's TKNote.
                                            foreach (DataRow dr_day in DataSet.Tables["Hr_Shift_Plan"].Rows)
                                            {
                                                if (dr_day["EmployeeId"].ToString() == Employee_IDList)
                                                {
                                                    foreach (DataRow drOrg in dtOrg.Rows)
                                                    {
                                                        if (drOrg["PrOrg"].ToString() == Org_Id_Parent)
                                                        {
                                                            DateTime dtAddDate = TKDate_From.AddDays(-1);
                                                            if (Functions.InList(dr_day["Day" + dtAddDate.Day.ToString()].ToString(), drOrg["TKNote"].ToString()))
                                                            {
                                                                OrgOrder = dr_day["Day" + dtAddDate.Day.ToString()].ToString();
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    // Only the first previous-month row of that employee
                                                    // is examined, whether or not it matched.
                                                    break;
                                                }
                                            }
                                            // PrOrg and OrgId_Parent both take the employee's own
                                            // unit. The row spans the whole window with
                                            // TKDate_From and TKDate_To.
                                            planRow["EmployeeId"] = Employee_IDList;
                                            planRow["FullName"] = dr["FullName"];
                                            planRow["Status"] = dr["Status"];
                                            planRow["DateOff"] = dr["DateOff"];
                                            planRow["PrOrg"] = dr["PrOrg"];
                                            planRow["OrgId_Parent"] = dr["PrOrg"];
                                            planRow["PrOrg_Name"] = dr["PrOrg_Name"];
                                            planRow["DateTo"] = TKDate_To;
                                            planRow["TKDate_From"] = TKDate_From;
                                            planRow["TKDate_To"] = TKDate_To;
                                            // All 31 day columns get the same code, whatever the
                                            // month's length.
                                            for (int day = 1; day <= 31; day++)
                                                planRow["Day" + day.ToString()] = OrgOrder;
                                            planRow.EndEdit();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Non-group unit: every saved employee row of its child units for
                                // TKDate_From is removed from DataTable, leaving only the unit
                                // row.
                                string[] Org_Child_IDS = SplitSqlList(GetListChildOrg(Org_Id_Parent));
                                // ISNULL treats null and empty EmployeeId alike, so unit rows are
                                // never selected for deletion here.
                                Sql = "SELECT EmployeeId, PrOrg FROM Hr_Shift_Plan WHERE TKDate_From = " + GARRERIAMain.BuildParameterName("TKDate_From")
                                    + " AND PrOrg IN (" + GetListParameterNames("PrOrg", Org_Child_IDS)
                                    + ") AND ISNULL(EmployeeId, '') <> ''";
                                dbm = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                                AddListParameters(dbm, "PrOrg", Org_Child_IDS);
                                GARRERIAMain.DbMain.AddInParameter(dbm, "TKDate_From", DbType.DateTime, TKDate_From);
                                foreach (DataRow drDel in GARRERIAMain.DbMain.LoadDataTable(dbm, "Table_Delete").Rows)
                                {
                                    DataRow drFind = DataTable.Rows.Find(new object[] { drDel["EmployeeId"], drDel["PrOrg"], TKDate_From });
                                    if (drFind != null)
                                    {
                                        if (drFind.RowState != DataRowState.Deleted)
                                            drFind.Delete();
                                    }
                                }
                                // A unit row is added only when none exists for this unit and
                                // date. An existing unit row keeps its saved day codes.
                                if (DataTable.Rows.Find(new object[] { string.Empty, Org_Id_Parent, TKDate_From }) == null)
                                {
                                    DataRow planRow = AddNew();
                                    string TKNote1 = dtOrg.Rows[0]["TKNote"].ToString();
                                    char[] colon = new char[] { '#' };
                                    string OrgOrder = TKNote1.Split(colon)[1].Trim();
                                    // The carry-over source is the first previous-month row with
                                    // an empty EmployeeId, whichever unit it belongs to. Its
                                    // day-before code is used only if it equals the unit's whole
                                    // TKNote text.
                                    foreach (DataRow dr_day in DataSet.Tables["Hr_Shift_Plan"].Rows)
                                    {
                                        if (dr_day["EmployeeId"].ToString() == string.Empty)
                                        {
                                            foreach (DataRow drOrg in dtOrg.Rows)
                                            {
                                                if (drOrg["PrOrg"].ToString() == Org_Id_Parent)
                                                {
                                                    string TKNote_Org = drOrg["TKNote"].ToString();
                                                    DateTime dtAddDate = TKDate_From.AddDays(-1);
                                                    if (TKNote_Org == dr_day["Day" + dtAddDate.Day.ToString()].ToString())
                                                    {
                                                        OrgOrder = dr_day["Day" + dtAddDate.Day.ToString()].ToString();
                                                        break;
                                                    }
                                                }
                                            }
                                            // Only the first unit-level row from the previous
                                            // month is examined.
                                            break;
                                        }
                                    }
                                    // Empty strings, not DBNull, are written so the row matches
                                    // the key lookups that use string.Empty.
                                    planRow["EmployeeId"] = string.Empty;
                                    planRow["FullName"] = string.Empty;
                                    planRow["Status"] = string.Empty;
                                    planRow["PrOrg"] = Org_Id_Parent;
                                    planRow["OrgId_Parent"] = Org_Id_Parent;
                                    // The unit name comes from GetPrOrg_Name rather than from an
                                    // employee record.
                                    planRow["PrOrg_Name"] = GetPrOrg_Name(Org_Id_Parent);
                                    planRow["DateTo"] = TKDate_To;
                                    planRow["TKDate_From"] = TKDate_From;
                                    planRow["TKDate_To"] = TKDate_To;
                                    for (int day = 1; day <= 31; day++)
                                        planRow["Day" + day.ToString()] = OrgOrder;
                                    planRow.EndEdit();
                                }
                            }
                        }
                        else
                        {
                            // Several units: a unit is processed only when its PrOrg differs from
                            // the one just handled. For example, rows A, A, B process A once and B
                            // once, but A, B, A process A twice.
                            foreach (DataRow drOrg in dtOrg.Rows)
                            {
                                if (drOrg["PrOrg"].ToString().Trim() != Org_Id_Parent)
                                {
                                    Org_Id_Parent = drOrg["PrOrg"].ToString().Trim();
                                    if (Convert.ToBoolean(drOrg["IsGroupShift"]))
                                    {
                                        // The child list is split on commas after removing quotes.
                                        // Each piece is used as it comes, without the trimming
                                        // SplitSqlList applies.
                                        string[] str_Org_IDS = GetListChildOrg(Org_Id_Parent).Replace("'", "").Split(new char[] { ',' });
                                        for (int pr = 0; pr < str_Org_IDS.Length; pr++)
                                        {
                                            // Each child unit loses its unit-level row, because
                                            // group-shift units are planned per employee.
                                            DataRow drFind = DataTable.Rows.Find(new object[] { string.Empty, str_Org_IDS[pr], TKDate_From });
                                            if (drFind != null)
                                            {
                                                if (drFind.RowState != DataRowState.Deleted)
                                                    drFind.Delete();
                                            }
                                            // Employees for one child unit at a time. This mirrors
                                            // the single-unit query, but through
                                            // Hr_Employee_Infor.
                                            DataTable EmployeePrOrg_List = Hr_Employee_Infor.GetList_Employee_With_DateEff_And_PrOrg(
                                                GARRERIAMain,
                                                TKDate_From,
                                                TKDate_To,
                                                str_Org_IDS[pr]);
                                            string Employee_IDList = string.Empty;
                                            foreach (DataRow dr_1 in EmployeePrOrg_List.Rows)
                                            {
                                                Employee_IDList = dr_1["EmployeeId"].ToString();
                                                if (Employee_IDList.Trim().Length > 0)
                                                {
                                                    bool IsNewRow = true;
                                                    // Same duplicate test as in the single-unit branch,
                                                    // here keyed on the child unit id.
                                                    foreach (DataRow drShiftPalnAdd in DataTable.Rows)
                                                    {
                                                        if (drShiftPalnAdd.RowState != DataRowState.Deleted)
                                                            if (drShiftPalnAdd["EmployeeId"].ToString() == Employee_IDList.Trim())
                                                                if (drShiftPalnAdd["PrOrg"].ToString() == str_Org_IDS[pr].Trim())
                                                                {
                                                                    IsNewRow = false;
                                                                    break;
                                                                }
                                                    }
                                                    if (IsNewRow)
                                                    {
                                                        DataRow planRow = AddNew();
                                                        string TKNote1 = drOrg["TKNote"].ToString();
                                                        char[] colon = new char[] { '#' };
                                                        // Default code is the text after '#' in this unit's
                                                        // TKNote, under the same rule that '#' must be
                                                        // present.
                                                        string OrgOrder = TKNote1.Split(colon)[1].Trim();
                                                        // Unlike the single-unit branch, the employee's
                                                        // previous-month day-before code is taken without
                                                        // checking it against TKNote. An empty stored value
                                                        // therefore replaces the default with an empty code.
                                                        foreach (DataRow dr_day in DataSet.Tables["Hr_Shift_Plan"].Rows)
                                                        {
                                                            if (dr_day["EmployeeId"].ToString() == Employee_IDList)
                                                            {
                                                                DateTime dtAddDate = TKDate_From.AddDays(-1);
                                                                OrgOrder = dr_day["Day" + dtAddDate.Day.ToString()].ToString().Trim();
                                                                break;
                                                            }
                                                        }
                                                        planRow["EmployeeId"] = Employee_IDList;
                                                        planRow["FullName"] = dr_1["FullName"];
                                                        planRow["Status"] = dr_1["Status"];
                                                        planRow["DateOff"] = dr_1["DateOff"];
                                                        // Both PrOrg and OrgId_Parent take the child unit
                                                        // id, not the group unit.
                                                        planRow["PrOrg"] = str_Org_IDS[pr];
                                                        planRow["OrgId_Parent"] = str_Org_IDS[pr];
                                                        planRow["PrOrg_Name"] = dr_1["PrOrg_Name"];
                                                        planRow["DateTo"] = TKDate_To;
                                                        planRow["TKDate_From"] = TKDate_From;
                                                        planRow["TKDate_To"] = TKDate_To;
                                                        for (int day = 1; day <= 31; day++)
                                                            planRow["Day" + day.ToString()] = OrgOrder;
                                                        planRow.EndEdit();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Non-group unit among several: saved rows with a
                                        // non-empty EmployeeId under its child units are removed,
                                        // so only the unit row remains.
                                        string[] Org_Child_IDS = SplitSqlList(GetListChildOrg(Org_Id_Parent));
                                        Sql = "SELECT EmployeeId, PrOrg FROM Hr_Shift_Plan WHERE TKDate_From = " + GARRERIAMain.BuildParameterName("TKDate_From")
                                            + " AND PrOrg IN (" + GetListParameterNames("PrOrg", Org_Child_IDS)
                                            + ") AND EmployeeId <> " + GARRERIAMain.BuildParameterName("EmployeeId");
                                        dbm = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                                        AddListParameters(dbm, "PrOrg", Org_Child_IDS);
                                        GARRERIAMain.DbMain.AddInParameter(dbm, "TKDate_From", DbType.DateTime, TKDate_From);
                                        GARRERIAMain.DbMain.AddInParameter(dbm, "EmployeeId", DbType.String, string.Empty);
                                        foreach (DataRow drDel in GARRERIAMain.DbMain.LoadDataTable(dbm, "Table_Delete").Rows)
                                        {
                                            DataRow drFind = DataTable.Rows.Find(new object[] { drDel["EmployeeId"], drDel["PrOrg"], TKDate_From });
                                            if (drFind != null)
                                            {
                                                if (drFind.RowState != DataRowState.Deleted)
                                                    drFind.Delete();
                                            }
                                        }
                                        // Same add-if-missing rule and carry-over as the
                                        // single-unit, non-group case, but with drOrg's TKNote as
                                        // the default.
                                        if (DataTable.Rows.Find(new object[] { string.Empty, Org_Id_Parent, TKDate_From }) == null)
                                        {
                                            DataRow planRow = AddNew();
                                            string TKNote1 = drOrg["TKNote"].ToString();
                                            char[] colon = new char[] { '#' };
                                            string OrgOrder = TKNote1.Split(colon)[1].Trim();
                                            foreach (DataRow dr_day in DataSet.Tables["Hr_Shift_Plan"].Rows)
                                            {
                                                if (dr_day["EmployeeId"].ToString() == string.Empty)
                                                {
                                                    foreach (DataRow drOrgDay in dtOrg.Rows)
                                                    {
                                                        if (drOrgDay["PrOrg"].ToString() == Org_Id_Parent)
                                                        {
                                                            string TKNote_Org = drOrgDay["TKNote"].ToString();
                                                            DateTime dtAddDate = TKDate_From.AddDays(-1);
                                                            if (TKNote_Org == dr_day["Day" + dtAddDate.Day.ToString()].ToString())
                                                            {
                                                                OrgOrder = dr_day["Day" + dtAddDate.Day.ToString()].ToString();
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                }
                                            }
                                            planRow["EmployeeId"] = string.Empty;
                                            planRow["FullName"] = string.Empty;
                                            planRow["Status"] = string.Empty;
                                            planRow["PrOrg"] = Org_Id_Parent;
                                            planRow["OrgId_Parent"] = Org_Id_Parent;
                                            planRow["PrOrg_Name"] = GetPrOrg_Name(Org_Id_Parent);
                                            planRow["DateTo"] = TKDate_To;
                                            planRow["TKDate_From"] = TKDate_From;
                                            planRow["TKDate_To"] = TKDate_To;
                                            for (int day = 1; day <= 31; day++)
                                                planRow["Day" + day.ToString()] = OrgOrder;
                                            planRow.EndEdit();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Periods for the calendar year of TKDate_From replace any previously loaded
                    // ones.
                    if (DataSet.Tables["Hr_Period"] != null)
                        DataSet.Tables["Hr_Period"].Clear();
                    Sql = @"Select * from Hr_Period where RowYear=" + GARRERIAMain.BuildParameterName("RowYear");
                    dbm = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    GARRERIAMain.DbMain.AddInParameter(dbm, "RowYear", DbType.Int32, TKDate_From.Year);
                    GARRERIAMain.DbMain.LoadDataSet(dbm, DataSet, "Hr_Period");

                    // Period is rebuilt from scratch as a comma list of the current user's
                    // HR_Shift_Detail periods. For example, rows "P1", "" and "P2" give "P1,P2".
                    Period = string.Empty;

                    // Rows are filtered by WhoInsertId equal to the signed-in user's EmployeeId,
                    // so the result differs per user.
                    Sql = @"Select * from HR_Shift_Detail where WhoInsertId=" + GARRERIAMain.BuildParameterName("EmployeeId");
                    dbm = GARRERIAMain.DbMain.GetSqlStringCommand(Sql);
                    GARRERIAMain.DbMain.AddInParameter(dbm, "EmployeeId", DbType.String, GARRERIAMain.UserInfo.EmployeeId);
                    if (DataSet.Tables["CheckInOut_DiemDen"] != null)
                        DataSet.Tables["CheckInOut_DiemDen"].Clear();
                    GARRERIAMain.DbMain.LoadDataSet(dbm, DataSet, "CheckInOut_DiemDen");
                    if (DataSet.Tables["CheckInOut_DiemDen"].Rows.Count > 0)
                        foreach (DataRow dr in DataSet.Tables["CheckInOut_DiemDen"].Rows)
                        {
                            if (dr["Period"].ToString().Length > 0)
                            {
                                if (Period == string.Empty)
                                    Period = dr["Period"].ToString();
                                else
                                    Period += "," + dr["Period"].ToString();
                            }
                        }
                    if (DataSet.Tables.IndexOf("HR_Time_Annual_Month_Summary") > -1)
                    {
                        DataSet.Tables["HR_Time_Annual_Month_Summary"].Clear();
                    }
                    String Sql_Parent = string.Empty;
                    // Summary rows must be parent rows starting on or before TKDate_From, and
                    // their TranMonth + '/' + TgtYear must equal one of the periods.
                    Sql_Parent = @"Select * From HR_Time_Annual_Month_Summary Where (IsParent=1) And (DateFrom <= " + GARRERIAMain.BuildParameterName("CheckDate") + ")";
                    string[] Period_List = SplitSqlList(Period);
                    // With no periods, the 1=0 filter returns no rows but still loads the table's
                    // columns, so the primary key below can be set.
                    if (Period != string.Empty)
                        Sql_Parent = Sql_Parent + " And (TranMonth+'/'+TgtYear in (" + GetListParameterNames("Period", Period_List) + "))";
                    else
                        Sql_Parent = Sql_Parent + " And (1=0)";
                    dbm = GARRERIAMain.DbMain.GetSqlStringCommand(Sql_Parent);
                    GARRERIAMain.DbMain.AddInParameter(dbm, "CheckDate", DbType.DateTime, TKDate_From);
                    if (Period != string.Empty)
                        AddListParameters(dbm, "Period", Period_List);
                    GARRERIAMain.DbMain.LoadDataSet(dbm, DataSet, "HR_Time_Annual_Month_Summary");
                    DataTable dtPrTime = DataSet.Tables["HR_Time_Annual_Month_Summary"];
                    // Keying by PrOrg alone allows one summary row per unit. Setting the key
                    // throws if the query returned two rows for one PrOrg.
                    dtPrTime.PrimaryKey = new DataColumn[] {
                        DataSet.Tables["HR_Time_Annual_Month_Summary"].Columns["PrOrg"]
                    };
                    // When TKDate_Current falls between Day_Start and TKDate_To, time work is
                    // loaded for the seven days starting at TKDate_Current through
                    // LoadData_Hr_Time_Work_V2. Otherwise Hr_Time_Work is read for the whole
                    // window.
                    if (TKDate_Current.CompareTo(TKDate_To) <= 0 && TKDate_Current.CompareTo(Day_Start) >= 0)
                    {
                        string WorkYear_HTWV1 = GARRERIAMain.SystemVars.GetSystemVar("TimeWork_WorkYear").ToString();
                        string WorkWeek_HTWV1 = GARRERIAMain.SystemVars.GetSystemVar("TimeWork_WorkWeek").ToString();
                        LoadData_Hr_Time_Work_V2(
                           TKDate_Current,
                           TKDate_Current.AddDays(7),
                           WorkYear_HTWV1, WorkWeek_HTWV1);
                    }
                    else
                    {
                        if (DataSet.Tables.IndexOf("Hr_Time_Work") > -1)
                        {
                            DataSet.Tables["Hr_Time_Work"].Clear();
                        }
                        Sql_Parent = string.Empty;
                        // A record overlaps the window if its Day_Work falls inside it, if it
                        // starts inside it, or if it spans the whole window.
                        Sql_Parent = "SELECT * FROM Hr_Time_Work WHERE (Day_Work BETWEEN " + GARRERIAMain.BuildParameterName("TKDate_From")
                            + " AND " + GARRERIAMain.BuildParameterName("TKDate_To")
                            + ") OR (TKDate_From BETWEEN " + GARRERIAMain.BuildParameterName("TKDate_From")
                            + " AND " + GARRERIAMain.BuildParameterName("TKDate_To")
                            + ") OR (TKDate_From <= " + GARRERIAMain.BuildParameterName("TKDate_From")
                            + " AND TKDate_To >= " + GARRERIAMain.BuildParameterName("TKDate_To")
                            + ") ORDER BY EmployeeId, TKDate_From";
                        dbm = GARRERIAMain.DbMain.GetSqlStringCommand(Sql_Parent);
                        GARRERIAMain.DbMain.AddInParameter(dbm, "TKDate_From", DbType.DateTime, TKDate_From);
                        GARRERIAMain.DbMain.AddInParameter(dbm, "TKDate_To", DbType.DateTime, TKDate_To);
                        GARRERIAMain.DbMain.LoadDataSet(dbm, DataSet, "Hr_Time_Work");
                    }

                    // The default employee status. An employee with this status is kept even when
                    // a DateOff is set.
                    string WorkingOffDay = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
                    foreach (DataRow dr in DataTable.Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            if (dr["EmployeeId"].ToString() != string.Empty)
                            {
                                bool IsWorking = dr["DateOff"] == DBNull.Value;
                                // An employee with a DateOff is kept only if the status equals
                                // the default employee status, or DateOff falls after
                                // TKDate_From. Rows with no DateOff are kept, and unit rows
                                // with an empty EmployeeId are never deleted here.
                                if (dr["DateOff"] != null)
                                    if (dr["DateOff"] != DBNull.Value)
                                    {
                                        if (dr["Status"].ToString() == WorkingOffDay)
                                            IsWorking = true;
                                        else
                                        {
                                            // DateOff must be strictly after TKDate_From. A
                                            // DateOff equal to TKDate_From deletes the row.
                                            DateTime datedel = Convert.ToDateTime(dr["DateOff"]);
                                            if (datedel.CompareTo(TKDate_From) > 0)
                                                IsWorking = true;
                                        }
                                    }
                                if (!IsWorking)
                                {
                                    dr.Delete();
                                    continue;
                                }
                            }
                        }
                        // When a "CheckInOut" table exists, the row is annotated from it and from
                        // Table_hr_time_work_v2. The continue then skips the Hr_Time_Work
                        // annotation below, so a row gets one annotation or the other, never both.
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            if (DataSet.Tables["CheckInOut"] != null)
                            {
                                bool IsFound = false;
                                // Assumes CheckInOut rows are grouped by employee. The scan stops
                                // at the first non-matching row after a match. Times on Day_Work
                                // are appended to Time_Work and other days to Time_Work_Other, as
                                // "HH:mm" values joined by ", ", such as "07:58, 17:05".
                                foreach (DataRow drCheck in DataSet.Tables["CheckInOut"].Rows)
                                {
                                    if (dr["EmployeeId"].ToString() == drCheck["EmployeeId"].ToString())
                                    {
                                        IsFound = true;
                                        DateTime dtCheck = Convert.ToDateTime(drCheck["CheckTime"]);
                                        if (dtCheck.Date.CompareTo(Day_Work) == 0)
                                        {
                                            if (dr["Time_Work"].ToString() == string.Empty)
                                                dr["Time_Work"] = dtCheck.ToString("HH:mm");
                                            else
                                                dr["Time_Work"] = dr["Time_Work"].ToString() + ", " + dtCheck.ToString("HH:mm");
                                        }
                                        else if (dr["Time_Work_Other"].ToString() == string.Empty)
                                            dr["Time_Work_Other"] = dtCheck.ToString("HH:mm");
                                        else
                                            dr["Time_Work_Other"] = dr["Time_Work_Other"].ToString() + ", " + dtCheck.ToString("HH:mm");
                                    }
                                    else if (IsFound)
                                        break;
                                }
                                // The first live time-work row for the employee supplies
                                // workplace, order, memo, off-day flag and flex time, overwriting
                                // the loaded values.
                                foreach (DataRow drTimeWork in Table_hr_time_work_v2.Rows)
                                {
                                    if (drTimeWork.RowState != DataRowState.Deleted)
                                    {
                                        if (dr["EmployeeId"].ToString() == drTimeWork["EmployeeId"].ToString())
                                        {
                                            dr["WorkPlace_Id"] = drTimeWork["WorkPlace_Id"];
                                            dr["OrderId"] = drTimeWork["OrderId"];
                                            dr["TKMemo"] = drTimeWork["TKMemo"];
                                            dr["IsWorkingOffDay"] = drTimeWork["IsWorkingOffDay"];
                                            dr["TKFlexTime"] = drTimeWork["TKFlexTime"];
                                            break;
                                        }
                                    }
                                }
                                dr.EndEdit();
                                continue;
                            }
                        }
                        // Reached only when "CheckInOut" is absent. The row is then annotated from
                        // Hr_Time_Work.
                        if (dr.RowState != DataRowState.Deleted)
                        {
                            if (DataSet.Tables["Hr_Time_Work"] != null)
                                if (DataSet.Tables["Hr_Time_Work"].Rows.Count > 0)
                                {
                                    string Employee_Found = string.Empty;
                                    // Each matching record appends its TKMemo with "," and its
                                    // date range to Time_Work with "; ". For example, two records
                                    // give "01/03/2024 - 05/03/2024; 10/03/2024 - 12/03/2024". The
                                    // scan stops after the employee's group, which relies on the
                                    // EmployeeId ordering.
                                    foreach (DataRow drTimeWork in DataSet.Tables["Hr_Time_Work"].Rows)
                                    {
                                        if (dr["EmployeeId"].ToString() == drTimeWork["EmployeeId"].ToString())
                                        {
                                            Employee_Found = drTimeWork["EmployeeId"].ToString();
                                            if (dr["TKMemo"].ToString().Trim().Length > 0)
                                                dr["TKMemo"] = dr["TKMemo"].ToString() + "," + drTimeWork["TKMemo"];
                                            else
                                                dr["TKMemo"] = drTimeWork["TKMemo"];
                                            if (dr["Time_Work"].ToString().Trim().Length > 0)
                                                dr["Time_Work"] = dr["Time_Work"].ToString() + "; "
                                                    + Convert.ToDateTime(drTimeWork["TKDate_From"]).ToString("dd/MM/yyyy") + " - "
                                                    + Convert.ToDateTime(drTimeWork["TKDate_To"]).ToString("dd/MM/yyyy");
                                            else
                                                dr["Time_Work"] = Convert.ToDateTime(drTimeWork["TKDate_From"]).ToString("dd/MM/yyyy") + " - "
                                                    + Convert.ToDateTime(drTimeWork["TKDate_To"]).ToString("dd/MM/yyyy");
                                        }
                                        else if (Employee_Found != string.Empty)
                                            break;
                                    }
                                }
                        }
                    }
                    // Runs once, after all deletions, additions and annotations, and before the
                    // changes are accepted.
                    UpdateData();
                }
                // After AcceptChanges, deleted rows are removed for good and added or edited rows
                // become Unchanged. The default rows created above no longer show as pending
                // additions.
                this.DataTable.AcceptChanges();
                this.DataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Null gives an empty array. Spaces and single quotes are trimmed and empty pieces are
        /// dropped. For example, "'A', 'B',," becomes ["A","B"].
        /// </summary>
        private static string[] SplitSqlList(string list)
        {
            return (list ?? string.Empty).Split(',')
                .Select(s => s.Trim().Trim('\''))
                .Where(s => s.Length > 0)
                .ToArray();
        }

        /// <summary>
        /// Builds names prefix0, prefix1 and so on through the provider's BuildParameterName. For
        /// example, two PrOrg values give names built from "PrOrg0" and "PrOrg1". An empty array
        /// gives "NULL", so "IN (NULL)" matches no row.
        /// </summary>
        private string GetListParameterNames(string prefix, string[] values)
        {
            if (values.Length == 0)
                return "NULL";
            return string.Join(", ", values.Select((v, i) => GARRERIAMain.BuildParameterName(prefix + i.ToString())));
        }

        /// <summary>
        /// Must be called with the same prefix and array as GetListParameterNames, so that the
        /// parameter names and indexes line up. Every value is bound as a string.
        /// </summary>
        private void AddListParameters(DbCommand dbm, string prefix, string[] values)
        {
            for (int i = 0; i < values.Length; i++)
                GARRERIAMain.DbMain.AddInParameter(dbm, prefix + i.ToString(), DbType.String, values[i]);
        }

        #endregion
    }

}
