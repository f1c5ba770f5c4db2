/*
 * Counts data for the current period by assembling one SQL string from resource fragments and
 * values, then running it with the employee id bound as a single Int32 parameter and returning the
 * result as a DataTable. The fragments must stay in array order because the text is joined without
 * separators.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.Properties;

namespace GARRERIA.HRMBusiness.Common
{
    public partial class Json_Data : ObjectBase
    {
        public DataTable CountAllData()
        {
            // Excludes job transactions whose status equals the cancel value; this filter leads
            // the assembled text.
            var strHeaderCancel = " AND (Job_Tran_Info.Job_Tran_Status  <> '" + JobOfferManagement.Job_Tran_Status.CANCEL + "') ";

            string[] strParameter = new string[16];
            strParameter[0] = strHeaderCancel;
            strParameter[1] = Resources.Param_Start_Date;
            strParameter[2] = Functions.ParseDate(this.Start_Date);
            strParameter[3] = Resources.Param_End_Date;
            strParameter[4] = Functions.ParseDate(this.End_Date);
            strParameter[5] = Resources.Param_Employee_Sql100;
            strParameter[6] = GARRERIAMain.UserInfo.EmployeeId;
            strParameter[7] = Resources.Param_Employee_Sql101;
            // All three placeholders use the same name, matching the one parameter added below.
            strParameter[8] = GARRERIAMain.BuildParameterName(Resources.Param_Employee_Id);
            strParameter[9] = Resources.Param_Employee_Sql102;
            strParameter[10] = GARRERIAMain.BuildParameterName(Resources.Param_Employee_Id);
            strParameter[11] = Resources.Param_Employee_Sql103;
            strParameter[12] = GARRERIAMain.BuildParameterName(Resources.Param_Employee_Id);
            strParameter[13] = Resources.Param_Employee_Sql104;
            // Each single quote is doubled before splicing; a null id becomes empty text, as
            // string.Concat treats null entries as empty.
            strParameter[14] = this.Job_Tran_Id == null ? null : this.Job_Tran_Id.Replace("'", "''");
            strParameter[15] = Resources.Param_Employee_Sql105;

            var strSql = string.Concat(strParameter);

            System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Resources.Param_Employee_Id, DbType.Int32, GARRERIAMain.UserInfo.EmployeeId);
            return GARRERIAMain.DbMain.LoadDataTable(dbCommand, Resources.js_Data_End_Date);
        }
    }
}
