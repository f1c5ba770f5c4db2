/*
 * Builds salary records and works out the order in which a fixed set of temporary salary columns
 * is handled. The constructor makes a client identifier from the user's ID, IP and machine name.
 * It loads data only for a non-empty instance, then loads fields. Add_List_Column_Tmp_Index reads
 * each temporary column's config row and records the simple columns directly. It resolves the
 * remaining columns one by one through Check_Src_Expression, giving an ordered index list. AddNew
 * fills a new row with identity, audit, status and type values, which configured defaults can then
 * override.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using GARRERIA.ShareBusiness;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_V1 : ObjectBase
    {
        #region Sua cau truc cot theo quy dinh moi 

        /// <summary>
        /// Comma-separated temporary column names: EX_ names in groups A to E with digits 1 to 9,
        /// then AUTO_ names, all ending in _T.
        /// </summary>
        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,AUTO_SA_GROSS_T,AUTO_SA_NET_T,AUTO_SA_ACTUALLY_RECEIVE_T,AUTO_SA_TAXABLE_INCOME_T,AUTO_SA_TOTAL_REDUCE_T,AUTO_SA_PAY_TAX_T,AUTO_SA_INSURANCE_T,AUTO_GTNPT_T,AUTO_REDUCE_SI_PE_T,AUTO_REDUCE_HI_PE_T,AUTO_REDUCE_UI_PE_T,AUTO_REDUCE_FEE_PE_T,AUTO_REDUCE_BH_PE_T,AUTO_REDUCE_SI_CO_T,AUTO_REDUCE_HI_CO_T,AUTO_REDUCE_UI_CO_T,AUTO_REDUCE_FEE_CO_T,AUTO_REDUCE_BH_CO_T";
        /// <summary>
        /// Split once when the type loads. Add_List_Column_Tmp_Index walks this array in this
        /// order, which sets the order of ARR_COLUMN_TMP_NOT_EXPRESSION.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(',');

        /// <summary>
        /// Rebuilt on every pass of the resolving loop and seeded with the stripped name of the
        /// column being resolved.
        /// </summary>
        public ArrayList ARR_COLUMN_CHECK_EXPRESSION;
        /// <summary>
        /// Full names of deferred columns, appended in the order the resolving loop finishes them.
        /// </summary>
        public ArrayList ARR_COLUMN_TMP_EXPRESSION_INDEX;
        /// <summary>
        /// Full names of columns that have a config row but were not deferred, in array order.
        /// </summary>
        public ArrayList ARR_COLUMN_TMP_NOT_EXPRESSION;
        public Hashtable Column_Pos_Type;
        /// <summary>
        /// Maps each recorded column to its Src_Column_Check text. The resolving loop checks keys
        /// here to see whether a column is already done. SortedList.Add throws on a duplicate key.
        /// </summary>
        public SortedList HashList_All_Column_Tmp;
        /// <summary>
        /// Must be set before Add_List_Column_Tmp_Index runs. Its table needs a three-part primary
        /// key, because Rows.Find is called with three values.
        /// </summary>
        public Pr_Employee_Salary_Config_V1 mPr_Employee_Salary_Config_V1;
        public string Modified_Expression = string.Empty;
        public DataView View_DataTable;
        public DataView View_DataTable_Total;
        /// <summary>
        /// Cleared on every pass and seeded with the current column's stripped name mapped to its
        /// expression text.
        /// </summary>
        private Hashtable htTable;
        /// <summary>
        /// Pending columns keyed by full name. SortedList keeps the keys sorted, so they are taken
        /// in key order, not array order; for example EX_A2_T comes before EX_B1_T.
        /// </summary>
        private SortedList lstSortco;
        /// <summary>
        /// Set once in the constructor and written to Client_ID by AddNew.
        /// </summary>
        private string mstrClientComputerName = string.Empty;
        private string mstrTEXT = string.Empty;
        private string mCURRENCY_ID = string.Empty;
        private bool mCheckEXSalary = false;
        private DateTime mFrom_Date;
        private DateTime mTo_Date;
        private DateTime mDay_End;
        private DateTime mDay_Start;
        /// <summary>
        /// Uppercased before use as the first part of the config lookup key.
        /// </summary>
        private string mDesignConfigID = string.Empty;
        private int mIntPrecision = F.TypeInt(16);
        private string mList_Column_Import = string.Empty;
        private string mPayrollSummaryID = string.Empty;
        private string mTime_TMP = string.Empty;
        private string mTimeKeepingConfigID = string.Empty;
        private string mTimeKeepingType = string.Empty;
        private string mTypeData_Base = string.Empty;
        public Pr_Employee_Salary_V1(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, GlobalObjectsFramework.ctblPR_EMPLOYEE_SALARY)
        {
            // Joins user ID, separator, client IP, separator and machine name.
            mstrClientComputerName = string.Concat(new string[5]
                    {
                        ftsmain.UserInfo.UserID,
                        GlobalsHrmBusiness.ConluongSeparator,
                        ftsmain.UserInfo.ClientIP,
                        GlobalsHrmBusiness.ConluongSeparator,
                        ftsmain.UserInfo.ClientMachineName
                    });
            // Values longer than 200 characters are cut to their first 200.
            mstrClientComputerName = mstrClientComputerName.Length <= 200 ? mstrClientComputerName : mstrClientComputerName.Substring(0, 200);

            // An empty instance skips LoadData. LoadFields runs in both cases, after any load.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        #region Use in Import_Data
        /// <summary>
        /// Plain pass-through properties over the backing fields, with no checks.
        /// </summary>
        public DateTime Day_End { get => mDay_End; set => mDay_End = value; }
        public DateTime Day_Start { get => mDay_Start; set => mDay_Start = value; }
        public string List_Column_Import { get => mList_Column_Import; set => mList_Column_Import = value; }
        public string Time_TMP { get => mTime_TMP; set => mTime_TMP = value; }
        public string TimeKeepingType { get => mTimeKeepingType; set => mTimeKeepingType = value; }
        public string TypeData_Base { get => mTypeData_Base; set => mTypeData_Base = value; }
        #endregion
        #region Check DateTime in WorkDay


        /// <summary>
        /// Kiểm tra danh sách cột check
        /// </summary>
        public void Add_List_Column_Tmp_Index()
        {
            // Any failure is logged under this method's name and thrown again, including a null
            // config object, a missing primary key or a duplicate key.
            try
            {
                // Each collection is created on the first call and cleared on later calls, so
                // every call rebuilds the result instead of adding to it.
                if (ARR_COLUMN_TMP_EXPRESSION_INDEX == null)
                {
                    ARR_COLUMN_TMP_EXPRESSION_INDEX = new ArrayList();
                }
                else
                {
                    ARR_COLUMN_TMP_EXPRESSION_INDEX.Clear();
                }
                if (ARR_COLUMN_TMP_NOT_EXPRESSION == null)
                {
                    ARR_COLUMN_TMP_NOT_EXPRESSION = new ArrayList();
                }
                else
                {
                    ARR_COLUMN_TMP_NOT_EXPRESSION.Clear();
                }
                if (HashList_All_Column_Tmp == null)
                {
                    HashList_All_Column_Tmp = new SortedList();
                }
                else
                {
                    HashList_All_Column_Tmp.Clear();
                }
                if (lstSortco == null)
                {
                    lstSortco = new SortedList();
                }
                else
                {
                    lstSortco.Clear();
                }
                DataRow dr = null;
                string strColumnName = string.Empty;
                for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    //EX_A1_T
                    strColumnName = ARR_LIST_COLUMN_TMP[i].Substring(3, ARR_LIST_COLUMN_TMP[i].Length - 3);
                    // The first three characters were dropped, so EX_A1_T is looked up as A1_T,
                    // together with the uppercased design config ID and the fixed text Agreement.
                    // Columns without a config row are skipped and appear in no list.
                    dr = mPr_Employee_Salary_Config_V1.DataTable.Rows.Find(new object[] { mDesignConfigID.ToUpper(), "Agreement", strColumnName });
                    if (dr != null)
                    {
                        // A column is deferred only when three things hold: it has a
                        // Src_Column_Check expression, its Position_Type is empty or NONE, and
                        // Check_Column_IsImport returns false. Any other column falls through and
                        // is recorded directly.
                        if (!string.Empty.Equals(dr["Src_Column_Check"].ToString()))
                        {
                            // Kiếm tra ví trị Position
                            if (string.Empty.Equals(dr["Position_Type"].ToString())
                                || Pr_Calculate_Position_Type.NONE.Equals(dr["Position_Type"].ToString()))
                            {
                                if (!Check_Column_IsImport(strColumnName))
                                {
                                    lstSortco.Add(ARR_LIST_COLUMN_TMP[i], dr["Src_Column_Check"].ToString());
                                    // Skips the direct recording below, so a deferred column is
                                    // not yet in HashList_All_Column_Tmp when the resolving loop
                                    // starts.
                                    continue;
                                }
                            }
                        }
                        // Reached when the expression is empty, a position type is set, or the
                        // column is imported. The expression text is stored even when it is empty.
                        ARR_COLUMN_TMP_NOT_EXPRESSION.Add(ARR_LIST_COLUMN_TMP[i]);
                        HashList_All_Column_Tmp.Add(ARR_LIST_COLUMN_TMP[i], dr["Src_Column_Check"].ToString());
                    }
                }
                // Each pass looks only at the first pending key in sort order. A column leaves
                // lstSortco only at the end of a pass, once it has been added to
                // HashList_All_Column_Tmp and ARR_COLUMN_TMP_EXPRESSION_INDEX.
                while (lstSortco.Count > 0)
                {
                    if (htTable == null)
                    {
                        htTable = new Hashtable();
                    }
                    else
                    {
                        htTable.Clear();
                    }
                    if (ARR_COLUMN_CHECK_EXPRESSION == null)
                    {
                        ARR_COLUMN_CHECK_EXPRESSION = new ArrayList();
                    }
                    else
                    {
                        ARR_COLUMN_CHECK_EXPRESSION.Clear();
                    }
                    // Work is done only when the first pending column is not already recorded.
                    if (!HashList_All_Column_Tmp.ContainsKey(lstSortco.GetKey(0)))
                    {
                        //Ghi nhận ca biến giá tính toán
                        mstrTEXT = lstSortco.GetKey(0).ToString();
                        // Seeds the per-pass table and check list with only this column's stripped
                        // name, before Check_Src_Expression looks at its expression text.
                        htTable.Add(mstrTEXT.Substring(3, mstrTEXT.Length - 3), lstSortco[mstrTEXT].ToString());
                        //Ghi nhận các cột cần kiểm tra
                        ARR_COLUMN_CHECK_EXPRESSION.Add(mstrTEXT.Substring(3, mstrTEXT.Length - 3));
                        Check_Src_Expression(lstSortco.GetByIndex(0).ToString());
                        // Checked again because Check_Src_Expression runs between the two checks.
                        // The column is appended to the index list, so that list follows the order
                        // in which columns are resolved.
                        if (!HashList_All_Column_Tmp.ContainsKey(mstrTEXT))
                        {
                            //Ghi nhận ca biến giá tính toán
                            ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(mstrTEXT);
                            HashList_All_Column_Tmp.Add(mstrTEXT, lstSortco[mstrTEXT].ToString());
                            lstSortco.Remove(mstrTEXT);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.SaveLogError("Pr_Employee_Salary_V1 Add_List_Column_Tmp_Index", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Hàm thêm bản ghi
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            // Fields not set below keep whatever NewRow supplies.
            DataRow dr = DataTable.NewRow();
            // Only bound fields are filled; unbound fields are left untouched.
            foreach (FieldInfo v in FieldCollection)
            {
                if (v.IsBound)
                {
                    // Fields named in this chain get fixed values and never reach the AllowDbNull
                    // branch.
                    if ("ID".Equals(v.FieldName))
                    {
                        dr[v.FieldName] = Guid.NewGuid();
                    }
                    else if ("Organization_ID".Equals(v.FieldName))
                    {
                        dr[v.FieldName] = GARRERIAMain.UserInfo.OrganizationID;
                    }
                    else if ("Client_ID".Equals(v.FieldName))
                    {
                        dr[v.FieldName] = mstrClientComputerName;
                    }
                    else if ("Transfer".Equals(v.FieldName))
                    {
                        dr[v.FieldName] = GARRERIAMain.UserInfo.UserID;
                    }
                    else if ("Transfer_Date".Equals(v.FieldName))
                    {
                        dr[v.FieldName] = DateTime.Now;
                    }
                    else if ("Lock_Status".Equals(v.FieldName))
                    {
                        dr[v.FieldName] = ctStatus_Data.OPENED;
                    }
                    else if ("Type_Data".Equals(v.FieldName))
                    {
                        // One more than GetLastOrder returns; for example, 3 gives the new row 4.
                        dr[v.FieldName] = GetLastOrder() + 1;
                    }
                    else if ("Pr_Data_Type".Equals(v.FieldName))
                    {
                        dr[v.FieldName] = ctPr_Data_Type.BASE;
                    }
                    else if (!v.AllowDbNull)
                    {
                        if (v.FieldType == DbType.String)
                        {
                            dr[v.FieldName] = string.Empty;
                        }
                        else if (v.FieldType == DbType.DateTime)
                        {
                            dr[v.FieldName] = DateTime.Today.Date;
                        }
                        else if (v.FieldType == DbType.Guid)
                        {
                            dr[v.FieldName] = Guid.Empty;
                        }
                        else
                        {
                            dr[v.FieldName] = 0;
                        }
                    }
                    // Runs after the chain for each bound field, so a configured default replaces
                    // any value set above, including ID or Type_Data.
                    if (DefaultHashTable[v.FieldName] != null)
                    {
                        dr[v.FieldName] = GetDefaultValue(v.FieldName);
                    }
                }
            }
            // The row is added to DataTable before it is returned, so it takes the Added state in
            // that table.
            DataTable.Rows.Add(dr);
            return dr;
        }

        #endregion
    }
}
#endregion
