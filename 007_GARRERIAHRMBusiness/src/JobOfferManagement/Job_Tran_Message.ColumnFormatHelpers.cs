/*
 * Looks up a position name by its ID with a scalar query, builds a named DataTable that pairs
 * column names with data type labels, and splits a string into codes that each run from "##"
 * through "##COL##". Get_FormatColumn relies on the generic ConvertToDataTable to turn its
 * TypeFormat list into rows. The methods keep no shared state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using DevExpress.XtraReports.UI;

namespace GARRERIA.HRMBusiness.JobOfferManagement
{
    public partial class Job_Tran_Message
    {
        /// <summary>
        /// When ExecuteScalar returns null, the empty string is returned; a database NULL also
        /// becomes an empty string because DBNull.ToString returns "".
        /// </summary>
        private static string GetPosition(GARRERIA.Base.Systems.GARRERIAMain mGARRERIAMain, string mPOSITION_ID)
        {
            string str = string.Empty;
            string mStrQuery = Business_Tran_SQL.cmd_Get_Position();
            System.Data.Common.DbCommand mDbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(mStrQuery);
            mGARRERIAMain.DbMain.AddInParameter(mDbCommand, "@PositionID", DbType.String, mPOSITION_ID);
            object positionName = mGARRERIAMain.DbMain.ExecuteScalar(mDbCommand);
            if (positionName != null)
            {
                str = positionName.ToString();
            }
            return str;
        }

        /// <summary>
        /// Each TypeFormat becomes one row of a table named "FormatColumn", with one column per
        /// public property of TypeFormat.
        /// </summary>
        public static DataTable Get_FormatColumn()
        {
            DataTable dt = ConvertToDataTable(new List<TypeFormat>
            {
                new TypeFormat(){ FORMAT = "DIV_1", DATA_TYPE ="String"},
                new TypeFormat(){ FORMAT = "DIV_2", DATA_TYPE ="String"},
                new TypeFormat(){ FORMAT = "DIV_3", DATA_TYPE = "String"},
                new TypeFormat(){ FORMAT = "DIV_4", DATA_TYPE = "String"},
                new TypeFormat(){ FORMAT = "DIV_5", DATA_TYPE = "String"},
                new TypeFormat(){ FORMAT = "DIV_6", DATA_TYPE = "String"},
                new TypeFormat(){ FORMAT = "DIV_7", DATA_TYPE = "String"},
                new TypeFormat(){ FORMAT = "DIV_8", DATA_TYPE = "String"},
                new TypeFormat(){ FORMAT = "DIV_9", DATA_TYPE = "String"},
                new TypeFormat(){ FORMAT = "DIV_10", DATA_TYPE = "String"},
                new TypeFormat(){ FORMAT = "GROSS_SALARY", DATA_TYPE = "Decimal"},
                new TypeFormat(){ FORMAT = "HOUSE_RENT", DATA_TYPE = "Decimal"},
                new TypeFormat(){ FORMAT = "BASIC_SALARY", DATA_TYPE = "Decimal"},
                new TypeFormat(){ FORMAT = "MEDICAL_ALLOWANCE", DATA_TYPE = "Decimal"},
                new TypeFormat(){ FORMAT = "CONVEYANCE", DATA_TYPE = "Decimal"},
                new TypeFormat(){ FORMAT = "JOIN_DATE", DATA_TYPE = "Decimal"},
                new TypeFormat(){ FORMAT = "HOUSING_ADVANCE", DATA_TYPE = "Decimal"},
            }, "FormatColumn");
            return dt;
        }



        /// <summary>
        /// Columns follow the order TypeDescriptor reports the properties in. An empty list yields
        /// a table with columns but no rows.
        /// </summary>
        public static DataTable ConvertToDataTable<T>(IList<T> data, string tablename)
        {
            PropertyDescriptorCollection properties =
               TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);

            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in properties)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            if (tablename != string.Empty)
            {
                table.TableName = tablename;
            }

            return table;
        }

        /// <summary>
        /// For "x##A##COL##y##B##COL##" the result is "##A##COL##" then "##B##COL##"; text between
        /// codes such as "y" is dropped, and a string without "##" gives an empty list.
        /// </summary>
        public static List<string> AddCodeToList(string mString)
        {
            List<string> mlist = new List<string>();

            if (mString.IndexOf("##") == -1)
            {
                return mlist;
            }
            else
            {
                // The first code spans from the first "##" through the end of the first "##COL##";
                // 7 is the length of "##COL##". In the example this is index 1 with length 10.
                string firstcode = mString.Substring(mString.IndexOf("##"), mString.IndexOf("##COL##") + 7 - mString.IndexOf("##"));

                if (firstcode != "")
                {
                    mlist.Add(firstcode);
                }
                // In the example the last "##" is at index 20, so the loop runs while the current
                // code starts before it.
                int lastid = mString.LastIndexOf("##");
                int mstartindex = mString.IndexOf("##");
                while (lastid > mstartindex)
                {
                    // Searching past the current code's "##COL##" finds the next code, and
                    // the loop ends once no further complete code remains.
                    mstartindex = mString.IndexOf("##", mString.IndexOf("##COL##", mstartindex) + 7);
                    if (mstartindex == -1 || mString.IndexOf("##COL##", mstartindex) == -1)
                    {
                        break;
                    }
                    // In the example the second pass starts at 12 and finds "##COL##" at 15, so
                    // the length is 15 + 7 - 12 = 10.
                    string foldtable = mString.Substring(mString.IndexOf("##", mstartindex), mString.IndexOf("##COL##", mstartindex) + 7 - mString.IndexOf("##", mstartindex));

                    if (foldtable != "")
                    {
                        mlist.Add(foldtable);
                    }
                }
            }
            return mlist;
        }

    }
}
