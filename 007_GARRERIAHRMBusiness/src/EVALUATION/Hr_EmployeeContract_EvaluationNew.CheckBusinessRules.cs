/*
 * Validates and completes the evaluation rows held in DataTable before they are saved, as the
 * CheckBusinessRules override of this partial class. After the base rules run, each added or
 * modified row is checked field by field: EmpID must be filled, and Point plus the EmployeeRequire
 * point columns must lie between MinPoint and MaxPoint. The first failing check throws a
 * GARRERIAException carrying a message code, the column name and a row number, so the rest of the
 * table is not looked at. New rows are then stamped with the server time and the current user.
 * Rows that are new, or whose employee or date changed, or that lack an org or position, get OrgID
 * and PositionID filled from Hr_Employee_Position as of the row's Date.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.HRMBusiness.HR;
using System.Data.SqlClient;
using GARRERIA.Global;


namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_EmployeeContract_EvaluationNew : ObjectBase
    {
        /// <summary>
        /// Validates every pending row of DataTable and stamps new rows. The first failing rule
        /// throws a GARRERIAException, so the save stops at the first bad field.
        /// </summary>
        public override void CheckBusinessRules()
        {
            // The base rules run first, so a failure there stops the save before any row-level
            // check below is reached.
            base.CheckBusinessRules();
            // The server time is read once before the loop, so every row added in the same save
            // gets the same Date stamp.
            DateTime serverTime = Functions.GetDateTimeServer(GARRERIAMain);
            // One-based row number passed to each exception so the message can point at the
            // offending row.
            int row = 1;
            foreach (DataRow dataRow in DataTable.Rows)
            {
                // Deleted rows are neither checked nor counted, so the reported row number counts
                // only rows still in the table.
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    // When the app runs as web, none of the checks, stamping or org/position
                    // lookups below take place.
                    if (!GARRERIAMain.IsWeb)
                    {
                        // Unchanged rows are skipped here but still advance the row counter below.
                        if (dataRow.RowState == DataRowState.Added || dataRow.RowState == DataRowState.Modified)
                        {
                            // A DBNull EmpID also gives an empty string through ToString, so a
                            // missing employee fails this check as well as a blank one.
                            if ((dataRow["EmpID"].ToString() == string.Empty))
                            {
                                throw new GARRERIAException(null, "377", TableNameOrig, "EmpID", row);
                            }
                            //point
                            if (Convert.ToDecimal(dataRow["Point"]).CompareTo(MinPoint) == -1)
                            {
                                // Code 2433 is the below-minimum error; for Point the range text
                                // is passed without the row prefix the other columns use.
                                throw new GARRERIAException(null, "2433", TableNameOrig, "Point", row, "0 - "+MinPoint.ToString());
                            }
                            //point
                            if (Convert.ToDecimal(dataRow["Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "Point", row, "0 - " + MinPoint.ToString());
                            }

                            // The lower-bound checks cover Point and EmployeeRequire1 to 4 and 10
                            // to 13; the comparison is strict, so a value equal to MinPoint
                            // passes. With MinPoint 1, a value of 0.5 throws 2433 while 1 is
                            // accepted.
                            if (Convert.ToDecimal(dataRow["EmployeeRequire1Point"]).CompareTo(MinPoint) == -1)
                            {
                                // The extra text is the row number in N0 format and the range,
                                // e.g. row 3 with MinPoint 1 gives "3: 0 - 1".
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire1Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire2Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire2Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire3Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire3Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }
                           
                            // This check tests for a negative CompareTo result where the
                            // neighbouring checks compare with -1.
                            if (Convert.ToDecimal(dataRow["EmployeeRequire4Point"]).CompareTo(MinPoint) < 0)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire4Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire10Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire10Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire11Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire11Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire12Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire12Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire13Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire13Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            // Upper bounds are checked only after all the lower bounds of this
                            // first group, so a row with Point too high and EmployeeRequire1Point
                            // too low reports the low value first. The comparison is strict: with
                            // MaxPoint 5, a value of 5 passes and 5.5 throws 2434 with text such
                            // as "3: 0 - 5".
                            if (Convert.ToDecimal(dataRow["Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire1Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire1Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire2Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire2Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire3Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire3Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire4Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire4Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire10Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire10Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire11Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire11Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire12Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire12Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire13Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire13Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            // EmployeeRequire14 to 22 form a second group, checked the same way:
                            // all lower bounds first, then all upper bounds.
                            if (Convert.ToDecimal(dataRow["EmployeeRequire14Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire14Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire14Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire14Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire15Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire15Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire16Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire16Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire17Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire17Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire18Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire18Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire19Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire19Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire20Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire20Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire21Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire21Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire22Point"]).CompareTo(MinPoint) == -1)
                            {
                                throw new GARRERIAException(null, "2433", TableNameOrig, "EmployeeRequire22Point", row, row.ToString("N0") + ": 0 - " + MinPoint.ToString());
                            }

                            // Upper bounds for the second group; a value equal to MaxPoint is
                            // still accepted.
                            if (Convert.ToDecimal(dataRow["EmployeeRequire14Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire14Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire15Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire15Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire16Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire16Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire17Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire17Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire18Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire18Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire19Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire19Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire20Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire20Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire21Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire21Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            if (Convert.ToDecimal(dataRow["EmployeeRequire22Point"]).CompareTo(MaxPoint) > 0)
                            {
                                throw new GARRERIAException(null, "2434", TableNameOrig, "EmployeeRequire22Point", row, row.ToString("N0") + ": 0 - " + MaxPoint.ToString());
                            }

                            // Stamping happens only after every check on the row has passed, and
                            // only for new rows, so a modified row keeps its stored Date and
                            // UserID.
                            if (dataRow.RowState == DataRowState.Added)
                            {
                                // The row's Date becomes the server time read before the loop, not
                                // the client clock.
                                dataRow["Date"] = serverTime;
                                dataRow["UserID"] = GARRERIAMain.UserInfo.UserID;
                            }
                            // The Added test must stay first: an added row has no Original
                            // version, and reading it throws, so the short-circuit keeps the later
                            // terms from running for new rows. object.Equals compares the boxed
                            // Date values by value, which a plain == on object would not do. Any
                            // of a new row, a blank OrgID or PositionID, a changed EmpID or a
                            // changed Date triggers a fresh lookup.
                            if (dataRow.RowState == DataRowState.Added || dataRow["OrgID"].ToString() == "" || dataRow["PositionID"].ToString() == "" || dataRow["EmpID", DataRowVersion.Original].ToString() != dataRow["EmpID", DataRowVersion.Current].ToString() || !object.Equals(dataRow["Date", DataRowVersion.Original], dataRow["Date", DataRowVersion.Current]))
                            {
                                // For new rows this is the server time just stamped above, so the
                                // stamping has to come before this lookup; for edited rows it is
                                // the row's current Date.
                                DateTime orday = Convert.ToDateTime(dataRow["Date"]);
                                string strOrgID;
                                string position;
                                // The lookup takes the employee and the date and returns the org
                                // and position through out parameters, which then overwrite
                                // whatever the row held.
                                Hr_Employee_Position.GetOrganizationIdAndPosstionID(GARRERIAMain, dataRow["EmpID"].ToString(), orday, out strOrgID, out position);
                                dataRow["PositionID"] = position;
                                dataRow["OrgID"] = strOrgID;
                                // EndEdit ends any pending edit on the row once the lookup results
                                // are written.
                                dataRow.EndEdit();

                            }


                            // Reached for every added or modified row, including those that
                            // skipped the lookup.
                            dataRow.EndEdit();
                        }
                        // The counter advances for each non-deleted row, including unchanged ones,
                        // but only when the app is not running as web.
                        row++;
                    }
                }
            }
        }

    }
}
