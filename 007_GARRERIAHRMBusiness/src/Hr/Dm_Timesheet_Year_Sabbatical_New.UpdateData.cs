/*
 * Saves edits to a sabbatical timesheet-year table. It closes edits, checks business rules and
 * logs the data. It then checks security, writes the table through the static UpdateData overload,
 * and accepts changes. Any failure is logged, passed to the database exception handler and
 * rethrown.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical_New : ObjectBase
    {
        public override void UpdateData()
        {
            string strError = string.Empty;

            try
            {
                // Closing edits first moves pending values into the rows, so the rule check and
                // the write see them.
                this.EndEdit();
                CheckBusinessRules();
                LogData();

                // When CALC_ONLY is true, each flagged action is checked separately. This happens
                // only if a function is set and the table has rows. Otherwise a single update/edit
                // check always runs.
                if (base.GARRERIAMain.SystemVars.GetSystemVar("CALC_ONLY").ConvertToBoolean())
                {
                    if (GARRERIAFunction != null || mMIRORIAFunction != null)
                    {

                        if (DataTable.Rows.Count > 0)
                        {

                            if (isCheckAddNew)
                                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.AddAction, string.Empty);
                            if (isCheckDelete)
                                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.DeleteAction, string.Empty);
                            if (isCheckEdit)
                                base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.EditAction, string.Empty);
                        }
                    }
                }
                else
                {
                    base.GARRERIAMain.SecurityManager.CheckSecurity(GARRERIAFunction, mMIRORIAFunction, DataAction.UpdateAction, DataAction.EditAction);
                }



                // A false result with an empty error message does not throw, so execution still
                // reaches AcceptChanges.
                if (!UpdateData(GARRERIAMain, base.DataTable, ref strError))
                {
                    if (strError != string.Empty)
                        throw new Exception(strError);
                }

                AcceptChanges();

            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Dm_Timesheet_Year_Sabbatical::UpdateData", ex);

                GARRERIAMain.ExceptionManager.HandlingDbException(ex, DataTable, TableNameOrig, IdField);
                // Using a bare throw keeps the original stack trace for the caller.
                throw;
            }
        }



    }
}
