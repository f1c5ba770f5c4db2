/*
 * Fills an HTML mail template for an employee transfer record. Each constructor stores the key and
 * an optional caller row. It then loads the transfer row and a matching employee row into the
 * inherited data set before calling LoadParameter. GetParameter resolves each placeholder from
 * system variables, from links built on the configured addresses, or from the loaded employee row,
 * and returns an empty string when a value is unavailable. GetVarList names the placeholders, and
 * GetParameter depends on the tables that LoadData filled during construction.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness;
using System.Data;
using GARRERIA.Tools;
using System.Data.Common;
using System.Net;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.TempHtml
{
public class Rpt_Hr_Employee_Transfer : TemplateHtm
{
/// <summary>
/// Key of the transfer record. A null key or one whose text is empty makes LoadData match no rows.
/// </summary>
private object mPrKey;
/// <summary>
/// Optional caller row. When set, GetParameter picks the employee row whose Employee_Code equals
/// this row's Pr_Key instead of the first employee row.
/// </summary>
private DataRow mrowTransf;
/// <summary>
/// Without a caller row, GetParameter falls back to the first loaded employee row.
/// </summary>
public Rpt_Hr_Employee_Transfer(GARRERIAMain garreriaMain, object pr_key) : base(garreriaMain, "Rpt_Hr_Employee_Transfer")
{
Report_File_Name = "xx_sub_pys_cong_dan.htm";
mPrKey = pr_key;
LoadData(null);
LoadParameter();
}

public Rpt_Hr_Employee_Transfer(GARRERIAMain garreriaMain, object pr_key, DataRow rowTransf) : base(garreriaMain, "Rpt_Hr_Employee_Transfer")
{
Report_File_Name = "xx_sub_pys_cong_dan.htm";
mPrKey = pr_key;
mrowTransf = rowTransf;
LoadData(null);
LoadParameter();
}

/// <summary>
/// Loads the transfer row into the mTableName table. If one comes back, it also loads employees
/// with Is_Ritare null or 0, the same Company_Code, and an Employee_Code equal to the transfer's
/// Pr_Key into the "Hr_Employee" table.
/// </summary>
private void LoadData(DataTable dataSet)
{
string sql = string.Empty;
DbCommand dbc;
sql = "select *  from Hr_Employee_Transfer";
// Both a null key and an empty key give "where 0=1", which returns the columns with no rows, so
// the employee query below is skipped.
if (mPrKey != null)
{
if (!string.IsNullOrEmpty(mPrKey.ToString()))
sql += " where pr_key=@Pr_Key";
else
sql += " where 0=1";
}
else
    sql += " where 0=1";

dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
GARRERIAMain.DbMain.AddInParameter(dbc, "Pr_Key", DbType.Int32, mPrKey);
GARRERIAMain.DbMain.LoadDataSet(dbc, mDataSet, mTableName);

// When no transfer row exists, the Hr_Employee table is never added, which is why GetParameter
// checks Tables.Contains before reading it.
if (mDataSet.Tables[mTableName].Rows.Count>0)
{
DataRow rowData = mDataSet.Tables[mTableName].Rows[0];
sql = "select * from Hr_Employee where isnull(Is_Ritare,0)=0 and Employee_Code=@Pr_Key and Company_Code=@Company_Code ";
dbc = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
GARRERIAMain.DbMain.AddInParameter(dbc, "Pr_Key", DbType.String, rowData["Pr_Key"]);
GARRERIAMain.DbMain.AddInParameter(dbc, "Company_Code", DbType.String, rowData["Company_Code"]);
GARRERIAMain.DbMain.LoadDataSet(dbc, mDataSet, "Hr_Employee");
}
}

public override string GetParameter(string paraname)
{
    string ipaddress = "";
    try
    {
        ipaddress = GARRERIAMain.SystemVars["Mail_Server_Address"].ToString().TrimEnd('/');
    }
    catch (Exception ex)
    {
    }
    string webUrl = "";
    try
    {
        webUrl = GARRERIAMain.SystemVars["Web_Site_Url"].ToString().TrimEnd('/');
    }
    catch (Exception ex)
    {
    }
    DataRow rowTemp = null;
    if (mDataSet.Tables[mTableName].Rows.Count>0)
    {
        rowTemp = mDataSet.Tables[mTableName].Rows[0];
    }
    // Despite its name, this holds the employee row, and every field case below reads from it.
    DataRow rowTransf = null;    
    if (mrowTransf!=null)
    {
        if (mDataSet.Tables.Contains("Hr_Employee") && mDataSet.Tables["Hr_Employee"].Rows.Count>0)
        {
            // The filter is built from the caller row's Pr_Key, e.g. 42 gives Employee_Code='42'.
            DataRow[] rows = mDataSet.Tables["Hr_Employee"].Select(string.Format("Employee_Code='{0}'", mrowTransf["Pr_Key"]));
            if (rows.Length!=0)
                rowTransf = rows[0];                
        }
    }
    else if (mDataSet.Tables.Contains("Hr_Employee") && mDataSet.Tables["Hr_Employee"].Rows.Count>0)
        rowTransf = mDataSet.Tables["Hr_Employee"].Rows[0];
    if (paraname==null)
        return "";
    switch (paraname)
    {
        // Mail settings map to system variables, some under different keys, e.g. Email_Password
        // reads Mail_Password.
        case "Email_Mail":
            return GARRERIAMain.SystemVars["Email_Mail"].ToString().Trim();
        case "Email_Password":
            return GARRERIAMain.SystemVars["Mail_Password"].ToString().Trim();
        case "Email_Cover":
            return GARRERIAMain.SystemVars["Mail_Cover_Letter"].ToString().Trim();
        case "Email_Smtp_Port":
            return GARRERIAMain.SystemVars["Mail_Smtp_Port"].ToString().Trim();
        case "Server":
            return GARRERIAMain.SystemVars["Mail_Smtp_Server"].ToString().Trim();
        case "Mail_Smtp_Server_Tls":
            return GARRERIAMain.SystemVars["Mail_Smtp_Server_Tls"].ToString().Trim();
        case "Mail_Send_To":
            return GARRERIAMain.SystemVars["Mail_Send_To"].ToString().Trim();
        case "Date":
            return DateTime.Now.ToString();
        case "Approve_Link":
            if (rowTemp != null)
            {
                string link = ipaddress + "/Hr_Employee_Transfer.aspx?pr_key=" + rowTemp["Pr_Key"].ToString();
                return "<a href=\"" + link + "&action=approve\">Approve</a>";
            }
            return "";
        case "Reject_Link":
            if (rowTemp != null)
            {
                string link = ipaddress + "/Hr_Employee_Transfer.aspx?pr_key=" + rowTemp["Pr_Key"].ToString();
                return "<a href=\"" + link + "&action=reject\">Reject</a>";
            }
            return "";
        case "View_Link":
            if (rowTemp != null)
            {
                // The page URL on Web_Site_Url is escaped whole, so its own query string travels
                // as the single ReturnUrl value of the login page on the mail server address.
                string escapedUrl = Uri.EscapeDataString(webUrl + "/Hr_Employee_Transfer.aspx?pr_key=" + rowTemp["Pr_Key"].ToString());
                string loginLink = ipaddress + "/Login.aspx?ReturnUrl=" + escapedUrl;
                return "<a href=\"" + loginLink + "\">View</a>";
            }
            return "";
        // Field cases HTML-encode the employee column so characters like "<" or "&" show as text
        // in the mail.
        case "Code":
            if (rowTransf != null)
                return WebUtility.HtmlEncode(rowTransf["Code"].ToString());
            return string.Empty;
        case "Branch_To":
            if (rowTransf != null)
                return WebUtility.HtmlEncode(rowTransf["Branch_To"].ToString());
            return string.Empty;
        case "Status":
            if (rowTransf != null)
                return WebUtility.HtmlEncode(rowTransf["Status"].ToString());
            return string.Empty;
        case "Create_By":
            if (rowTransf != null)
                return WebUtility.HtmlEncode(rowTransf["Create_By"].ToString());
            return string.Empty;
        case "Res_Decription_Vn":
            if (rowTransf != null)
                return WebUtility.HtmlEncode(rowTransf["Res_Decription_Vn"].ToString());
            return string.Empty;
        case "Res_Type":
            if (rowTransf != null)
                return WebUtility.HtmlEncode(rowTransf["Res_Type"].ToString());
            return string.Empty;
        case "Branch_From":
            if (rowTransf != null)
                return WebUtility.HtmlEncode(rowTransf["Branch_From"].ToString());
            return string.Empty;
        case "Description":
            if (rowTransf != null)
                return WebUtility.HtmlEncode(rowTransf["Description"].ToString());
            return string.Empty;
        case "Group_Code":
            if (rowTransf != null)
                return WebUtility.HtmlEncode(rowTransf["Group_Code"].ToString());
            return string.Empty;
        case "dept_parent":
            if (rowTransf != null)
                return WebUtility.HtmlEncode(rowTransf["dept_parent"].ToString());
            return string.Empty;
    }
    // Names not matched above, such as Company_Name from GetVarList, yield an empty string.
    return "";
}
    
/// <summary>
/// Returns a new list on each call, so a caller can change it without affecting later calls.
/// </summary>
public override List<string> GetVarList()
{
    string[] list = {"Email_Mail","Email_Password","Email_Cover","Email_Smtp_Port","Server"
    ,"Mail_Smtp_Server_Tls","Mail_Send_To","Company_Name","Date","Approve_Link"
    ,"Reject_Link","View_Link","Code","Branch_To","Status"
    ,"Create_By","Res_Decription_Vn","Res_Type","Branch_From","Description"
    ,"Group_Code","dept_parent" };
    return new List<string>(list);
}

}
}
