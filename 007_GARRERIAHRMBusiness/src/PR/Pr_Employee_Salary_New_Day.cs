/*
 * Provides a per-day employee salary table built on ObjectBase, together with static bookkeeping
 * for its temporary "_T" columns. The static constructor splits LIST_COLUMN_TMP into an array and
 * allocates the shared lists. Add_List_Column_Tmp_Index reads a configuration table for one form
 * and sorts each configured column into one of two groups: plain values, or formulas containing
 * "[", "<" or "!". It records every accepted column and its formula in HashList_All_Column_Tmp.
 * These statics are shared by all instances, so each call clears and refills what an earlier call
 * built. AddNew creates a row with generated and default values and appends it to the instance's
 * DataTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.PR;
using DevExpress.Utils;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New_Day : GARRERIA.Base.Classes.ObjectBase
    {
        #region Khai báo trường
        /// <summary>
        /// Every name ends in "_T", and the code cuts the last two characters to get the
        /// configuration name, so "EX_A1_T" is looked up as "EX_A1". Names are split on commas with
        /// no trimming, so the list must not contain spaces.
        /// </summary>
        public const string LIST_COLUMN_TMP =
            "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T," +
            "EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T," +
            "EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T," +
            "EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T," +
            "EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T," +
            "EX_F1_T,EX_F2_T,EX_F3_T,EX_F4_T,EX_F5_T,EX_F6_T,EX_F7_T,EX_F8_T,EX_F9_T,EX_G1_T,EX_G2_T,EX_G3_T,EX_G4_T,EX_G5_T,EX_G6_T,EX_G7_T,EX_G8_T,EX_G9_T,EX_H1_T,EX_H2_T,EX_H3_T,EX_H4_T,EX_H5_T,EX_H6_T,EX_H7_T,EX_H8_T,EX_H9_T,EX_I1_T,EX_I2_T,EX_I3_T,EX_I4_T,EX_I5_T,EX_I6_T,EX_I7_T,EX_I8_T,EX_I9_T,EX_K1_T,EX_K2_T,EX_K3_T,EX_K4_T,EX_K5_T,EX_K6_T,EX_K7_T,EX_K8_T,EX_K9_T,EX_L1_T,EX_L2_T,EX_L3_T,EX_L4_T,EX_L5_T,EX_L6_T,EX_L7_T,EX_L8_T,EX_L9_T,EX_M1_T,EX_M2_T,EX_M3_T,EX_M4_T,EX_M5_T,EX_M6_T,EX_M7_T,EX_M8_T,EX_M9_T," +
            "AUTO_SA_GROSS_T,AUTO_SA_NET_T,AUTO_SA_ACTUALLY_RECEIVE_T,AUTO_SA_TAXABLE_INCOME_T,AUTO_SA_TOTAL_REDUCE_T,AUTO_SA_PAY_TAX_T,AUTO_SA_INSURANCE_T,AUTO_GTNPT_T," +
            "AUTO_REDUCE_SI_PE_T,AUTO_REDUCE_HI_PE_T,AUTO_REDUCE_UI_PE_T,AUTO_REDUCE_FEE_PE_T,AUTO_REDUCE_BH_PE_T," +
            "AUTO_REDUCE_SI_CO_T,AUTO_REDUCE_HI_CO_T,AUTO_REDUCE_UI_CO_T,AUTO_REDUCE_FEE_CO_T,AUTO_REDUCE_BH_CO_T," +
            "STR_EXTR_A1_T,STR_EXTR_A2_T,STR_EXTR_A3_T,STR_EXTR_A4_T,STR_EXTR_A5_T,STR_EXTR_A6_T,STR_EXTR_A7_T,STR_EXTR_A8_T,STR_EXTR_A9_T";

        /// <summary>
        /// Filled once by the static constructor, in the same order as LIST_COLUMN_TMP;
        /// Add_List_Column_Tmp_Index scans the columns in this order.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP;
        /// <summary>
        /// Reset on every pass of the resolving loop; it then holds the base name, without "_T", of
        /// the column being checked in that pass.
        /// </summary>
        public static ArrayList ARR_COLUMN_CHECK_EXPRESSION;
        /// <summary>
        /// Full names of formula columns, in the order they leave ArrayColumnTmp.
        /// </summary>
        public static ArrayList ARR_COLUMN_TMP_EXPRESSION_INDEX;
        /// <summary>
        /// Full names of columns with an empty or plain formula, or those for which
        /// Check_Column_IsImport is true, in LIST_COLUMN_TMP order.
        /// </summary>
        public static ArrayList ARR_COLUMN_TMP_NOT_EXPRESSION;
        /// <summary>
        /// Maps each accepted full column name to its formula text; its keys are the union of the
        /// two lists above.
        /// </summary>
        public static SortedList HashList_All_Column_Tmp;

        /// <summary>
        /// Reset on every pass of the resolving loop; it then maps the base name of the column
        /// being checked to its formula.
        /// </summary>
        private static Hashtable HASH_COLUMN;
        /// <summary>
        /// Formula columns still waiting to be resolved. SortedList keeps its keys ordered, so
        /// GetKey(0) is always the alphabetically first pending name, not the first one in
        /// LIST_COLUMN_TMP.
        /// </summary>
        private static SortedList ArrayColumnTmp;
        /// <summary>
        /// Full name, with "_T", of the column handled in the current loop pass.
        /// </summary>
        private static string strCheckCustomCode;
        public Pr_Employee_Salary_New_Config mPr_Employee_Salary_New_Config;
        public DataView View_DataTable;
        public DataView View_DataTable_Total;
        private DateTime Day_From_value;
        private DateTime Day_To_value;
        public string Modified_Expression = string.Empty;

        private string List_Column_Import_value = string.Empty;
        private DateTime Day_Work_value = DateTime.Today;
        private DateTime Day_End_value = DateTime.Today;
        private DateTime Day_Start_value = DateTime.Today;

        private string List_Column_Import_value_tmp = string.Empty;
        private string Time_TMP_value = string.Empty;
        private string TimeKeepingType_value = string.Empty;
        private string TimeWorkType_value = GARRERIALanguage.GetKeywords("0");
        private string TimeKeepingTypeBase_value = string.Empty;

        #endregion

        #region Hàm khởi tạo
        /// <summary>
        /// Passing true for isempty skips LoadData, but LoadFields runs either way, after any load.
        /// </summary>
        public Pr_Employee_Salary_New_Day(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Employee_Salary_New_Day")
        {
            if (!isempty)
            {
                LoadData();
            }

            this.LoadFields();
        }
        /// <summary>
        /// Runs once, before the first use of the type, so ARR_LIST_COLUMN_TMP is ready before any
        /// instance or static method touches it.
        /// </summary>
        static Pr_Employee_Salary_New_Day()
        {
            ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(@",".ToCharArray());
            ARR_COLUMN_CHECK_EXPRESSION = new ArrayList();
            ARR_COLUMN_TMP_EXPRESSION_INDEX = new ArrayList();
            ARR_COLUMN_TMP_NOT_EXPRESSION = new ArrayList();
            HashList_All_Column_Tmp = new SortedList();

            HASH_COLUMN = new Hashtable();
            ArrayColumnTmp = new SortedList();
            strCheckCustomCode = string.Empty;
        }
        #endregion

        #region Thuộc tính

        /// <summary>
        /// Ngày bắt đầu chấm công
        /// </summary>
        public DateTime Day_Work
        {
            get
            {
                return Day_Work_value;
            }
            set
            {
                Day_Work_value = value;
            }
        }

        /// <summary>
        /// Ngày kết thúc chấm công
        /// </summary>
        public DateTime Day_End
        {
            get
            {
                return Day_End_value;
            }
            set
            {
                Day_End_value = value;
            }
        }

        public DateTime Day_Start
        {
            get
            {
                return Day_Start_value;
            }
            set
            {
                Day_Start_value = value;
            }
        }

        /// <summary>
        /// Danh sách các cột được nhập dữ liệu, phân cách bời dấu ','
        /// </summary>
        public string List_Column_Import
        {
            get
            {
                return List_Column_Import_value;
            }
            set
            {
                List_Column_Import_value = value;
            }
        }

        /// <summary>
        /// giá trị cần so sánh khi kiểm tra mã tạm có đúng trong form chấm công không
        /// </summary>
        public string Time_TMP
        {
            get
            {
                return Time_TMP_value;
            }
            set
            {
                Time_TMP_value = value;
            }
        }

        /// <summary>
        /// giá trị biết được form chấm công ngang hay dọc
        /// </summary>
        public string TimeKeepingType
        {
            get
            {
                return TimeKeepingType_value;
            }
            set
            {
                TimeKeepingType_value = value;
            }
        }

        /// <summary>
        /// Starts as the keyword returned for "0", set when the instance is created.
        /// </summary>
        public string TimeWorkType
        {
            get
            {
                return TimeWorkType_value;
            }
            set
            {
                TimeWorkType_value = value;
            }
        }

        public string TimeKeepingTypeBase
        {
            get
            {
                return TimeKeepingTypeBase_value;
            }
            set
            {
                TimeKeepingTypeBase_value = value;
            }
        }

        #endregion

        #region Phương thức

        /// <summary>
        /// Thêm vào bảng
        /// Lấy danh sách các cột tạm, biến cột ảo
        /// </summary>
        public static void Add_List_Column_Tmp_Index(DataTable dataTableConfig, string name_form)
        {
            // Any failure is logged and rethrown, so the caller sees the original exception.
            try
            {
                // The public static lists may have been replaced with null from outside, so each
                // one is recreated if needed and otherwise emptied before it is refilled.
                if (ARR_COLUMN_TMP_EXPRESSION_INDEX == null)
                    ARR_COLUMN_TMP_EXPRESSION_INDEX = new ArrayList();
                else
                    ARR_COLUMN_TMP_EXPRESSION_INDEX.Clear();

                if (ARR_COLUMN_TMP_NOT_EXPRESSION == null)
                    ARR_COLUMN_TMP_NOT_EXPRESSION = new ArrayList();
                else
                    ARR_COLUMN_TMP_NOT_EXPRESSION.Clear();

                if (HashList_All_Column_Tmp == null)
                    HashList_All_Column_Tmp = new SortedList();
                else
                    HashList_All_Column_Tmp.Clear();


                if (ArrayColumnTmp == null)
                    ArrayColumnTmp = new SortedList();
                else
                    ArrayColumnTmp.Clear();

                DataRow r = null;
                string Column_Name = string.Empty;

                // Classifies every temporary column once; columns without a configuration row are
                // skipped and end up in no list.
                for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    Column_Name = ARR_LIST_COLUMN_TMP[i].Substring(0, ARR_LIST_COLUMN_TMP[i].Length - 2);
                    // Looks up the row by a three-part primary key: the upper-cased form name, the
                    // keyword for "19", and the base column name. DataRowCollection.Find throws if
                    // dataTableConfig has no primary key or a key of a different length.
                    r = dataTableConfig.Rows.Find(new object[] { name_form.ToUpper(), GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("19"), Column_Name });
                    if (r != null)
                    {
                        // A column counts as non-expression if its formula (the keyword "23"
                        // field) is empty, if Check_Column_IsImport is true, or if the text has
                        // none of "[", "<" or "!". For example, "100" is kept as plain, while
                        // "[EX_B1]*2" goes to ArrayColumnTmp.
                        if (r[GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("23")].ToString().Equals(string.Empty)
                            || Check_Column_IsImport(dataTableConfig, name_form, Column_Name) == true
                            || ((r[GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("23")].ToString().IndexOf("[") < 0 )
                            && (r[GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("23")].ToString().IndexOf("<") < 0)
                            && (r[GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("23")].ToString().IndexOf("!") < 0))
                            )
                        {
                            int index = ARR_COLUMN_TMP_NOT_EXPRESSION.Add(ARR_LIST_COLUMN_TMP[i]);
                            // SortedList.Add throws on a duplicate key, so each full column name
                            // may be recorded only once.
                            HashList_All_Column_Tmp.Add(ARR_LIST_COLUMN_TMP[i], r[GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("23")].ToString());
                        }
                        else
                            ArrayColumnTmp.Add(ARR_LIST_COLUMN_TMP[i], r[GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("23")].ToString());
                    }
                }

                //Lấy biến cột tạm ảo, cho vào ARR_COLUMN_TMP_EXPRESSION_INDEX
                while (ArrayColumnTmp.Count > 0)
                {
                    // Each pass works on one column, so the per-pass tables are emptied first.
                    if (HASH_COLUMN == null)
                        HASH_COLUMN = new Hashtable();
                    else
                        HASH_COLUMN.Clear();

                    if (ARR_COLUMN_CHECK_EXPRESSION == null)
                        ARR_COLUMN_CHECK_EXPRESSION = new ArrayList();
                    else
                        ARR_COLUMN_CHECK_EXPRESSION.Clear();

                    // The loop only ends once ArrayColumnTmp is empty. In this method an entry
                    // leaves it only through the Remove below, which happens when the key is still
                    // absent from HashList_All_Column_Tmp after CheckColumnValue returns.
                    if (!HashList_All_Column_Tmp.ContainsKey(ArrayColumnTmp.GetKey(0)))
                    {
                        strCheckCustomCode = ArrayColumnTmp.GetKey(0).ToString();
                        // Registers the base name, for example "EX_C2" from "EX_C2_T", with its
                        // formula before CheckColumnValue is given that formula.
                        HASH_COLUMN.Add(strCheckCustomCode.Substring(0, strCheckCustomCode.Length - 2), ArrayColumnTmp[strCheckCustomCode].ToString());
                        int index = ARR_COLUMN_CHECK_EXPRESSION.Add(strCheckCustomCode.Substring(0, strCheckCustomCode.Length - 2));
                        CheckColumnValue(dataTableConfig, name_form, ArrayColumnTmp.GetByIndex(0).ToString());
                        // CheckColumnValue receives the shared tables and may change them, so the
                        // key is checked again before it is recorded. This keeps the
                        // SortedList.Add below from hitting a duplicate.
                        if (!HashList_All_Column_Tmp.ContainsKey(strCheckCustomCode))
                        {
                            // Appending at resolution time gives ARR_COLUMN_TMP_EXPRESSION_INDEX
                            // the order in which formula columns were finished.
                            index = ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(strCheckCustomCode);
                            HashList_All_Column_Tmp.Add(strCheckCustomCode, ArrayColumnTmp[strCheckCustomCode].ToString());
                            ArrayColumnTmp.Remove(strCheckCustomCode);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError("PeriodsSalary.PR.PR_TIME_KEEPING.Pr_Employee_Salary_New_Day.Add_List_Column_Tmp_Index()", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Add record to table
        /// </summary>
        public override DataRow AddNew()
        {
            // NewRow builds a detached row with the table's schema; it is not part of the table
            // until Rows.Add at the end.
            DataRow r = this.DataTable.NewRow();

            foreach (GARRERIA.Base.Systems.FieldInfo f in this.FieldCollection)
            {
                // Unbound fields have no column in the row and are left alone.
                if (f.IsBound)
                {
                    // The first matching keyword wins. The fields for "164" get a fresh Guid,
                    // "162" and "166" get the user's Local_network, "156" and "168" get the
                    // UserID, "112" and "169" get the current time, and "159" and "165" get fixed
                    // keyword values.
                    if (f.FieldName == GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("164"))
                        r[f.FieldName] = Guid.NewGuid();
                    else if (f.FieldName == GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("162"))
                        r[f.FieldName] = this.GARRERIAMain.UserInfo.Local_network;
                    else if (f.FieldName == GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("166"))
                        r[f.FieldName] = GARRERIAMain.UserInfo.Local_network;
                    else if (f.FieldName == GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("156"))
                        r[f.FieldName] = GARRERIAMain.UserInfo.UserID;
                    else if (f.FieldName == GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("168"))
                        r[f.FieldName] = GARRERIAMain.UserInfo.UserID;
                    else if (f.FieldName == GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("112"))
                        r[f.FieldName] = DateTime.Now;
                    else if (f.FieldName == GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("169"))
                        r[f.FieldName] = DateTime.Now;
                    else if (f.FieldName == GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("159"))
                        r[f.FieldName] = GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("161");
                    else if (f.FieldName == GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("165"))
                        r[f.FieldName] = GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("163");
                    else
                    {
                        // Other fields that disallow nulls get an empty value of their type: an
                        // empty string, today's date, or Guid.Empty. Any other type gets the
                        // keyword string for "165".
                        if (!f.AllowDbNull)
                        {
                            if (f.FieldType == GARRERIA.Base.Systems.FieldInfo.FTSTYPE.TEXT)
                                r[f.FieldName] = string.Empty;
                            else if (f.FieldType == GARRERIA.Base.Systems.FieldInfo.FTSTYPE.DATETIME)
                                r[f.FieldName] = DateTime.Today.Date;
                            else if (f.FieldType == GARRERIA.Base.Systems.FieldInfo.FTSTYPE.GUID)
                                r[f.FieldName] = Guid.Empty;
                            else
                                r[f.FieldName] = GARRERIA.Base.Systems.GARRERIALanguage.GetKeywords("165");
                        }
                    }

                    //Set default values
                    if (DefaultHashTable[f.FieldName] != null)
                        r[f.FieldName] = this.GetDefaultValue(f.FieldName);
                }
            }

            // Adding the row leaves it in the Added state. It is returned so the caller can fill
            // in the remaining columns.
            this.DataTable.Rows.Add(r);
            return r;
        }

        #endregion
    }
}
