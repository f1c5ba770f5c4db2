/*
 * Provides a data object over the ALS_HR_TMP_TYPE table and a static lookup that finds which type
 * code applies to the logged-in user. The constructors either load data themselves or wrap a
 * DataSet they are given, and each one ends with LoadFields. LoadOtherDm adds admin rows from the
 * user role table to the shared DataSet. Check_User_Temp is separate from the instance members: it
 * queries ALS_HR_TMP_USER directly and matches the current user ID against semicolon-separated
 * lists.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Collections.Generic;
using GARRERIA.Tools;
using DevExpress.XtraReports.UI;
using GARRERIA;
using DevExpress.XtraReports.UserDesigner;
using System.Windows;
using DevExpress.XtraPrinting;

namespace GARRERIA.ShareBusiness.HR
{
    public class Hr_Time_Tmp_Type : GARRERIA.Base.Classes.ObjectBase
    {

        public Hr_Time_Tmp_Type(GARRERIAMain ftsmain) : base(ftsmain, "ALS_HR_TMP_TYPE")
        {
            LoadData();

            LoadFields();
        }

        /// <summary>
        /// LoadData runs only when isempty is true; LoadFields runs in either case.
        /// </summary>
        public Hr_Time_Tmp_Type(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "ALS_HR_TMP_TYPE")
        {
            if (isempty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Uses the caller's DataSet and skips LoadData, so any rows come from whatever ds already
        /// holds.
        /// </summary>
        public Hr_Time_Tmp_Type(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "ALS_HR_TMP_TYPE")
        {

            LoadFields();
        }

        public Hr_Time_Tmp_Type(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "ALS_HR_TMP_TYPE")
        {

            LoadFields();
        }

        /// <summary>
        /// Replaces FieldCollection with a new list on each call, so repeated calls do not add
        /// duplicate field entries.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TMP_TYPE", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TMP_TYPE_DESC", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DM_USER_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DM_USER", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_ID", DbType.String, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_NAME", DbType.String, true));
        }

        public override void SetRole()
        {
        }

        public override void LoadOtherDm()
        {
            // The table is loaded only if the DataSet does not have it yet, so calling this again
            // does not fetch it a second time.
            if (this.DataSet.Tables.IndexOf("HR_USER_ROLE") < 0)
            {
                DataTable dtRole = GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "HR_USER_ROLE", "IS_ADMIN = 'Y' ");
            }
        }

        /// <summary>
        /// Reads every row of ALS_HR_TMP_USER and hands the table back through dt. It returns true
        /// with that row's TMP_TYPE on the first row whose DM_USER_ID list contains the current
        /// user ID. For example, "u1; u2" splits into "u1" and " u2", and after trimming, " u2"
        /// matches user "u2". The comparison is exact and case-sensitive.
        /// </summary>
        public static bool Check_User_Temp(GARRERIAMain frmMain, out string tmp_type, ref DataTable dt)
        {
            
            dt = frmMain.DbMain.LoadDataTable(frmMain.DbMain.GetSqlStringCommand("SELECT * FROM ALS_HR_TMP_USER"));
            // Set before the search so that tmp_type is empty on every path that returns false,
            // including a null or empty table.
            tmp_type = string.Empty;

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach(DataRow row in dt.Rows)
                {
                    // A DBNull value becomes an empty string here, which splits into a single
                    // empty entry and matches only an empty user ID.
                    string tmp_user_str = row["DM_USER_ID"].ToString();
                    string[] listUser = tmp_user_str.Split(';');
                    foreach(string user in listUser)
                    {
                        if (user.Trim() == frmMain.UserInfo.UserID)
                        {
                            tmp_type = row["TMP_TYPE"].ToString();
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
