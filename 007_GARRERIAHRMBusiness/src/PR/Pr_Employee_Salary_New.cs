/*
 * Keeps the state of a salary-sheet business object built on ObjectBase and works out the order in
 * which its temporary salary columns are filled. Add_List_Column_Tmp_Index reads each column's
 * configured value from mPr_Employee_Salary_New_Config. It keeps plain values apart from values
 * that call the listed HRM_PACK_AUTO_SALARY functions, then moves the latter one at a time into an
 * ordered index list. AddNew builds a row for the object's DataTable with key, audit and default
 * values filled in. mPr_Employee_Salary_New_Config must be assigned before the index method runs,
 * because its table is read without a null check.
 */
using System;
using System.Collections;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_New : ObjectBase
    {
        /// <summary>
        /// Source of the per-column configuration rows; Add_List_Column_Tmp_Index looks rows up
        /// with Rows.Find, so its table needs a three-part primary key.
        /// </summary>
        public Pr_Employee_Salary_New_Config mPr_Employee_Salary_New_Config;

        public string Modified_Expression = string.Empty;
        /// <summary>
        /// Holds the key of the expression column being handled in the current pass of the ordering
        /// loop in Add_List_Column_Tmp_Index.
        /// </summary>
        private string Temp_From_Keys = string.Empty;
        /// <summary>
        /// First part of the config lookup key; it is upper-cased before each Find.
        /// </summary>
        private string User_Config = string.Empty;
        private string _Time_TMP = string.Empty;
        private string _List_Column_Import = string.Empty;

        private DateTime _Day_End = DateTime.Today;

        private DateTime _Day_Start = DateTime.Today;

        private DateTime _Date_From;
        private DateTime _Date_To;

        /// <summary>
        /// danh sách loại chấm công
        /// </summary>
        private string _TimeKeepingType = string.Empty;

        public DataRow row_sec_user;

        /// <summary>
        /// Maps each resolved column name (with its _T suffix) to its configured FIELDVALUE; plain
        /// columns are added first, then expression columns as they are ordered.
        /// </summary>
        public SortedList HashList_All_Column_Tmp;
        /// <summary>
        /// Expression columns still waiting to be ordered; as a SortedList it always yields its
        /// first key in sort order, and the loop runs until it is empty.
        /// </summary>
        private SortedList HashList_All_Column_Tmp_Expression;
        /// <summary>
        /// Rebuilt on each pass of the ordering loop; it starts with the current column name, minus
        /// its first three characters, mapped to its expression.
        /// </summary>
        private Hashtable Replace_Expression_SortedList;
        public DataView View_DataTable;
        public DataView View_DataTable_Total;

        public string TimeKeepingType
        {
            get => _TimeKeepingType;
            set => _TimeKeepingType = value;
        }

        /// <summary>
        /// danh sách loại ngày công
        /// </summary>
        private string _TimeWorkType = string.Empty;



        private string _TimeKeepingTypeBase = string.Empty;

        public string TimeKeepingTypeBase
        {
            get => _TimeKeepingTypeBase;
            set => _TimeKeepingTypeBase = value;
        }

        /// <summary>
        /// Every name ends in a two-character "_T" suffix; Add_List_Column_Tmp_Index cuts it off to
        /// form the config key, so a name must keep that suffix to be found.
        /// </summary>
        public const string LIST_COLUMN_TMP =
            "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,EX_F1_T,EX_F2_T,EX_F3_T,EX_F4_T,EX_F5_T,EX_F6_T,EX_F7_T,EX_F8_T,EX_F9_T,EX_G1_T,EX_G2_T,EX_G3_T,EX_G4_T,EX_G5_T,EX_G6_T,EX_G7_T,EX_G8_T,EX_G9_T,EX_H1_T,EX_H2_T,EX_H3_T,EX_H4_T,EX_H5_T,EX_H6_T,EX_H7_T,EX_H8_T,EX_H9_T,EX_I1_T,EX_I2_T,EX_I3_T,EX_I4_T,EX_I5_T,EX_I6_T,EX_I7_T,EX_I8_T,EX_I9_T,EX_K1_T,EX_K2_T,EX_K3_T,EX_K4_T,EX_K5_T,EX_K6_T,EX_K7_T,EX_K8_T,EX_K9_T,EX_L1_T,EX_L2_T,EX_L3_T,EX_L4_T,EX_L5_T,EX_L6_T,EX_L7_T,EX_L8_T,EX_L9_T,EX_M1_T,EX_M2_T,EX_M3_T,EX_M4_T,EX_M5_T,EX_M6_T,EX_M7_T,EX_M8_T,EX_M9_T,AUTO_SA_GROSS_T,AUTO_SA_NET_T,AUTO_SA_ACTUALLY_RECEIVE_T,AUTO_SA_TAXABLE_INCOME_T,AUTO_SA_TOTAL_REDUCE_T,AUTO_SA_PAY_TAX_T,AUTO_SA_INSURANCE_T,AUTO_GTNPT_T,AUTO_REDUCE_SI_PE_T,AUTO_REDUCE_HI_PE_T,AUTO_REDUCE_UI_PE_T,AUTO_REDUCE_FEE_PE_T,AUTO_REDUCE_BH_PE_T,AUTO_REDUCE_SI_CO_T,AUTO_REDUCE_HI_CO_T,AUTO_REDUCE_UI_CO_T,AUTO_REDUCE_FEE_CO_T,AUTO_REDUCE_BH_CO_T,STR_EXTR_A1_T,STR_EXTR_A2_T,STR_EXTR_A3_T,STR_EXTR_A4_T,STR_EXTR_A5_T,STR_EXTR_A6_T,STR_EXTR_A7_T,STR_EXTR_A8_T,STR_EXTR_A9_T";


        /// <summary>
        /// Split once when the type is first used and shared by all instances.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(',');

        /// <summary>
        /// Danh sách lương nếu không phải trường công thức thì đưa vào mảng này
        /// </summary>
        public ArrayList ARR_COLUMN_TMP_NOT_EXPRESSION;

        /// <summary>
        /// Cleared at the start of each ordering pass and seeded with the current column name minus
        /// its first three characters, so EX_A1_T gives A1_T.
        /// </summary>
        public ArrayList ARR_COLUMN_CHECK_EXPRESSION;

        /// <summary>
        /// Danh sách lương nếu là 1 công thức tính toán
        /// Danh sách theo thứ tự tính toán trước sau
        /// </summary>
        public ArrayList ARR_COLUMN_TMP_EXPRESSION_INDEX;

        public Hashtable Column_Pos_Type;

        public string List_Column_Import
        {
            get => _List_Column_Import;
            set => _List_Column_Import = value;
        }


        public DateTime Day_End
        {
            get => _Day_End;
            set => _Day_End = value;
        }

        public DateTime Day_Start
        {
            get => _Day_Start;
            set => _Day_Start = value;
        }

        /// <summary>
        /// danh sách loại ngày công
        /// </summary>
        public string TimeWorkType
        {
            get => _TimeWorkType;
            set => _TimeWorkType = value;
        }

        public string Time_TMP
        {
            get => _Time_TMP;
            set => _Time_TMP = value;
        }

        /// <summary>
        /// With isempty true the data load is skipped, but the field metadata is always loaded, so
        /// AddNew can still work against an empty table.
        /// </summary>
        public Pr_Employee_Salary_New
            (GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Pr_Employee_Salary_New")
        {
            if (!isempty)
            {
                LoadData();
            }

            LoadFields();
        }


        /// <summary>
        /// Rebuilds the column lists from the config and fills ARR_COLUMN_TMP_EXPRESSION_INDEX in
        /// the order expression columns are resolved; each collection is reused and cleared when it
        /// already exists, so calling the method again gives fresh results.
        /// </summary>
        public void Add_List_Column_Tmp_Index()
        {
            try
            {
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

                if (HashList_All_Column_Tmp_Expression == null)
                {
                    HashList_All_Column_Tmp_Expression = new SortedList();
                }
                else
                {
                    HashList_All_Column_Tmp_Expression.Clear();
                }

                // Columns with no config row are left out of every list.
                for (var i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
                {
                    // Drops the "_T" suffix, e.g. EX_A1_T becomes EX_A1, which is the third part
                    // of the config key.
                    var collumn = ARR_LIST_COLUMN_TMP[i].Substring(0, ARR_LIST_COLUMN_TMP[i].Length - 2);
                    var Row_Config = mPr_Employee_Salary_New_Config.DataTable.Rows  
                        .Find(new object[] { User_Config.ToUpper(), "EX_", collumn });
                    if (Row_Config != null)
                    {
                        // A column counts as plain when its value is empty, when it is imported,
                        // or when it calls none of the three listed functions. For example, a
                        // value with HRM_PACK_AUTO_SALARY.GET_OLD_VALUE goes to the expression
                        // list unless the column is imported.
                        if (Row_Config["FIELDVALUE"].ToString() == string.Empty || Check_Column_IsImport(collumn) ||
                            (Row_Config["FIELDVALUE"].ToString().IndexOf("HRM_PACK_AUTO_SALARY.GET_OLD_VALUE") < 0 &&
                             Row_Config["FIELDVALUE"].ToString().IndexOf("HRM_PACK_AUTO_SALARY.GET_SUM_OLD_COLUMN") < 0 &&
                             Row_Config["FIELDVALUE"].ToString().IndexOf("HRM_PACK_AUTO_SALARY.CAL_INSURENCE") < 0))
                        {
                            ARR_COLUMN_TMP_NOT_EXPRESSION.Add(ARR_LIST_COLUMN_TMP[i]);
                            HashList_All_Column_Tmp.Add(ARR_LIST_COLUMN_TMP[i], Row_Config["FIELDVALUE"].ToString());
                        }
                        else
                        {
                            HashList_All_Column_Tmp_Expression.Add(ARR_LIST_COLUMN_TMP[i],
                                Row_Config["FIELDVALUE"].ToString());
                        }
                    }
                }

                // Each pass handles the first pending key in sort order; that key leaves the
                // pending list only once it is added to HashList_All_Column_Tmp, which is what
                // ends the loop.
                while (HashList_All_Column_Tmp_Expression.Count > 0)
                {
                    if (Replace_Expression_SortedList == null)
                    {
                        Replace_Expression_SortedList = new Hashtable();
                    }
                    else
                    {
                        Replace_Expression_SortedList.Clear();
                    }

                    if (ARR_COLUMN_CHECK_EXPRESSION == null)
                    {
                        ARR_COLUMN_CHECK_EXPRESSION = new ArrayList();
                    }
                    else
                    {
                        ARR_COLUMN_CHECK_EXPRESSION.Clear();
                    }

                    if (!HashList_All_Column_Tmp.ContainsKey(HashList_All_Column_Tmp_Expression.GetKey(0)))
                    {
                        Temp_From_Keys =
                            HashList_All_Column_Tmp_Expression.GetKey(0)
                                .ToString();
                        Replace_Expression_SortedList.Add(Temp_From_Keys.Substring(3, Temp_From_Keys.Length - 3),
                            HashList_All_Column_Tmp_Expression[Temp_From_Keys].ToString());
                        ARR_COLUMN_CHECK_EXPRESSION.Add(Temp_From_Keys.Substring(3,
                            Temp_From_Keys.Length - 3));
                        // Gets the columns used by the current expression before the key itself is
                        // placed, so the key lands in the index list after anything done in that
                        // call.
                        Get_Column_Expression(HashList_All_Column_Tmp_Expression.GetByIndex(0).ToString());
                        // Re-checked after the call above, because SortedList.Add throws on a
                        // duplicate key; a key that is already present is not added a second time.
                        if (!HashList_All_Column_Tmp.ContainsKey(Temp_From_Keys))
                        {
                            // The position in this list is the order of calculation: keys appended
                            // earlier are worked out first.
                            ARR_COLUMN_TMP_EXPRESSION_INDEX.Add(Temp_From_Keys);
                            HashList_All_Column_Tmp.Add(Temp_From_Keys,
                                HashList_All_Column_Tmp_Expression[Temp_From_Keys].ToString());
                            HashList_All_Column_Tmp_Expression.Remove(Temp_From_Keys);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs under a fixed label and rethrows, so callers still get the failure.
                ExceptionManager.SaveLogError("Pr_Employee_Salary_New_Chuyen_WH.Add_List_Column_Tmp_Index: 65 ", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Creates a row, fills its bound fields and adds it to DataTable before returning it, so
        /// the caller gets a row that is already part of the table.
        /// </summary>
        public override DataRow AddNew()
        {
            var NewRow = DataTable.NewRow();
            foreach (var Fieldinfo in FieldCollection)
                if (Fieldinfo.IsBound)
                {
                    if (Fieldinfo.FieldName == "IDX")
                    {
                        // Each new row gets a fresh Guid key.
                        NewRow[Fieldinfo.FieldName] = Guid.NewGuid();
                    }
                    else if (Fieldinfo.FieldName == "COMPANYCODE")
                    {
                        // Company and branch code both take the user's Local_network value.
                        NewRow[Fieldinfo.FieldName] = GARRERIAMain.UserInfo.Local_network;
                    }
                    else if (Fieldinfo.FieldName == "BRANCHCODE")
                    {
                        NewRow[Fieldinfo.FieldName] = GARRERIAMain.UserInfo.Local_network;
                    }
                    else if (Fieldinfo.FieldName == "CREATEDBY")
                    {
                        NewRow[Fieldinfo.FieldName] = GARRERIAMain.UserInfo.UserID;
                    }
                    else if (Fieldinfo.FieldName == "MODIFIEDBY")
                    {
                        NewRow[Fieldinfo.FieldName] = GARRERIAMain.UserInfo.UserID;
                    }
                    else if (Fieldinfo.FieldName == "MODIFIEDDATE")
                    {
                        NewRow[Fieldinfo.FieldName] = DateTime.Now;
                    }
                    else if (Fieldinfo.FieldName == "CREATEDDATE")
                    {
                        NewRow[Fieldinfo.FieldName] = DateTime.Now;
                    }
                    else if (Fieldinfo.FieldName == "ACTIV")
                    {
                        NewRow[Fieldinfo.FieldName] = 0;
                    }
                    else if (Fieldinfo.FieldName == "ANGRISK")
                    {
                        NewRow[Fieldinfo.FieldName] = 1;
                    }
                    else if (!Fieldinfo.AllowDbNull)
                    {
                        if (Fieldinfo.FieldType == FieldType.String)
                        {
                            NewRow[Fieldinfo.FieldName] = string.Empty;
                        }
                        else if (Fieldinfo.FieldType == FieldType.DateTime)
                        {
                            NewRow[Fieldinfo.FieldName] = DateTime.Today.Date;
                        }
                        else if (Fieldinfo.FieldType == FieldType.Guid)
                        {
                            NewRow[Fieldinfo.FieldName] = Guid.Empty;
                        }
                        else
                        {
                            NewRow[Fieldinfo.FieldName] = 0;
                        }
                    }

                    // Runs after the cases above, so a configured default wins over every value
                    // set before it, even the audit and key fields.
                    if (DefaultHashTable[Fieldinfo.FieldName] != null)
                    {
                        NewRow[Fieldinfo.FieldName] = GetDefaultValue(Fieldinfo.FieldName);
                    }
                }

            DataTable.Rows.Add(NewRow);
            return NewRow;
        }

    }
}
