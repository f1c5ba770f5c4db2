/*
 * Registers remote attendance devices by serial number in the database, using SQL text and
 * parameter names taken from myConstants. pro_Remote_MachineNumber_Generate returns a sentinel
 * when the serial is already known, otherwise one more than the number a second query returns, or
 * zero when that query yields nothing. CheckExtMachines reports whether a remote connection row
 * exists for a serial and reports false on any error. pro_Remote_Connection_InsertOrUpdate calls
 * CheckExtMachines first and writes only when it returns true, running one command built from
 * update and insert fragments with the server time and default values.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Utilities;
namespace GARRERIA.HRMBusiness.TimeKeeping
{
    public partial class Device_Remote_Connections : ObjectBase
    {
        private Int32 pro_Remote_MachineNumber_Generate(string SerialNumber)
        {
            // int.TryParse below always assigns this variable, so this starting value is never
            // returned.
            int newMachineNumber = 31;
            try
            {
                // THIS WILL BE CHECK IN DATABASE

                string SQLString = myConstants.Pro_Remote_MchNumberGenerate_Check + GARRERIAMain.BuildParameterName(myConstants.Param_MchNumberGenerate_SerialNumber);
                DbCommand myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLString);
                GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Param_MchNumberGenerate_SerialNumber, DbType.String, SerialNumber);

                // ExecuteScalar gives null when the lookup returns no row.
                object objCheck = GARRERIAMain.DbMain.ExecuteScalar(myCommand);

                // Any non-null result means the serial is already registered, so the sentinel
                // constant is converted and returned in place of a new number.
                if (objCheck != null)
                {
                    return Convert.ToInt32(myConstants.Pro_Remote_MchNumberGenerate_Already_Exists);
                }

                // This second query takes no parameters; its scalar is the base for the next
                // number.
                SQLString = myConstants.Pro_Remote_MchNumberGenerate_Get_Number;
                myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLString);
                objCheck = GARRERIAMain.DbMain.ExecuteScalar(myCommand);

                if (objCheck != null)
                {
                    // A result that does not parse sets newMachineNumber to zero, so the method
                    // then returns just One_Number.
                    int.TryParse(objCheck.ToString(), out newMachineNumber);
                    return newMachineNumber + myConstants.One_Number;
                }
                // No row from the number query yields Zero_Number rather than a generated number.
                return myConstants.Zero_Number;
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so callers see the failure instead of a
                // default number.
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError(myConstants.Method_pro_Remote_MachineNumber_Generate + ex.ToString());
                throw;
            }
        }
        public bool CheckExtMachines(string serialnumber)
        {
            try
            {
                // Starts as true and is cleared only when the lookup finds nothing.
                var IsExist = myConstants.Boolean_True;
                string SQLString = myConstants.Query_Check_Remote_Connections + GARRERIAMain.BuildParameterName(myConstants.Param_SerialNumber);
                DbCommand myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLString);
                GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Param_SerialNumber, DbType.String, serialnumber);
                object objCheck = myConstants.Empty_System_Data_Object;
                objCheck = GARRERIAMain.DbMain.ExecuteScalar(myCommand);
                // A missing row (null) and a null first column (DBNull.Value) both count as not
                // existing.
                if (objCheck == null || objCheck == DBNull.Value)
                    IsExist = myConstants.Boolean_False;
                return IsExist;
            }
            catch (Exception ex)
            {
                cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError(myConstants.Method_CheckExtMachines + ex.ToString());
                // A database failure reads as "not found", so pro_Remote_Connection_InsertOrUpdate
                // writes nothing in that case.
                return myConstants.Boolean_False;
            }
        }
        /// <summary>
        /// pro_Remote_Connection_InsertOrUpdate
        /// </summary>
        private void pro_Remote_Connection_InsertOrUpdate(string serialnumber)
        {
            // The write runs only when CheckExtMachines finds an existing connection for this
            // serial; otherwise the method returns without touching the database.
            if (CheckExtMachines(serialnumber))
            {
                try
                {
                    var querysaveins = myConstants.Query_Update_Remote_Connections;
                    // The update fragment comes first and the insert fragment is appended, so both
                    // run as one command text.
                    querysaveins = querysaveins + myConstants.Query_Insert_Remote_Connections;
                    // From slot 2 on, the slots alternate between a built parameter name and the
                    // Query_S000 fragment, giving five parameter names after the Query_Values
                    // fragment.
                    string[] arrWhere = new string[12];
                    arrWhere[myConstants.Index_0] = querysaveins;
                    arrWhere[myConstants.Index_1] = myConstants.Query_Values;
                    arrWhere[myConstants.Index_2] = GARRERIAMain.BuildParameterName(myConstants.Field_Key);
                    arrWhere[myConstants.Index_3] = myConstants.Query_S000;
                    arrWhere[myConstants.Index_4] = GARRERIAMain.BuildParameterName(myConstants.Field_ModifyDate);
                    arrWhere[myConstants.Index_5] = myConstants.Query_S000;
                    arrWhere[myConstants.Index_6] = GARRERIAMain.BuildParameterName(myConstants.Field_Serialnumber);
                    arrWhere[myConstants.Index_7] = myConstants.Query_S000;
                    arrWhere[myConstants.Index_8] = GARRERIAMain.BuildParameterName(myConstants.Field_Country);
                    arrWhere[myConstants.Index_9] = myConstants.Query_S000;
                    arrWhere[myConstants.Index_10] = GARRERIAMain.BuildParameterName(myConstants.Field_Device);
                    arrWhere[myConstants.Index_11] = myConstants.Query_S000;
                    querysaveins = string.Concat(arrWhere);

                    // The list continues with seven more parameter names, and the last slot holds
                    // the closing parenthesis that ends the values list.
                    string[] arrQery = new string[15];
                    arrQery[myConstants.Index_0] = querysaveins;
                    arrQery[myConstants.Index_1] = GARRERIAMain.BuildParameterName(myConstants.Field_Project);
                    arrQery[myConstants.Index_2] = myConstants.Query_S000;
                    arrQery[myConstants.Index_3] = GARRERIAMain.BuildParameterName(myConstants.Field_Usage);
                    arrQery[myConstants.Index_4] = myConstants.Query_S000;
                    arrQery[myConstants.Index_5] = GARRERIAMain.BuildParameterName(myConstants.Field_Description);
                    arrQery[myConstants.Index_6] = myConstants.Query_S000;
                    arrQery[myConstants.Index_7] = GARRERIAMain.BuildParameterName(myConstants.Field_MachinesCommand);
                    arrQery[myConstants.Index_8] = myConstants.Query_S000;
                    arrQery[myConstants.Index_9] = GARRERIAMain.BuildParameterName(myConstants.Field_MachineAliasName);
                    arrQery[myConstants.Index_10] = myConstants.Query_S000;
                    arrQery[myConstants.Index_11] = GARRERIAMain.BuildParameterName(myConstants.Field_SearchVersionNumber);
                    arrQery[myConstants.Index_12] = myConstants.Query_S000;
                    arrQery[myConstants.Index_13] = GARRERIAMain.BuildParameterName(myConstants.Field_ProFireCommand);
                    arrQery[myConstants.Index_14] = myConstants.Symbol_CloseParenthesis;
                    querysaveins = string.Concat(arrQery);

                    // One parameter is added below for each name placed in the text, twelve in
                    // all, and they are bound by name.
                    DbCommand myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(querysaveins);
                    GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Param_SerialNumber, DbType.String, serialnumber);
                    // The modify date comes from the server clock via Functions.GetDateTimeServer,
                    // not from the local machine.
                    GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Query_at_ForeignModifyDate, DbType.DateTime, GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain));
                    // Serial number, country and device are stored as the default value constant,
                    // not the serialnumber argument.
                    GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Query_at_Serialnumber, DbType.String, myConstants.Query_Default_Value);
                    GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Query_at_Country, DbType.String, myConstants.Query_Default_Value);
                    GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Query_at_Device, DbType.String, myConstants.Query_Default_Value);
                    // Numeric columns (project, usage, machines command, search version, fire
                    // command) are all set to Zero_Number.
                    GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Query_at_Project, DbType.Int32, myConstants.Zero_Number);
                    GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Query_at_Usage, DbType.Int32, myConstants.Zero_Number);
                    GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Query_at_Description, DbType.String, myConstants.Query_Default_Description);
                    GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Query_at_MachinesCommand, DbType.Int32, myConstants.Zero_Number);
                    GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Query_at_MachineAliasName, DbType.String, myConstants.Query_Default_MachineAliasName);
                    GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Query_Insert_at_myMachinesSearchVersionNuber, DbType.Int32, myConstants.Zero_Number);
                    GARRERIAMain.DbMain.AddInParameter(myCommand, myConstants.Query_at_ProFireCommand, DbType.Int32, myConstants.Zero_Number);
                    // The affected row count is stored but not checked or returned.
                    int result = GARRERIAMain.DbMain.ExecuteNonQuery(myCommand);
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed here, unlike
                    // pro_Remote_MachineNumber_Generate, so callers cannot tell whether the write
                    // succeeded.
                    cf21f16a9cc598330f22e380fc8945cfd.ExceptionManager.LogError(myConstants.Method_InsertOrUpdateRemote + ex.ToString());
                }
            }
        }
    }
}
