/*
 * Reads asset rows by warranty period through the shared GARRERIAMain.DbMain helper, which turns
 * SQL text into a command, binds parameters and runs it. The first method returns a new DataTable
 * of display-ready rows whose warranty ends in the current calendar year. The second fills the
 * object's own DataSet and DataTable from TableName, filtered by status, asset number and the
 * object's StartDate and EndDate.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Data;
using System.Linq;
using System.Data.Common;
using System.Globalization;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Assets:ObjectBase
    {
        public DataTable LoadAllAssetFromRotation(string tableName, string Cond)
        {
            // Five pieces are joined into the query: the fixed SELECT, the start date, the AND
            // separator, the end date and the closing quote.
            string[] requestFieldNames = new string[5];
            // DATEPART values are concatenated without padding, so day 5 of month 3 shows as 5/3.
            requestFieldNames[0] = "SELECT ASSETS_ID, (Assets_Description + ' / ' + REPLACE(ASSETS_NAME,'Máy tính ','') + ' / ' + REPLACE(ASSETS_CODE,'COM','') + ' / ' + CONVERT(VARCHAR,(DATEPART(dd, WARRANTY_FROM_DATE)))+'/'+CONVERT(VARCHAR,(DATEPART(mm, WARRANTY_FROM_DATE)))+'/'+(CONVERT(VARCHAR,(DATEPART(yyyy, WARRANTY_FROM_DATE))))+' - ' + CONVERT(VARCHAR,(DATEPART(dd, WARRANTY_TO_DATE)))+'/'+CONVERT(VARCHAR,(DATEPART(mm, WARRANTY_TO_DATE)))+'/'+(CONVERT(VARCHAR,(DATEPART(yyyy, WARRANTY_TO_DATE))))) Assets_Description, "
                + "CONVERT(VARCHAR,(DATEPART(dd, ASSETS_PURCHASE_DATE)))+'/'+CONVERT(VARCHAR,(DATEPART(mm, ASSETS_PURCHASE_DATE)))+'/'+(CONVERT(VARCHAR,(DATEPART(yyyy, ASSETS_PURCHASE_DATE)))) HandoverDate, "
                + "(DATEPART(yyyy, WARRANTY_TO_DATE)) HandoverDateTo FROM ASM_ASSETS WHERE WARRANTY_TO_DATE BETWEEN '";
            DateTime date = DateTime.Today;
            // The window starts on January 1 of the current year.
            date = new DateTime(date.Year, 1, 1);
            // The date text is written in the form the database stores (Functions.SQLDateFormat)
            // with the invariant culture, whatever the current culture.
            requestFieldNames[1] = date.ToString(Functions.SQLDateFormat, CultureInfo.InvariantCulture);
            requestFieldNames[2] = "' AND '";
            date = DateTime.Today;
            date = new DateTime(date.Year + 1, 1, 1);
            // January 1 of next year minus one day gives December 31, so only warranties ending
            // this calendar year match.
            date = date.AddDays(-1);
            requestFieldNames[3] = date.ToString(Functions.SQLDateFormat, CultureInfo.InvariantCulture);
            requestFieldNames[4] = "'";
            string cmdText = string.Concat(requestFieldNames);
            // An empty Cond returns every asset in the window, whatever its status; a null Cond
            // counts as non-empty.
            if (!string.Equals(Cond, string.Empty))
                cmdText = cmdText + " AND (WARRANTY_STATUS_ID = '001' OR WARRANTY_STATUS_ID = '000') AND ASSETS_ID = @Cond";
            cmdText = cmdText + " ORDER BY (DATEPART(yyyy, WARRANTY_TO_DATE)) DESC ";
            DbCommand dbCommandWrapper = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            // The parameter is bound under the same test, so it exists only when the SQL names it.
            if (!string.Equals(Cond, string.Empty))
                GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@Cond", DbType.String, Cond);
            return GARRERIAMain.DbMain.LoadDataTable(dbCommandWrapper, tableName);
        }
        public void LoadDataByWarrantyStatus(string warranty_status)
        {
            // WHERE 1 = 1 lets each optional clause start with AND.
            string cmdText = "SELECT * FROM " + TableName + " WHERE 1 = 1";
            // This clause is gated by the WARRANTY_STATUS_ID field but binds the warranty_status
            // argument; LIKE honours wildcards in the value.
            if (!string.Equals(WARRANTY_STATUS_ID, string.Empty))
                cmdText = cmdText + " AND WARRANTY_STATUS_ID LIKE @WARRANTY_STATUS_ID";
            if (!string.Equals(Assets_No, string.Empty))
                cmdText = cmdText + " AND Assets_No LIKE @Assets_Code";
            string[] requestFieldNames = new string[5];
            requestFieldNames[0] = cmdText;
            // The dates from Functions.ParseDate are spliced in as text, not bound as parameters.
            requestFieldNames[1] = " AND WARRANTY_TO_DATE BETWEEN ";
            requestFieldNames[2] = Functions.ParseDate(StartDate);
            requestFieldNames[3] = " AND ";
            requestFieldNames[4] = Functions.ParseDate(EndDate);
            cmdText = string.Concat(requestFieldNames);
            DbCommand dbCommandWrapper = GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
            // Both parameters are bound even when their clause was left out.
            GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@WARRANTY_STATUS_ID", DbType.String, warranty_status);
            GARRERIAMain.DbMain.AddInParameter(dbCommandWrapper, "@Assets_Code", DbType.String, Assets_No);
            GARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, DataSet, TableName);
            // DataTable is pointed at the table just filled under TableName.
            DataTable = DataSet.Tables[TableName];
        }
    }
}
