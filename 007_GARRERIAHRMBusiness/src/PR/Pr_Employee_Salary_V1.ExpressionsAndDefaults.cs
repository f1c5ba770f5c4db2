/*
 * Fills the object's DataSet with lookup tables, provides a rounding helper, sets computed column
 * expressions and copies default values into the object's rows. LoadOtherDm adds each lookup table
 * only when it is absent. RefreshDm reloads those tables and limits organizations to the current
 * organization filter. Both give the part-time table a two-column primary key. SetExpression
 * resets the Modified_Expression field before use, while ModifiedExpression only appends to it.
 * SetDefaultDayTotal and SetPIT copy values from a supplied table into the object's rows, flag
 * each changed row as edited and skip deleted rows.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.HR;
using System.Windows.Forms;


namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1 : ObjectBase
    {
        //-------------------------------------------------
        public override void LoadOtherDm()
        {
            // Each block runs only when its table is not yet in the DataSet, so calling this again
            // keeps existing tables and their rows. The organization table is added as a copy, so
            // edits here do not reach the application-wide table.
            if (DataSet.Tables.IndexOf(TablePrHrOrganization.TableName) < 0)
            { DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy()); }
           
            //----
            if (DataSet.Tables.IndexOf(TablePrExpensesType.TableName) < 0)
            { GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TablePrExpensesType.TableName, TablePrExpensesType.FIELD_EXPENSES_ID, TablePrExpensesType.FIELD_EXPENSES_NAME); }
           //----
            if (DataSet.Tables.IndexOf(TablePrMonthlyType.TableName) < 0)
            { GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TablePrMonthlyType.TableName, TablePrMonthlyType.FIELD_MONTHLY_TYPE_ID, TablePrMonthlyType.FIELD_MONTHLY_TYPE_NAME); }
            //----
            if (DataSet.Tables.IndexOf(TablePrMonthPartTime.TableName) < 0)
            { GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TablePrMonthPartTime.TableName, FieldEmployeeID.FIELD_NAME, FieldMonthlyType.FIELD_NAME);
              // The part-time table gets a composite primary key of employee id plus monthly type.
              // One employee can then hold one row per monthly type, a duplicate pair is rejected,
              // and Rows.Find can look up a row by both values.
              DataTable tblMonthPartTim = DataSet.Tables[TablePrMonthPartTime.TableName];
              DataColumn[] pk = new DataColumn[2];
              pk[0] = DataSet.Tables[TablePrMonthPartTime.TableName].Columns[FieldEmployeeID.FIELD_NAME];
              pk[1] = DataSet.Tables[TablePrMonthPartTime.TableName].Columns[FieldMonthlyType.FIELD_NAME];
              tblMonthPartTim.PrimaryKey = pk; }
        }
        //--------------------------------------------------
         public decimal MathRoundDecimal(decimal valueNumber, short decimal_places) {
              decimal returnValue = 0;
              try {
              Functions.SetZero(ref returnValue);
              if (decimal_places < 0) {

                  decimal num_Round = 1;

                  // Builds 10 to the power of -decimal_places. For -2 the loop runs for i = 0 and
                  // -1, giving 100.
                  for (int i = 0; i > decimal_places; i = i - 1) {

                      num_Round = num_Round * 10;

                  }

                  // Example: 12345 with -2 gives 12345 / 100 = 123.45, which rounds to 123, times
                  // 100 = 12300. 12350 gives 123.5, which rounds away from zero to 124, so 12400.
                  // For -29 or lower the factor exceeds the decimal range, the multiply overflows
                  // and the catch returns 0.
                  returnValue = Math.Round((valueNumber / num_Round), 0, MidpointRounding.AwayFromZero) * num_Round;
              }
              else {
                  // Example: 2.345 with 2 gives 2.35, and -2.345 gives -2.35. Math.Round accepts 0
                  // to 28 places; a larger value throws and the catch returns 0.
                  returnValue = Math.Round(valueNumber, (int)decimal_places, MidpointRounding.AwayFromZero);
              }



              return returnValue;
          }
          catch (Exception ex) {
              ExceptionManager.SaveLogError("MathRoundDecimal", ex);
              return 0;
          }
        }
        //--------------------------------------------------
        public void ModifiedExpression(string expression)
        {
             // Rewrites the expression one Max( group at a time, appending to the
             // Modified_Expression field and recursing on the text after the first colon. The
             // caller must clear that field first, since nothing here resets it.
             try {
                string strTemp = string.Empty;
                //-----
                if (expression.IndexOf("Max(") >= 0) {

                    // The prefix is all text up to and including the first Max(, and the field
                    // name runs from there to the first colon in the whole string. Without a colon
                    // after Max( the computed length is negative, Substring throws, and the catch
                    // logs and rethrows.
                    string strColumnMax = expression.Substring(0, expression.IndexOf("Max(") + 4);
                    string strFieldMax = expression.Substring((expression.IndexOf("Max(") + 4), (expression.IndexOf(":") - expression.IndexOf("Max(") - 4));

                    // Monthly_ and Hourly_ fields that are not _TG columns get Nv_Value in place
                    // of the colon, and every other field keeps its colon. Example:
                    // Max(Hourly_OT:5 appends Max(Hourly_OTNv_Value, then the recursive call on 5
                    // finds no Max( and appends 5, giving Max(Hourly_OTNv_Value5.
                    if ((strFieldMax.StartsWith("Monthly_") && !strFieldMax.EndsWith("_TG")) || (strFieldMax.StartsWith("Hourly_") && !strFieldMax.EndsWith("_TG"))) {
                        Modified_Expression = Modified_Expression + strColumnMax + strFieldMax + "Nv_Value";
                    }
                    else {
                        Modified_Expression = Modified_Expression + strColumnMax + strFieldMax + ":";
                    }
                    //Trường kế tiếp
                    strTemp = expression.Substring((expression.IndexOf(":") + 1), (expression.Length - expression.IndexOf(":") - 1));

                    // Recursion stops when the colon is the last character, because the remainder
                    // is then empty.
                    if (strTemp != string.Empty) { ModifiedExpression(strTemp); }

                }
                else {

                    // Text without Max( is appended only if something was already built, so an
                    // expression with no Max( at all leaves the field empty.
                    if (Modified_Expression != string.Empty) { Modified_Expression = Modified_Expression + expression; }

                }
            }
            catch (Exception ex) {
                ExceptionManager.SaveLogError("ModifiedExpression", ex);
                throw ex;
            }
        }
        //-----------------------------------------------------
        public override void RefreshDm()
        {

            // Unlike LoadOtherDm, this reloads the tables on every call. The organization table is
            // limited to the ids from GetOrganizationFilter, placed inside IN (...). The monthly
            // type table is not reloaded here.
            string orgFilter = Builder.ReplaceString("Or_IdOrganization IN (#)", GetOrganizationFilter(), "#");

            //---------------
            DataTable dtHrOrganization = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, TablePrHrOrganization.TableName, TablePrHrOrganization.FIELD_ID_ORGANIZATION, TablePrHrOrganization.FIELD_ORGANIZATION_NAME, orgFilter);

            //-----
            DataTable dtOtExpensesType = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TablePrExpensesType.TableName, TablePrExpensesType.FIELD_EXPENSES_ID, TablePrExpensesType.FIELD_EXPENSES_NAME);

            //-----
            DataTable dtMonthPartTim = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TablePrMonthPartTime.TableName, FieldEmployeeID.FIELD_NAME, FieldMonthlyType.FIELD_NAME);
            // The key is set again after the reload, matching the employee id plus monthly type
            // key that LoadOtherDm applies.
            DataTable tblMonthPartTim = DataSet.Tables[TablePrMonthPartTime.TableName];
            DataColumn[] pk = new DataColumn[2];
            pk[0] = DataSet.Tables[TablePrMonthPartTime.TableName].Columns[FieldEmployeeID.FIELD_NAME];
            pk[1] = DataSet.Tables[TablePrMonthPartTime.TableName].Columns[FieldMonthlyType.FIELD_NAME];
            tblMonthPartTim.PrimaryKey = pk;

        }
        //-----------------------------------------------------
        public void SetDefaultDayTotal(string column_ncc, DataTable tblworkingDays) {
            // Copies each working-days row's calculated day count into column_ncc. The value goes
            // either to the one employee the row names or to every row whose team is the row's
            // team or one of its child nodes. Source rows are taken in ascending Day_Start order,
            // so when several hit the same target row, the last one in that order wins.
            try
            {
                // A null or empty source table leaves every row unchanged.
                if (tblworkingDays != null)
                {
                    if ((tblworkingDays.Rows.Count > 0)) {
                        decimal dDefault = 0;
                        Functions.SetZero(ref dDefault);
                        string str_Team_Code = string.Empty;
                        string str_Node_Id = string.Empty;
                        //-----------
                        DataView dvworkingDays = new DataView(tblworkingDays);
                        dvworkingDays.Sort = "Day_Start asc";
                        // Rows of the current TimeKeepingType are tried first. If none match, the
                        // second pass below uses all rows regardless of type.
                        dvworkingDays.RowFilter = Builder.ReplaceString("TimeKeepingType='#'", TimeKeepingType, "#");


                        if ((dvworkingDays.Count > 0)) {
                            foreach (DataRowView drvworkingDays in dvworkingDays) {
                                // The node list starts with the team code, then a comma and the
                                // child node ids from GetIdNodeChild, and every # in the combined
                                // text is then removed. A null calculated day count makes
                                // Convert.ToDecimal throw, which is rethrown after earlier rows
                                // have already changed.
                                str_Team_Code = drvworkingDays[FieldTeamCode.FIELD_NAME].ToString();
                                //----
                                str_Node_Id = "#" + str_Team_Code + "," + GARRERIA.ShareBusiness.HR.Dm_Pr_Organization.GetIdNodeChild(GARRERIAMain, str_Team_Code);
                                //----
                                str_Node_Id = str_Node_Id.Replace("#", "");
                                //-------
                                dDefault = Convert.ToDecimal(drvworkingDays[FieldCalculateDays.FIELD_NAME]);
                                //-------------
                                if ((drvworkingDays[FieldEmployeeID.FIELD_NAME].ToString().Length > 0))
                                {
                                        //==-==-======
                                        foreach (DataRow drv in DataSet.Tables[TableName].Rows) {
                                            // Deleted rows are skipped because reading their
                                            // current values throws
                                            // DeletedRowInaccessibleException.
                                            if ((drv.RowState != DataRowState.Deleted)) {
                                                // A source row that names an employee updates only
                                                // target rows with that employee id. The continue
                                                // after this loop keeps it from also applying the
                                                // team rule.
                                                if (drvworkingDays[FieldEmployeeID.FIELD_NAME].ToString() == drv[FieldEmployeeID.FIELD_NAME].ToString())
                                                {
                                                    drv[column_ncc] = dDefault;
                                                    drv[FieldModifi.FIELD_NAME] = ApplicationType.ItemEditValue;
                                                    drv.EndEdit();
                                                }
                                            }
                                        }
                                        //==-==-======
                                        continue;
                                }

                                foreach (DataRow drv in DataSet.Tables[TableName].Rows) {
                                    if ((drv.RowState != DataRowState.Deleted)) {
                                        if ((drv[FieldTeamCode.FIELD_NAME].ToString().Length > 0)) {
                                            // Matching is by membership of the row's team code in
                                            // the node list. Rows with a blank team code are never
                                            // matched.
                                            if (Functions.InListAbsolute(drv[FieldTeamCode.FIELD_NAME].ToString(), str_Node_Id)) {
                                                drv[column_ncc] = dDefault;
                                                drv[FieldModifi.FIELD_NAME] = ApplicationType.ItemEditValue;
                                                drv.EndEdit();
                                            }
                                        }
                                    }
                                }
                            }
                            // Once the filtered view had rows, the method ends here, so the
                            // unfiltered pass runs only when no row matched TimeKeepingType.
                            return;
                        }

                        if (dvworkingDays != null)
                            dvworkingDays = null;

                        // This fallback view uses the same ascending Day_Start sort but no type
                        // filter, so rows of any type apply. It reads the team code through the
                        // literal column name Team_Code.
                        dvworkingDays = new DataView(tblworkingDays);
                        dvworkingDays.Sort = "Day_Start asc";



                        foreach (DataRowView drvworkingDays in dvworkingDays)
                        {
                            str_Team_Code = drvworkingDays["Team_Code"].ToString();
                            //----
                            str_Node_Id = "#" + str_Team_Code + "," + GARRERIA.ShareBusiness.HR.Dm_Pr_Organization.GetIdNodeChild(GARRERIAMain, str_Team_Code);
                            //----
                            str_Node_Id = str_Node_Id.Replace("#", "");
                            //-------
                            dDefault = Convert.ToDecimal(drvworkingDays[FieldCalculateDays.FIELD_NAME]);
                            //-------------
                            if ((drvworkingDays[FieldEmployeeID.FIELD_NAME].ToString().Length > 0))
                            {

                                //==-==-======
                                foreach (DataRow drv in DataSet.Tables[TableName].Rows) {
                                    if ((drv.RowState != DataRowState.Deleted)) {
                                        if (drvworkingDays[FieldEmployeeID.FIELD_NAME].ToString() == drv[FieldEmployeeID.FIELD_NAME].ToString())
                                        {
                                            drv[column_ncc] = dDefault;
                                            drv[FieldModifi.FIELD_NAME] = ApplicationType.ItemEditValue;
                                            drv.EndEdit();
                                        }
                                    }
                                }
                                //==-==-======
                                continue;
                            }


                            foreach (DataRow drv in DataSet.Tables[TableName].Rows)
                            {
                                if ((drv.RowState != DataRowState.Deleted))
                                {
                                    if ((drv[FieldTeamCode.FIELD_NAME].ToString().Length > 0))
                                    {
                                        if (Functions.InListAbsolute(drv[FieldTeamCode.FIELD_NAME].ToString(), str_Node_Id))
                                        {
                                            drv[column_ncc] = dDefault;
                                            drv[FieldModifi.FIELD_NAME] = ApplicationType.ItemEditValue;
                                            drv.EndEdit();
                                        }
                                    }
                                }
                            }
                        }

           }

                }
            }        
            catch (Exception ex) { throw ex; }
        }
        //-----------------------------------------------------
        public void SetExpression(string expression, string column_name)
        {
            // Sets the computed Expression of the column named column_name plus _TG. An empty
            // expression makes that column mirror Nv_Value.
            try
            {
                if (expression == string.Empty)
                {
                    DataTable.Columns[column_name + "_TG"].Expression = "[Nv_Value]";
                }
                else
                {
                    string str_columname = string.Empty;
                    str_columname = column_name + "_TG";
                   //------------
                        Modified_Expression = string.Empty;
                        // The field is cleared and then always takes the expression unchanged, so
                        // no Max( rewriting happens here, and the field keeps this expression
                        // after the call.
                        if (string.IsNullOrEmpty(Modified_Expression)) { Modified_Expression = expression; }
                        // A missing _TG column yields null from Columns and a
                        // NullReferenceException, and invalid expression syntax throws from the
                        // setter. Both are rethrown.
                        DataTable.Columns[str_columname].Expression = Modified_Expression;


                }
            }
            catch (Exception ex) { throw ex; }
        }
        //-----------------------------------------------------
        public void SetPIT(string column_name, DataTable tbl)
        {
            // Copies each employee's Money value for the current Day_Start from tbl into
            // column_name of the object's rows, walking both sides in one forward pass.
            try
            {

                if (tbl != null)
                {
                    if ((tbl.Rows.Count > 0))
                    {
                        string str_Employee = string.Empty;
                        int nRowStart = 0;
                        //-----
                        DataView dvPIT = tbl.DefaultView;
                        // The filter and sort are set on tbl's shared DefaultView, so they stay in
                        // effect on that view after the call. Day_Start is compared as text.
                        dvPIT.RowFilter = Builder.ReplaceString("Day_Start='#'", Day_Start.ToString(), "#");
                        dvPIT.Sort = FieldEmployeeID.FIELD_NAME;


                        for (int i = 0; i < dvPIT.Count; i++)
                        {
                            str_Employee = dvPIT[i][FieldEmployeeID.FIELD_NAME].ToString();
                            // bOk records whether this employee has matched yet. If it never does,
                            // the scan runs to the end and nRowStart is left unchanged.
                            bool bOk = false;
                            // Scanning resumes at nRowStart, so every match is found only when the
                            // rows are ordered by employee id like the view; an employee whose
                            // rows lie before nRowStart is not updated. Example: view A, B and
                            // rows A, A, B, C. A updates rows 0 and 1 and sets nRowStart to 2,
                            // then B updates row 2 and sets it to 3.
                            for (int j = nRowStart; j < DataTable.Rows.Count; j++)
                            {

                                if ((int)(DataTable.Rows[j].RowState) != (int)((DataRowState.Deleted)))//
                                {

                                    if (DataTable.Rows[j][FieldEmployeeID.FIELD_NAME].ToString() == str_Employee)
                                    {
                                        // Every consecutive row for the same employee receives the
                                        // same Money value.
                                        DataTable.Rows[j][column_name] = dvPIT[i][FieldMoney.FIELD_NAME];
                                        DataTable.Rows[j][FieldModifi.FIELD_NAME] = ApplicationType.ItemEditValue;
                                       
                                        DataTable.Rows[j].EndEdit();
                                        bOk = true;
                                        continue;
                                    }
                                }

                                // Reached only on the first live row after a run of matches,
                                // because the continue in the match branch skips this check;
                                // nRowStart then points at that row.
                                if (bOk && (int)(DataTable.Rows[j].RowState) != (int)((DataRowState.Deleted))) { nRowStart = j; break; }
                            }

                        }
                    }

                }
            }
            catch (Exception ex) { throw ex; }

        }
    }

}
