/*
 * Loads the salary column configuration for a form and turns it into a map from column name to
 * position type, which Get_Cal_Pos_Type then reads. LoadDataConfig must run before
 * Get_Cal_Pos_Type, because it builds mColumn_Pos_Type anew on each call. The configuration object
 * is created once and reused, but it is reloaded every time LoadDataConfig runs.
 * UpdateColumnTmp_Index uses the same insert-or-overwrite rule on a separate table,
 * hashList_All_Column_Tmp.
 */
using System;
using System.Collections;
using System.Data;

using GARRERIA.Base.Classes;
using GARRERIA.Tools;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Hold columns data of an Employee in One Row of Excel
    /// Example: Employee 1 = Row 10 in Excel
    /// </summary>
    public partial class Pr_Employee_Salary_Eva_N : ObjectBase
    {
        #region Config Func

        public void LoadDataConfig(string _name_form)
        {
            c7cf66d81fa2ed8227f4f28985b6bbcf7 = _name_form;

            if (mPr_Employee_Salary_Config == null)
            {
                // The config object is created only on the first call. The setting is parsed as an
                // int, so a non-numeric value throws FormatException, and the flag is true only
                // when the value is above zero.
                mPr_Employee_Salary_Config = new Pr_Employee_Salary_Config(GARRERIAMain, (int.Parse(GARRERIASettings.Settings["Pr_TIMEKEEPING_Minus_1_From_Month"]) > 0));
            }

            mPr_Employee_Salary_Config.Day_Start = cb8d368a79b7aad7e47559a9683fcd4d0;//ngày bắt đầu đủ công để tính ngày thừa
            mPr_Employee_Salary_Config.FormName = c7cf66d81fa2ed8227f4f28985b6bbcf7.ToUpper();
            mPr_Employee_Salary_Config.Timekeeping_type = c70d6f5559b639748edaab1992ccf65d2.ToUpper();
            mPr_Employee_Salary_Config.LoadData();

            /*mColumn_Pos_Type Khởi tạo*/
            mColumn_Pos_Type = new Hashtable();
            foreach (DataRow item in mPr_Employee_Salary_Config.DataTable.Rows)
            {
                DataRowState TT = item.RowState;
                // Reading fields of a Deleted row throws DeletedRowInaccessibleException, so such
                // rows are skipped.
                if (TT != DataRowState.Deleted)
                {
                    // Columns with an empty or NONE position type get no entry, so
                    // Get_Cal_Pos_Type returns an empty string for them.
                    if (!string.Empty.Equals(item["Position_Type"].ToString()))
                    {
                        if (!Pr_Calculate_Position_Type.NONE.Equals(item["Position_Type"].ToString()))//có tham gia tính bình quân ngày
                        {
                            UpdateColumnPosType(item["column_name"].ToString(),
                               item["Position_Type"].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This adds the key or overwrites it, so if a column name appears twice, the last row's
        /// value wins.
        /// </summary>
        public void UpdateColumnPosType(object key, object value)
        {
            if (mColumn_Pos_Type.ContainsKey(key))
            {
                mColumn_Pos_Type[key] = value;
            }
            else
            {
                mColumn_Pos_Type.Add(key, value);
            }
        }

        public void UpdateColumnTmp_Index(object key, object value)
        {
            if (hashList_All_Column_Tmp.ContainsKey(key))
            {
                hashList_All_Column_Tmp[key] = value;
            }
            else
            {
                hashList_All_Column_Tmp.Add(key, value);
            }
        }

        /// <summary>
        /// theo loại công thức của chức vụ theo cột
        /// </summary>
        public string Get_Cal_Pos_Type(string column_name)
        {
            // A column missing from the map, such as one marked NONE, returns string.Empty rather
            // than throwing.
            if (mColumn_Pos_Type.ContainsKey(column_name))
            {
                return mColumn_Pos_Type[column_name].ToString();
            }
            return string.Empty;
        }
        #endregion
    }
}
