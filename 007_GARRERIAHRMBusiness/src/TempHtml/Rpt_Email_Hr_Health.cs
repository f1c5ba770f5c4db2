/*
 * Builds the values for an HTML email template about one employee's health record. Each
 * constructor stores the key, loads the matching Hr_Employee rows into the inherited data set
 * through LoadData, and then calls LoadParameter. LoadData also derives an image name for each row
 * from its G_Hisslabel value. GetVarList names the template placeholders, and GetParameter
 * resolves each name from system variables, the current time or the first loaded row. Listed names
 * that have no case in GetParameter resolve to an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using GARRERIA.Base.Systems;
using GARRERIA.Global;

namespace GARRERIA.HRMBusiness.TempHtml
{
    public class Rpt_Email_Hr_Health : TemplateHtm
    {
        private Object mPrKey;
        /// <summary>
        /// Set only by the second constructor, so it stays null when the first constructor is used.
        /// </summary>
        private DataRow mRowTransf;

        public Rpt_Email_Hr_Health(GARRERIAMain garreriaMain, Object pr_key) : base(garreriaMain, "Rpt_Email_Hr_Health")
        {
            this.Report_File_Name = "Rpt_Email_Hr_Health.htm";
            mPrKey = pr_key;

            // LoadData ignores its argument and fills the data set before LoadParameter is called.
            LoadData(null);
            LoadParameter();
        }
        public Rpt_Email_Hr_Health(GARRERIAMain garreriaMain, Object pr_key, DataRow rowTransf) : base(garreriaMain, "Rpt_Email_Hr_Health")
        {
            this.Report_File_Name = "Rpt_Email_Hr_Health.htm";
            mPrKey = pr_key;
            mRowTransf = rowTransf;

            LoadData(null);
            LoadParameter();
        }

        private void LoadData(DataTable dataTable)
        {
            string sSql = string.Empty;
            System.Data.Common.DbCommand cmd = null;

            //Load table Hr_Employee
            sSql = "select * from Hr_Employee WHERE 1=1 "
                + " AND [Key] = @Key";

            // The inline query goes through GetSqlString under "SQL_code/Hr_Employee" only when
            // the key is non-null and its text is non-empty. Otherwise the inline query is sent
            // unchanged, and @Key is still added.
            if (mPrKey != null)
            {
                if (!string.Equals(mPrKey.ToString(), string.Empty))
                {
                    sSql = Global.GetSqlString.GetString(sSql, "SQL_code/Hr_Employee");
                }
            }

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Key", DbType.Int32, mPrKey);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, mDataSet, mTableName);
            this.DataTable = mDataSet.Tables[this.TableName];

            // Sets imgG_Hisslabel from G_Hisslabel. A positive value n gives "hss_w" + n + "100",
            // so 3 becomes "hss_w3100". Zero gives "circus". A negative value gives "hss_m" + |n|
            // + "40", so -2 becomes "hss_m240".
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row["G_Hisslabel"] != System.DBNull.Value)
                {
                    if (Convert.ToInt32(row["G_Hisslabel"]) > 0)
                    {
                        row["imgG_Hisslabel"] = "hss_w" + Convert.ToInt32(row["G_Hisslabel"]).ToString() + "100";
                        continue;
                    }
                }

                if (row["G_Hisslabel"] != System.DBNull.Value)
                {
                    if (Convert.ToInt32(row["G_Hisslabel"]) == 0)
                    {
                        row["imgG_Hisslabel"] = "circus";
                        continue;
                    }
                }

                // Reached by negative values, because the positive and zero cases both continue to
                // the next row.
                row["imgG_Hisslabel"] = "hss_m" + System.Math.Abs(Convert.ToInt32(row["G_Hisslabel"])).ToString() + "40";
            }
        }

        public override string GetParameter(string paraname)
        {
            string wRootPath = string.Empty;
            try
            {
                // Trailing slashes are trimmed so the "/" joins below never double up. If the
                // lookup throws, the root stays an empty string.
                wRootPath = this.GARRERIAMain.SystemVars["GARRERIA.Server"].ToString().TrimEnd("/".ToCharArray());
            }
            catch (Exception)
            {
            }

            string wRootPath_WebHRM = string.Empty;
            try
            {
                wRootPath_WebHRM = this.GARRERIAMain.SystemVars["WebHRM_Host"].ToString().TrimEnd("/".ToCharArray());
            }
            catch (Exception)
            {

            }

            // Link placeholders use only the first loaded row. With no rows they return an empty
            // string.
            DataRow wRow = null;
            if (mDataSet.Tables[mTableName].Rows.Count > 0)
            {
                wRow = mDataSet.Tables[mTableName].Rows[0];
            }

            switch (paraname)
            {

                // These cases copy a system variable and trim its surrounding whitespace. Unlike
                // the roots above, they have no try block.
                case "P_Server_Host":
                    {
                        return this.GARRERIAMain.SystemVars["P_Server_Host"].ToString().Trim();
                    }
                case "P_File_Link":
                    {
                        return this.GARRERIAMain.SystemVars["Report.File"].ToString().Trim();
                    }
                case "P_Filepath_Scan":
                    {
                        return this.GARRERIAMain.SystemVars["Filepath_Scan"].ToString().Trim();
                    }
                case "P_Email":
                    {
                        return this.GARRERIAMain.SystemVars["P_Email"].ToString().Trim();
                    }
                case "P_SmtpHost":
                    {
                        return this.GARRERIAMain.SystemVars["P_SmtpHost"].ToString().Trim();
                    }
                case "P_Smtp_PassWord":
                    {
                        return this.GARRERIAMain.SystemVars["P_Smtp_PassWord"].ToString().Trim();
                    }
                case "P_Smtp_User":
                    {
                        return this.GARRERIAMain.SystemVars["P_Smtp_User"].ToString().Trim();
                    }
                case "NOW":
                    {
                        // Local time, formatted with the current culture's default DateTime
                        // format.
                        return System.DateTime.Now.ToString();
                    }
                case "P_Link_Health_Sucess":
                    {
                        if (wRow != null)
                        {
                            string wHttp = wRootPath + "/" + "frmGeneral.aspx";
                            string wURL = String.Format(wHttp + "?r={0}", wRow["Key"].ToString());
                            return String.Format("<a href='{0}' target='_blank'>", wURL);
                        }
                        else
                        {
                            return "";
                        }
                    }
                case "P_End_Health_Sucess":
                    {
                        // Builds the same anchor as P_Link_Health_Sucess.
                        if (wRow != null)
                        {
                            string wHttp = wRootPath + "/" + "frmGeneral.aspx";
                            string wURL = String.Format(wHttp + "?r={0}", wRow["Key"].ToString());
                            return String.Format("<a href='{0}' target='_blank'>", wURL);
                        }
                        else
                        {
                            return "";
                        }
                    }
                case "P_Link_Health_Failed":
                    {
                        if (wRow != null)
                        {
                            string wURL_En = String.Format(wRootPath_WebHRM + "/" + "frmGeneral.aspx" + "?r={0}", wRow["Key"].ToString());
                            string wURL = String.Format(wRootPath + "/WebApp/UserForms/frmHealth.aspx?search={0}", Uri.EscapeDataString(wURL_En));
                            return String.Format("<a href='{0}' target='_blank'>", wURL);
                        }
                        else
                        {
                            return "";
                        }
                    }
            }

            // Names without a case end here, among them P_Smtp_Port and the icon, logo and image
            // names listed in GetVarList.
            return "";
        }
        public override List<string> GetVarList()
        {
            // These are the placeholder names the template may use. Only some of them have a case
            // in GetParameter, and the rest resolve to an empty string.
            string[] wStrTemp = {"P_Server_Host",
                                "P_File_Link",
                                "P_Filepath_Scan",
                                "P_Email",
                                "P_SmtpHost",
                                "P_Smtp_PassWord",
                                "P_Smtp_User",
                                "P_Smtp_Port",
                                "NOW",
                                "P_Link_Health_Sucess",
                                "P_End_Health_Sucess",
                                "P_Link_Health_Failed",
                                "P_icon_lock_1",
                                "P_icon_lock_2",
                                "P_icon_lock_3",
                                "P_logo_mini",
                                "P_image_banner",
                                "P_icon_sent",
                                "P_icon_open_mail",
                                "P_icon_recipient",
                                "P_icon_security",
                                "P_icon_bg1"
                                };


            return new List<string>(wStrTemp);
        }
    }
}
