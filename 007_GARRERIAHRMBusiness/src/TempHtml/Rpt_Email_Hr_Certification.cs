/*
 * Builds the data and placeholder values for an HTML email template about HR certifications. On
 * construction it runs a SQL query into the inherited data set, narrowed to one certification key
 * when a key is given, and then rewrites each row's Picture_File from its Row_Count. GetParameter
 * resolves template placeholders from system variables and from the first loaded row's Picture
 * column. GetVarList names the placeholders offered to the template.
 */
namespace GARRERIA.HRMBusiness.TempHtml
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Collections.Generic;
    using GARRERIA.Base.Systems;

    public class Rpt_Email_Hr_Certification : TemplateHtm
    {
        #region "Members"

        private object mPrKey;
        private DataRow mRowTransf = null;

        #endregion

        #region "Constructor"

        /// <summary>
        /// Loads the rows before LoadParameter runs, so the table that GetParameter reads from
        /// mDataSet is already filled.
        /// </summary>
        public Rpt_Email_Hr_Certification(GARRERIAMain garreriaMain,object pr_key) : base(garreriaMain, "HR Certification")
        {
            Report_File_Name = "Rpt_Email_HR_Certification.htm";
            this.mPrKey = pr_key;

            LoadDataTable(null);
            LoadParameter();
        }

        /// <summary>
        /// Works like the first constructor and also keeps rowTransf in mRowTransf.
        /// </summary>
        public Rpt_Email_Hr_Certification(GARRERIAMain garreriaMain,object pr_key,DataRow rowTransf) : base(garreriaMain, "HR Certification")
        {
            Report_File_Name = "Rpt_Email_HR_Certification.htm";
            this.mPrKey = pr_key;
            this.mRowTransf = rowTransf;

            LoadDataTable(null);
            LoadParameter();
        }

        #endregion

        #region "Public Methods"
        
        private void LoadDataTable(DataTable dataTable)
        {    
            string sqlCommand = string.Empty;
            DbCommand dbCommand = null;
            sqlCommand = SQLCommand.Rpt_Email_Hr_Certification;
            // The filter clause is appended only for a non-null key whose text is not empty; a
            // null or empty key leaves the query unfiltered.
            if (this.mPrKey != null)
            {
                if (!string.Equals(this.mPrKey.ToString(), string.Empty))
                    sqlCommand += " AND Hr_Certification.Certification_Key = @Certification_Key";
            }

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            // A key whose text is empty is sent as DBNull; any other key, null included, is passed
            // as it is, typed Int32.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@Certification_Key", DbType.Int32, (this.mPrKey != null && string.Equals(this.mPrKey.ToString(), string.Empty)) ? (object)DBNull.Value : this.mPrKey);          
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, mDataSet, mTableName);            
            this.DataTable = this.mDataSet.Tables[this.TableName];

            // Rows whose Row_Count is null keep their Picture_File unchanged.
            foreach (DataRow drReport in DataTable.Rows)
            {
                if (drReport["Row_Count"] != System.DBNull.Value)
                {
                    // Counts above 2 are appended unchanged, and zero maps to the placeholder
                    // image; the rest (1, 2 or negative) use the absolute value, so -5 gives
                    // fileFullPath=5.
                    if (Convert.ToInt32(drReport["Row_Count"]) > 2)
                    {
                        drReport["Picture_File"] = ("Home/DownloadFileByParth?fileFullPath=" + Convert.ToInt32(drReport["Row_Count"]));
                    }
                    else if (drReport["Row_Count"] != System.DBNull.Value)
                    {
                        if (Convert.ToInt32(drReport["Row_Count"]) == 0)
                        {
                            drReport["Picture_File"] = ("GarreriaTool/Images/NoPicture.png");
                        }
                        else
                        {
                            drReport["Picture_File"] = ("Home/DownloadFileByParth?fileFullPath=" + Math.Abs(Convert.ToInt32(drReport["Row_Count"])));
                        }
                    }
                }
            }
        }

        public override string GetParameter(string paraname)
        {
            string webRoot = string.Empty;
            try
            {
                // A missing or failing WebRoot lookup leaves webRoot empty. Trailing slashes are
                // cut, so "W/" becomes "W" before a "/" is added below.
                webRoot = GARRERIAMain.SystemVars["WebRoot"].ToString().TrimEnd('/');
            }
            catch (Exception ex)
            {
            }
            string webRootEmail = string.Empty;
            try
            {
                webRootEmail = GARRERIAMain.SystemVars["Web_Root_Email"].ToString().TrimEnd('/');
            }
            catch (Exception ex)
            {
            }

            DataRow rowTransape = null;
            // Only the first row supplies the Picture value; when there are no rows, the picture
            // placeholders return an empty string.
            if (this.mDataSet.Tables[this.mTableName].Rows.Count > 0)
                rowTransape = (DataRow)this.mDataSet.Tables[this.mTableName].Rows[0];

            switch (paraname)
            {
                // These cases read SystemVars directly, outside the try blocks above, and trim
                // whitespace at both ends instead of only trailing slashes.
                case "WebRoot":
                    return GARRERIAMain.SystemVars["WebRoot"].ToString().Trim();
                case "Web_Root_Email":
                    return GARRERIAMain.SystemVars["Web_Root_Email"].ToString().Trim();
                case "WebRoot_NET":
                    return GARRERIAMain.SystemVars["WebRoot_NET"].ToString().Trim();
                case "Web_Root_Email_NET":
                    return GARRERIAMain.SystemVars["Web_Root_Email_NET"].ToString().Trim();
                case "Rpt_Name":
                    return GARRERIAMain.SystemVars["Rpt_Name"].ToString().Trim();
                case "Login_Name":
                    return GARRERIAMain.SystemVars["Login_Name"].ToString().Trim();
                case "Cmp_Name":
                    return GARRERIAMain.SystemVars["Cmp_Name"].ToString().Trim();
                case "Date":
                    // Formatted with the current culture's default date and time pattern.
                    return DateTime.Now.ToString();
                case "Prefix":
                    if (rowTransape != null)
                    {
                        string combinePath = webRoot + "/" + rowTransape["Picture"].ToString();
                        return combinePath;
                    }
                    return "";
                case "Logo_File":
                    if (rowTransape != null)
                    {
                        // The email root plus the picture path is fully escaped, slashes included,
                        // so it travels as one query value. With webRootEmail "E" and Picture "a
                        // b.png" the value is "E%2Fa%20b.png", which is appended after webRoot's
                        // download path.
                        string combinePath = Uri.EscapeDataString(webRootEmail + "/" + rowTransape["Picture"].ToString());
                        string urlOrgLogo = webRoot + "/Home/DownloadFileByParth?fileFullPath=" + combinePath;
                        return urlOrgLogo;
                    }
                    return "";
                case "Org_Logo":
                    if (rowTransape != null)
                    {
                        string combinePath = webRoot + "/" + rowTransape["Picture"].ToString();
                        return combinePath;
                    }
                    return "";
                default:
                    
                    return "";                  
            }            
        }

        /// <summary>
        /// Logo_File_Email and Org_Logo_Email are listed but have no case in GetParameter, so they
        /// resolve to an empty string through its default branch.
        /// </summary>
        public override List<string> GetVarList()
        {
            string[] tmpLst = 
            { 
                "WebRoot", 
                "Web_Root_Email", 
                "Rpt_Name", 
                "WebRoot_NET",
                "Web_Root_Email_NET",
                "Login_Name",
                "Cmp_Name",
                "Date",
                "Logo_File",
                "Logo_File_Email",
                "Org_Logo",
                "Org_Logo_Email",
                "Prefix"
            }; 
            return new List<string>(tmpLst);
        }
        #endregion
    }
}
