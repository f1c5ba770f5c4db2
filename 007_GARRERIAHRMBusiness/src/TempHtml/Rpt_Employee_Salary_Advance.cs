/*
 * Supplies the data and named values for the salary advance report template. Each constructor sets
 * the report file and key inputs, fills the inherited data set from the
 * 000view_Ts_Temp_Employee_Adveance view, and then calls LoadParameter. GetParameter answers each
 * name listed by GetVarList from system variables, local fields or the first loaded row, so it
 * relies on LoadTemplateData having already run. When rows are chosen, a non-empty PrKey takes
 * priority over the condition text, and TemplateId decides which Function filter the company
 * strings carry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Employee_Salary_Advance : TemplateHtm
    {
        /// <summary>
        /// Compared in GetParameter: "20" adds the Transpot function filter and "21" the Meal
        /// filter to ReportTitle and CompanyName. Any other value gives the Company_ID-only text,
        /// including the empty default left by the condition constructor.
        /// </summary>
        public string TemplateId = string.Empty;
        /// <summary>
        /// Starts as an empty string, so the condition constructor falls through to the Condittion
        /// path. LoadTemplateData tests and binds its ToString() result, so any non-empty key
        /// limits the rows to PrKey matches.
        /// </summary>
        public object PrKey = string.Empty;
        private DataTable mReportData=null;

        /// <summary>
        /// PrKey stays empty here, so rows are selected by appending Condittion to the view query.
        /// The text goes straight after the trailing space of the SELECT, so it has to carry its
        /// own WHERE keyword if it filters.
        /// </summary>
        public Rpt_Employee_Salary_Advance(GARRERIAMain garreriaMain, string Condittion) : base(garreriaMain, "_Text")
        {
            this.Report_File_Name = "Rpt_Employee_Salary_Advance.frx";
            this.Condittion = Condittion;           
            LoadTemplateData();
            LoadParameter();
        }      

        /// <summary>
        /// Loads the rows whose PrKey matches prKey. PrKey and TemplateId are assigned before
        /// LoadTemplateData because that method and GetParameter read them.
        /// </summary>
        public Rpt_Employee_Salary_Advance(GARRERIAMain garreriaMain, object prKey, string template_id) : base(garreriaMain, "_Text")
        {
            this.PrKey = prKey;
            this.Report_File_Name = "Rpt_Employee_Salary_Advance.frx";
            this.Condittion = Condittion;
            this.TemplateId = template_id;
            LoadTemplateData();
            LoadParameter();
        }

        
        private string mEmployee_ID = string.Empty;
        private string mCondittion = string.Empty;
        private string mTemplateId = string.Empty;
        public string Employee_ID
        {
            get { return mEmployee_ID; }
            set { mEmployee_ID = value; }
        }
       

        private void LoadTemplateData()
        {
           
            string mSql = string.Empty;
            DbCommand mSelectCommand = null;

            mSql = "SELECT * FROM 000view_Ts_Temp_Employee_Adveance ";
           
            if (!string.IsNullOrEmpty(PrKey.ToString()))
            {
                mSql = mSql + " WHERE PrKey=@PrKey";
               
            }
            else if (Condittion != string.Empty)
            {
                if (Condittion != null)
                {
                    mSql = (mSql + Condittion);
                }
            }

            mSelectCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(mSql);
            if (!string.IsNullOrEmpty(PrKey.ToString()))
            {
                this.GARRERIAMain.DbMain.AddInParameter(mSelectCommand, "@PrKey", DbType.String, PrKey.ToString());
            }
           
            this.GARRERIAMain.DbMain.LoadDataSet(mSelectCommand, mDataSet, mTableName);
            
        }


      
        public override string GetParameter(string paraname)
        {
            // Read on every call, whatever name is asked for; its text is prefixed to each
            // company-based string below.
            string mStr = this.GARRERIAMain.SystemVars.GetSystemVar("MONEY_ROUND").ToString();

            //= 取值内容 =
            DataRow _Row = null;
           
            // Only the first row is consulted. With no rows, _Row stays null and every row-based
            // case returns an empty string.
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                _Row = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname) 
            {
               
                
                ///从系统内置参数取值
                case "User_Name":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("User_Name").ToString().Trim();                   
                case "Branch_Name":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("Branch_Name").ToString().Trim();                  
                case "Branch_ID":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("Branch_ID").ToString().Trim();                    
                case "garreria_username":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("garreria_username").ToString().Trim();                                        
                case "Branch_NameE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("Branch_NameE").ToString().Trim();                   
                case "Print_By":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("Print_By").ToString().Trim();                    
                case "PrintBy":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PrintBy").ToString().Trim();                  
                case "PrintDateTime":
                    // Uses the current culture's default date and time format at the moment the
                    // template asks.
                    return DateTime.Now.ToString();
                case "Employee_ID":
                    return Employee_ID;

                //从内部变量取值
                case "Condittion":
                    return mCondittion;              
                case "TemplateId":
                    return mTemplateId;
         
                // The quote opened after Company_ID is closed by the suffix. For Company_ID C01
                // and TemplateId "21", the result is "Description: " + mStr + "Function = 'Meal'
                // AND Company_ID = 'C01' ReportTitle".
                case "ReportTitle":
                    if (_Row != null)
                    {
                        string _ReportTitle = mStr + "Company_ID = '" + _Row["Company_ID"].ToString();
                        if (TemplateId == "20") // OT Transportation
                        {
                            _ReportTitle = mStr + "Function = 'Transpot' AND Company_ID = '" + _Row["Company_ID"].ToString();
                        }
                        else if (TemplateId == "21") // OT Meal
                        {
                            _ReportTitle = mStr + "Function = 'Meal' AND Company_ID = '" + _Row["Company_ID"].ToString();
                        }
                        return "Description: " + _ReportTitle + "' ReportTitle";
                    }
                    return "";
                // Built the same way as ReportTitle, with CompanyName as the closing word.
                case "CompanyName":
                    if (_Row != null)
                    {
                        string _CompanyName = mStr + "Company_ID = '" + _Row["Company_ID"].ToString();

                        if (TemplateId == "20") // OT Transportation
                        {
                            _CompanyName = mStr + "Function = 'Transpot' AND Company_ID = '" + _Row["Company_ID"].ToString();
                        }
                        else if (TemplateId == "21") // OT Meal
                        {
                            _CompanyName = mStr + "Function = 'Meal' AND Company_ID = '" + _Row["Company_ID"].ToString();
                        }
                        return "Description: " + _CompanyName + "' CompanyName";
                    }
                    return "";
                // Ignores TemplateId and always uses the Company_ID-only form.
                case "CompanyRegistation":
                    if (_Row != null)
                    {

                        string _CompanyRegistation = mStr + "Company_ID = '" + _Row["Company_ID"].ToString();

                        return "Description: " + _CompanyRegistation + "' CompanyRegistation";
                    }
                    return "";
                // Same Company_ID-only form as CompanyRegistation, ending in Order_Date.
                case "Order_Date":
                    if (_Row != null)
                    {
                        string _Order_Date = mStr + "Company_ID = '" + _Row["Company_ID"].ToString();
                        return "Description: " + _Order_Date + "' Order_Date";
                    }
                    return "";
                // Always carries the Transpot filter, whatever TemplateId holds.
                case "CompanyTranspot":
                    if (_Row != null)
                    {
                        string _CompanyTranspot = mStr + "Function = 'Transpot' AND Company_ID = '" + _Row["Company_ID"].ToString();
                        return "Description: " + _CompanyTranspot + "' CompanyTranspot";
                    }
                    return "";

                
                
                // Any name without a case yields an empty string, including PrintDate from
                // GetVarList.
                default:
                    return "";
            }

        }
        
        /// <summary>
        /// Lists the names the template may request from GetParameter. PrintBy and Print_By are
        /// both offered, and each maps to its own system variable.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] mvars = { 
                                 "User_Name",
                                 "Branch_Name",
                                 "Branch_ID",
                                 "garreria_username",
                                 "PrintBy",
                                 "Branch_NameE",
                                 "Print_By",
                                 "PrintDate",
                                 "PrintDateTime",
                                 "Employee_ID",
                                 "Condittion",
                                 "TemplateId",
                                 "ReportTitle",
                                 "CompanyRegistation",
                                 "CompanyName",
                                 "Order_Date",
                                 "CompanyTranspot"
                             };

            return new List<string>(mvars);
        }

    }
}
