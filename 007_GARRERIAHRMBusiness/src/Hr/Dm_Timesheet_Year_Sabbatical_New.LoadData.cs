/*
 * Loads sabbatical timesheet rows from stored procedures into the object's DataSet, and copies
 * system settings into static fields. LoadData and LoadEmptyData both call
 * GetUsp_LoadDataTimesheetSabbatical with mDay_End, ListEmployeeId and TimeWorkTypeId, then bind
 * DataTable to the filled table and call LoadOtherDm. They differ only in the last flag passed and
 * in what follows: LoadData accepts changes, while LoadEmptyData runs LoadVariablesStatic. The
 * static loader reports failure through its ref message rather than by throwing, and both instance
 * methods turn a non-empty message into an exception.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;


namespace GARRERIA.HRMBusiness.HR
{
    public partial class Dm_Timesheet_Year_Sabbatical_New : GARRERIA.Base.Classes.ObjectBase
    {
        public override void LoadData()
        {
            String Msg = string.Empty;
            // The final argument 0 asks the procedure for a normal load rather than an empty one,
            // and 1 passes the calc-all flag.
            Boolean bResult = GetUsp_LoadDataTimesheetSabbatical(this.GARRERIAMain, mDay_End, this.TableName, this.DataSet, ref Msg, ListEmployeeId, TimeWorkTypeId, 1, 0);

            // Failure is detected from Msg alone, since the loader returns false and fills Msg on
            // both procedure errors and caught exceptions.
            if (Msg.Length > 0)
            {
                throw new Exception(Msg);
            }
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Accepting changes marks the loaded rows as unchanged, so later edits are the only
            // rows reported as modified.
            this.DataTable.AcceptChanges();
            LoadOtherDm();
        }

        public override void LoadEmptyData()
        {
            String Msg = string.Empty;
            // Passing 1 as the last argument sets @IsLoadEmpty, so the procedure can return the
            // table's shape without the normal data.
            Boolean bResult = GetUsp_LoadDataTimesheetSabbatical(
                this.GARRERIAMain
                , mDay_End
                , this.TableName
                , this.DataSet
                , ref Msg
                , ListEmployeeId
                , TimeWorkTypeId
                , 1
                , 1);

            if (Msg.Length > 0)
            {
                throw new Exception(Msg);
            }
            this.DataTable = this.DataSet.Tables[this.TableName];
            // The static settings are refreshed here but not in LoadData, so code that reads them
            // must run after an empty load.
            LoadVariablesStatic(this.GARRERIAMain);
            LoadOtherDm();
        }

        public static Boolean GetUsp_LoadDataTimesheetSabbatical(
            GARRERIAMain garreriaMain
            , DateTime dateView
            , String tableName
            , DataSet dataSet
            , ref String msg
            , String listEmployeeId = ""
            , String timeWorkTypeId = "ALL"
            , short isCalcAll = 1
            , short isLoadEmpty = 0)
        {

            try
            {
                string ocmd = "Usp_LoadDataTimesheetSabbatical";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(ocmd);
                dbCommand.CommandType = CommandType.StoredProcedure;
                // The organization list and user id come from the logged-in user, not from the
                // caller, so results follow the current user's scope.
                garreriaMain.DbMain.AddInParameter(dbCommand, "@ListPrOrganizationId", DbType.String, garreriaMain.UserInfo.ListPrOrganizationID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@ListEmployeeId", DbType.String, listEmployeeId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@TimeWorkTypeId", DbType.String, timeWorkTypeId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@DateView", DbType.DateTime, dateView);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@UserId", DbType.Int32, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@IsCalcAll", DbType.Int32, isCalcAll);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@IsLoadEmpty", DbType.Int32, isLoadEmpty);
                // @STRERR is an output of up to 4000 characters that the procedure uses to report
                // errors instead of raising them.
                garreriaMain.DbMain.AddOutParameter(dbCommand, "@STRERR", DbType.String, 4000);
                // An existing table is emptied first so rows from an earlier call are not kept
                // alongside the newly loaded ones.
                if (dataSet.Tables[tableName] != null)
                {
                    dataSet.Tables[tableName].Clear();
                }
                garreriaMain.DbMain.LoadDataSet(dbCommand, dataSet, tableName);
                // A DBNull output converts to an empty string, so it counts as success just like
                // an empty message.
                msg = (string.Compare(dbCommand.Parameters["@STRERR"].Value.ToString(), "") == 0) ? string.Empty : dbCommand.Parameters["@STRERR"].Value.ToString();
                if (string.Compare(msg, string.Empty) == 0) return true;
                return false;
            }
            catch (Exception ex)
            {
                // The exception text is appended to whatever msg already held rather than
                // replacing it.
                msg = string.Concat(msg, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Unlike the loader above, this method reports failure by throwing, and returns a new
        /// table instead of filling a DataSet.
        /// </summary>
        public static DataTable GetUsp_LoadDataSabbTN(GARRERIAMain garreriaMain
            , DateTime dateView
            , String listEmployeeId)
        {
            try
            {
                string ocmd = "Usp_LoadDataSabbTN";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(ocmd);
                dbCommand.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(dbCommand, "@ListEmployeeId", DbType.String, listEmployeeId);
                garreriaMain.DbMain.AddInParameter(dbCommand, "@DateView", DbType.DateTime, dateView);
                var data =  garreriaMain.DbMain.LoadDataTable(dbCommand, "loadData");
                // Keying on EmployeeId lets callers look up rows with Rows.Find; duplicate
                // employee ids make this assignment throw.
                data.PrimaryKey = new DataColumn[1] { data.Columns["EmployeeId"] };
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Every setting here is stored in a static field, so the values are shared by all
        /// instances and are overwritten by each call.
        /// </summary>
        public static void LoadVariablesStatic(GARRERIAMain garreriaMain)
        {
            c9e165f1741886d36f49866b0467f02f1 = Convert.ToDecimal(garreriaMain.SystemVars["Epf_Percent_Eer"]);
            ca28741127189f7d9cfde1b05c9d78f6a = Convert.ToDecimal(garreriaMain.SystemVars["Epf_Percent_Eee"]);
            cec374b7c7291e42a15234d0eed5fd718 = garreriaMain.SystemVars["Epf_Excess_Employer"].ToString();
            // Pipes are turned into dashes before trimming, so the substring below works on the
            // converted text.
            cec374b7c7291e42a15234d0eed5fd718 = cec374b7c7291e42a15234d0eed5fd718.Replace("|", "-");
            // This drops the first two characters and the last one, then trims: for example
            // "xx12;y" (length 6) becomes Substring(2, 3), which is "12;".
            if (cec374b7c7291e42a15234d0eed5fd718.Length > 0) cec374b7c7291e42a15234d0eed5fd718 = cec374b7c7291e42a15234d0eed5fd718.Substring(2, cec374b7c7291e42a15234d0eed5fd718.Length - 3).Trim();

            // These counts and settings go through ConvertToInt, while the flags below use
            // Convert.ToBoolean directly.
            c073bca155da70c5f595dfdf11f874f36 = GARRERIA.Base.Utilities.Functions.ConvertToInt(garreriaMain.SystemVars["CSO_Wage_Ceiling_Value"]);
            c2404dd0dc1a1a9f0edb310f0bd2b72b0 = GARRERIA.Base.Utilities.Functions.ConvertToInt(garreriaMain.SystemVars["NoDay_Year"]);
            c5be5e596010371ae78a57926ede5147a = GARRERIA.Base.Utilities.Functions.ConvertToInt(garreriaMain.SystemVars["NoDay_Month"]);
            cce8c9c7b89c09aa49bfcf74543eda46d = GARRERIA.Base.Utilities.Functions.ConvertToInt(garreriaMain.SystemVars["NoDayMonday"]);
            cbd75a147d3fc0792d384c8496f48c4f2 = GARRERIA.Base.Utilities.Functions.ConvertToInt(garreriaMain.SystemVars["NoDay_Sunday"]);
            ce1bddb877affd8b7a98cd303ed274b80 = GARRERIA.Base.Utilities.Functions.ConvertToInt(garreriaMain.SystemVars["Week_Fist_Day"]);
            cb69c00ba7f08f59b4391c98c7b4264a5 = Convert.ToBoolean(garreriaMain.SystemVars["IsAutoCalcOtForBusTripIfDayOff"]);
            c456b3c0ba4a74a7ced3725f707485bf6 = Convert.ToBoolean(garreriaMain.SystemVars["IsCalcOtNotMinus"]);
            cceda1f061a566bd7089795dc85dc56e9 = Convert.ToBoolean(garreriaMain.SystemVars["IsMiNormalToSabb_2021"]);
            c52150a29a1eca29f1e63aced84dd28cb = Convert.ToBoolean(garreriaMain.SystemVars["IsNoFingerCheckOutIsDayOff"]);
            cb535de30472e7115a4f112f5a244058a = garreriaMain.SystemVars["TimesheetSabbatical_Table"].ToString();
        }
    }
}
