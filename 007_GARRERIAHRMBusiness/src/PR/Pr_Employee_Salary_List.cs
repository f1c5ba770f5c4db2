/*
 * Holds one period's salary rows per employee and the per-form column settings used to show them.
 * LoadFields registers the field list. LoadData fills the table from a stored procedure, using the
 * period, data type, employee and the user's organization list. LoadEmptyData instead builds an
 * empty table with a four-column key and adds lookup tables. LoadDataConfig loads a column
 * configuration for the current form and data type and keeps a column-name to POS_TYPE map, and
 * GetDecimalPlaces reads decimal places from that same configuration. The period, type, employee
 * and form values are read when those methods run, so they must be set first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using System.Data.Common;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Extends ObjectBase under the name Pr_Employee_Salary_List. TableName, DataSet, DataTable,
    /// FieldCollection and ExcludedFieldList are used below but not declared in this class, so they
    /// come from that base.
    /// </summary>
    public class Pr_Employee_Salary_List : ObjectBase
    {
        //ngày bắt đầu, ngày kết thúc
        public DateTime mDay_Start;
        /// <summary>
        /// Both dates go to the stored procedure as Start_Date and End_Date, but only mDay_Start is
        /// also handed to the configuration object in LoadDataConfig.
        /// </summary>
        public DateTime mDay_End;
        /// <summary>
        /// Sent as Type_Data to the stored procedure and, upper-cased, as the configuration's
        /// Timekeeping_type. LoadDataConfig calls ToUpper on it, so it must not be null once the
        /// configuration exists.
        /// </summary>
        public string mTypeData;
        /// <summary>
        /// Sent unchanged as the Employee_Id parameter of the stored procedure, null included.
        /// </summary>
        public string Employee_Id;
        /// <summary>
        /// Column configuration for the current form. The first LoadDataConfig call creates it and
        /// GetDecimalPlaces reads it. While it is still null, GetDecimalPlaces returns 2, because
        /// the resulting exception is caught.
        /// </summary>
        public Pr_Employee_Salary_Config mPr_Employee_Salary_Config;
        /// <summary>
        /// Maps a configured column name to its POS_TYPE value. It stays null until LoadDataConfig
        /// runs its full pass, and that pass replaces it with a new map each time.
        /// </summary>
        public Hashtable Column_Pos_Type;
        /// <summary>
        /// Sixty-three names: the 45 EX_ columns A1 to E9 and the 18 AUTO_ columns registered in
        /// LoadFields, each with a _T suffix. The string has no spaces, so splitting on commas
        /// alone gives names with nothing to trim.
        /// </summary>
        public const string LIST_COLUMN_TMP = "EX_A1_T,EX_A2_T,EX_A3_T,EX_A4_T,EX_A5_T,EX_A6_T,EX_A7_T,EX_A8_T,EX_A9_T,EX_B1_T,EX_B2_T,EX_B3_T,EX_B4_T,EX_B5_T,EX_B6_T,EX_B7_T,EX_B8_T,EX_B9_T,EX_C1_T,EX_C2_T,EX_C3_T,EX_C4_T,EX_C5_T,EX_C6_T,EX_C7_T,EX_C8_T,EX_C9_T,EX_D1_T,EX_D2_T,EX_D3_T,EX_D4_T,EX_D5_T,EX_D6_T,EX_D7_T,EX_D8_T,EX_D9_T,EX_E1_T,EX_E2_T,EX_E3_T,EX_E4_T,EX_E5_T,EX_E6_T,EX_E7_T,EX_E8_T,EX_E9_T,AUTO_SA_GROSS_T,AUTO_SA_NET_T,AUTO_SA_ACTUALLY_RECEIVE_T,AUTO_SA_TAXABLE_INCOME_T,AUTO_SA_TOTAL_REDUCE_T,AUTO_SA_PAY_TAX_T,AUTO_SA_INSURANCE_T,AUTO_GTNPT_T,AUTO_REDUCE_SI_PE_T,AUTO_REDUCE_HI_PE_T,AUTO_REDUCE_UI_PE_T,AUTO_REDUCE_FEE_PE_T,AUTO_REDUCE_BH_PE_T,AUTO_REDUCE_SI_CO_T,AUTO_REDUCE_HI_CO_T,AUTO_REDUCE_UI_CO_T,AUTO_REDUCE_FEE_CO_T,AUTO_REDUCE_BH_CO_T";
        /// <summary>
        /// Built once, when the type is first used, in the same order as the constant: index 0 is
        /// EX_A1_T, index 44 is EX_E9_T and index 62 is AUTO_REDUCE_BH_CO_T.
        /// </summary>
        public static readonly string[] ARR_LIST_COLUMN_TMP = LIST_COLUMN_TMP.Split(new char[] { ',' });
        /// <summary>
        /// Form name last given to LoadDataConfig. It is used upper-cased in both places: as the
        /// configuration's FormName and as the first part of the row key in GetDecimalPlaces.
        /// </summary>
        public string name_form = string.Empty;
        #region Constructor - Khởi tạo dữ liệu

        /// <summary>
        /// When isempty is false, data is loaded before the field list is registered. At that point
        /// mDay_Start and mDay_End hold DateTime.MinValue and mTypeData and Employee_Id are null,
        /// because none of them has an initializer, so the procedure receives those values.
        /// </summary>
        public Pr_Employee_Salary_List(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Employee_Salary_List")
        {
            if (!isempty)
            {
                LoadData();
            }
            // Runs whatever isempty is, so FieldCollection and ExcludedFieldList exist on every
            // constructed object, empty or loaded.
            LoadFields();
        }
        #endregion
        /// <summary>
        /// Tập hợp các field
        /// </summary>
        public override void LoadFields()
        {
            // A new list replaces any earlier one, so calling LoadFields again does not duplicate
            // entries. Each entry is fetched from the field manager by table and column name, with
            // the DbType the column is handled as. Most use this.TableName, and a few near the end
            // name other tables.
            this.FieldCollection = new List<FieldInfo>();         
            // EMPLOYEE_ID, ORG_PATH and TABLE_MONTH are the only entries registered with true as
            // the last argument; every other call passes false.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_ID", DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORG_PATH", DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIMEKEEPING_TABLE", DbType.Int64, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TABLE_YEAR", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TABLE_MONTH", DbType.Int16, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CODE_ALIAS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CODE", DbType.String,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EMPLOYEE_NAME", DbType.String,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "WORK_TITLE", DbType.String,false));
            // POS and the SA_, GTNPT and REDUCE_ amounts are registered as Currency. The later
            // insurance and income figures use Double or Single, so check the DbType when moving a
            // column between these groups.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "POS", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SA_BASIC", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SA_B4_SIGN", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SA_AG_BSC", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SA_GROSS", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SA_NET", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SA_ACTUALLY_RECEIVE", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SA_TAXABLE_INCOME", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SA_TOTAL_REDUCE", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SA_PAY_TAX", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SA_INSURANCE", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GTNPT", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REDUCE_SI_PE", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REDUCE_HI_PE", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REDUCE_UI_PE", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REDUCE_FEE_PE", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REDUCE_BH_PE", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REDUCE_SI_CO", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REDUCE_HI_CO", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REDUCE_UI_CO", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REDUCE_FEE_CO", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REDUCE_BH_CO", DbType.Currency,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INCOME_REG_FROM", DbType.DateTime,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INCOME_REG_TO", DbType.DateTime,false));            
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEGREE_NAME", DbType.String,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAY_TAX_CHECK", DbType.Double,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PAY_TAX_RESIDUAL", DbType.Double,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_QTI", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_QTT", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_QTX", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INCOME_OTHER", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INCOME_NT", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INCOME_REG_EXCEPT", DbType.Double,false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPEND_OTHER", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_HBI", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_FSI", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_SDH", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_QCU", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_EI", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_DIH", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_REDUCTION", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_ON_SALARY", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_SALARY_GROSS", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_SALARY_NET", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_ACTUAL_PAYMENT", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_TAXABLE", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_PERSONAL_DEDUCTION", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_PAY_TAX", DbType.AnsiString, false));
            // EX_A1 to EX_E9 are registered as strings. These 45 names, with a _T suffix, make up
            // the first part of LIST_COLUMN_TMP in the same order.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_A1", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_A2", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_A3", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_A4", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_A5", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_A6", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_A7", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_A8", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_A9", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_B1", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_B2", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_B3", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_B4", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_B5", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_B6", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_B7", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_B8", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_B9", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_C1", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_C2", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_C3", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_C4", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_C5", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_C6", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_C7", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_C8", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_C9", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_D1", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_D2", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_D3", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_D4", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_D5", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_D6", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_D7", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_D8", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_D9", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_E1", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_E2", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_E3", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_E4", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_E5", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_E6", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_E7", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_E8", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EX_E9", DbType.String, false));
            // The 18 AUTO_ columns are strings and, with a _T suffix, form the rest of
            // LIST_COLUMN_TMP. Adding or removing one here without doing the same there puts the
            // two lists out of step.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_SA_GROSS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_SA_NET", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_SA_ACTUALLY_RECEIVE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_SA_TAXABLE_INCOME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_SA_TOTAL_REDUCE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_SA_PAY_TAX", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_SA_INSURANCE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_GTNPT", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_REDUCE_SI_PE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_REDUCE_HI_PE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_REDUCE_UI_PE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_REDUCE_FEE_PE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_REDUCE_BH_PE", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_REDUCE_SI_CO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_REDUCE_HI_CO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_REDUCE_UI_CO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_REDUCE_FEE_CO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AUTO_REDUCE_BH_CO", DbType.String, false));


            // Eleven TEST columns registered as Currency. Like the EX_ and AUTO_ columns, they do
            // not appear in ExcludedFieldList.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEST001", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEST002", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEST003", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEST004", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEST005", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEST006", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEST007", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEST008", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEST009", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEST010", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TEST011", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAXABLE_INCOME_CON", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MONTH", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SA_OTHER_INCOME", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INCOME_OTHER_NT", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PD_DEPENDENT", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "BH", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROSS_KH", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_INSUR_MAX_UNEM", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_INSUR_MAX_HI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_INSUR_MAX_SI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATA_INSUR_SI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATA_INSUR_HI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATA_INSUR_UI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_INSUR_SI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_INSUR_HI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_INSUR_UI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SALARY_INSUR_FEE", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PT_INSUR_SI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PT_INSUR_HI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PT_INSUR_UI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PT_INSUR_FEE", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_INSUR_SI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_INSUR_HI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_INSUR_UI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_INSUR_PIT_PE", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_INSUR_SALARY_PE", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_INSUR_SI_CO", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_INSUR_HI_CO", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_INSUR_UI_CO", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_INSUR_SALARY_CO", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TOTAL_INSUR_PEI", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_INDIVIDUALS_REDUCE", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "AMOUNT_BUSSINES_REDUCE", DbType.Double, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_PERSONAL_DEDUCTION_TOT", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_TAXABLE_SAL_TOT", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PIT_FORMULA_OTHER_TOT", DbType.AnsiString, false)); 
            // This entry and the four for POSITION_LEVEL_ID, POSITION_LEVEL_LETTER,
            // CONTRACT_TYPE_NAME and position_name name other tables instead of this.TableName.
            // position_name is the only lower-case column name registered.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("PR_HR_SAP3SA", "POSITION_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("PR_HR_POSITION", "POSITION_LEVEL_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("PR_OB_POSITION_LEVEL", "POSITION_LEVEL_LETTER", DbType.String, false));
            // INSURANCE_AMOUNT through INSURANCE_BY_COMPANY are registered as Single, a narrower
            // floating type than the Double used for the insurance totals above.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSURANCE_AMOUNT", DbType.Single, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSURANCE_SALARY", DbType.Single, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TAX", DbType.Single, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "INSURANCE_BY_COMPANY", DbType.Single, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("PR_BU_CONTRACT_TYPE", "CONTRACT_TYPE_NAME", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EXCEPT_INSURANCE", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo("PR_HR_POSITION", "position_name", DbType.String, false));

            /***************************CÁC CỘT BỔ SUNG VÀO DM DỮ LIỆU LƯƠNG [KIỂM SOÁT CÔNG, TỔNG HỢP CÔNG]**************************************/
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CT_WD", DbType.Double, false));//Tổng ngày công làm việc
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPARTMENT_ID", DbType.AnsiString, false));//Mã phòng ban
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEPARTMENT_NAME", DbType.String, false));// Tên phòng ban
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_UNLEAVE_DURING", DbType.Single, false));//Tổng công không lương theo ngày
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_GIFT_LEAVE_DURING", DbType.Single, false));//Tổng công nghỉ lễ
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_PRICED_LEAVE_DURING", DbType.Single, false));//Tổng công nghỉ phép có lương theo ngày
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LATE_IN_OFF_SOON", DbType.Single, false));// Tổng số phút đi muộn ra sớm (mô tả)
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RD_WDH_TOTAL_MORE_3", DbType.Single, false));// Tổng số phút đi muộn > 3 cho RD
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RD_TOTAL_MORESOON", DbType.Single, false));// Tổng số phút đi muộn >= 120 cho RD       
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DW_TOTAL_MORESOON_NSPT", DbType.Single, false));// Tổng số phút đi muộn >= 120 tính trừ ngày công cho NSPT
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_UNLEAVE_HOUR", DbType.Single, false));// Tổng công không lương theo giờ
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_LEAVE_HOURLY", DbType.Single, false));// Tổng công nghỉ phép có lương theo giờ
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_HOURLY", DbType.Single, false));// Tổng công OT theo giờ
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DAY_PRICED_LEAVE_HOURLY_IN_MONTH", DbType.Single, false));// Tổng công phép có lương theo giờ trong kỳ
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "FAULT_SOLVED_BYDAY", DbType.Single, false));//Tổng công lỗi quy đổi


            /***************************CÁC CỘT BỔ SUNG VÀO DM DỮ LIỆU LƯƠNG [OT]**************************************/               
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "HOURLY_RATE", DbType.Single, false));// Giờ / hệ số lương
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_AMOUNT_USD", DbType.Single, false));//Số tiền OT USD
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "OT_AMOUNT_NT", DbType.Single, false));//Số tiền OT NT

            // One comma-separated string with no spaces, listing a subset of the fields registered
            // above. The key and code columns, WORK_TITLE, the EX_, AUTO_ and TEST columns, most
            // PIT_FORMULA_ columns, the position columns and INSURANCE_AMOUNT to EXCEPT_INSURANCE
            // are registered but not listed here. A field renamed above must be renamed here too
            // if it is to stay in the list.
            this.ExcludedFieldList = "INCOME_REG_FROM,INCOME_REG_TO,EMPLOYEE_NAME,DEGREE_NAME,POS,SA_BASIC,SA_B4_SIGN,SA_AG_BSC,SA_GROSS,SA_NET,"
                    + "SA_ACTUALLY_RECEIVE,SA_TAXABLE_INCOME,SA_TOTAL_REDUCE,SA_PAY_TAX,SA_INSURANCE,GTNPT,REDUCE_SI_PE,REDUCE_HI_PE,REDUCE_UI_PE,REDUCE_FEE_PE,REDUCE_BH_PE,"
                    + "REDUCE_SI_CO,REDUCE_HI_CO,REDUCE_UI_CO,REDUCE_FEE_CO,REDUCE_BH_CO,PAY_TAX_CHECK,PAY_TAX_RESIDUAL,TAXABLE_INCOME_CON,MONTH,SA_OTHER_INCOME,"
                    + "INCOME_OTHER_NT,PD_DEPENDENT,BH,GROSS_KH,SALARY_INSUR_MAX_UNEM,SALARY_INSUR_MAX_HI,SALARY_INSUR_MAX_SI,DATA_INSUR_SI,DATA_INSUR_HI,DATA_INSUR_UI,SALARY_INSUR_SI,SALARY_INSUR_HI,"
                    + "SALARY_INSUR_UI,SALARY_INSUR_FEE,PT_INSUR_SI,PT_INSUR_HI,PT_INSUR_UI,PT_INSUR_FEE,TOTAL_INSUR_SI,TOTAL_INSUR_HI,TOTAL_INSUR_UI,TOTAL_INSUR_PIT_PE,TOTAL_INSUR_SALARY_PE,"
                    + "TOTAL_INSUR_SI_CO,TOTAL_INSUR_HI_CO,TOTAL_INSUR_UI_CO,TOTAL_INSUR_SALARY_CO,TOTAL_INSUR_PEI,AMOUNT_INDIVIDUALS_REDUCE,"
                    + "AMOUNT_BUSSINES_REDUCE,PIT_FORMULA_PERSONAL_DEDUCTION_TOT,PIT_FORMULA_TAXABLE_SAL_TOT,PIT_FORMULA_OTHER_TOT,CT_WD,DEPARTMENT_ID,DEPARTMENT_NAME,DAY_UNLEAVE_DURING,DAY_GIFT_LEAVE_DURING,DAY_PRICED_LEAVE_DURING,LATE_IN_OFF_SOON,RD_WDH_TOTAL_MORE_3,RD_TOTAL_MORESOON,DW_TOTAL_MORESOON_NSPT,DAY_UNLEAVE_HOUR,DAY_LEAVE_HOURLY,DAY_HOURLY,DAY_PRICED_LEAVE_HOURLY_IN_MONTH,FAULT_SOLVED_BYDAY,HOURLY_RATE,OT_AMOUNT_USD,OT_AMOUNT_NT";
        }

        /// <summary>
        /// Nap du lieu
        /// </summary>
        public override void LoadData()
        {
            DbCommand dbCommand;
            string strSql = "";
            strSql = "Pr_Employee_Salary_List";//Load toàn bộ nhân viên theo điều kiện phòng và username

            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // The command text comes from GetSqlStringCommand, but setting CommandType to
            // StoredProcedure makes that text run as a procedure name. That is why strSql holds
            // only the name and no SQL.
            dbCommand.CommandType = System.Data.CommandType.StoredProcedure;
            // Each parameter is created from the command itself, so it has the provider's
            // parameter type. Its value is copied from the matching field at the moment LoadData
            // runs, so changing a field afterwards has no effect until the next LoadData.
            DbParameter daystart = dbCommand.CreateParameter();
            daystart.ParameterName = "Start_Date";
            daystart.DbType = DbType.DateTime;
            daystart.Direction = ParameterDirection.Input;
            daystart.Value = this.mDay_Start;
            int Day_Start_Add = dbCommand.Parameters.Add(daystart);

            DbParameter dayend = dbCommand.CreateParameter();
            dayend.ParameterName = "End_Date";
            dayend.DbType = DbType.DateTime;
            dayend.Direction = ParameterDirection.Input;
            dayend.Value = this.mDay_End;
            int Day_End_Add = dbCommand.Parameters.Add(dayend);

            // Type_Data, Employee_Id and the organization list are all sent as AnsiString, the
            // non-Unicode string type, while the two dates go as DateTime.
            DbParameter typedata = dbCommand.CreateParameter();
            typedata.ParameterName = "Type_Data";
            typedata.DbType = DbType.AnsiString;
            typedata.Direction = ParameterDirection.Input;
            typedata.Value = this.mTypeData;
            int Type_Data_Add = dbCommand.Parameters.Add(typedata);

            DbParameter empid = dbCommand.CreateParameter();
            empid.ParameterName = "Employee_Id";
            empid.DbType = DbType.AnsiString;
            empid.Direction = ParameterDirection.Input;
            empid.Value = this.Employee_Id;
            int Employee_Id_Add = dbCommand.Parameters.Add(empid);

            DbParameter param = dbCommand.CreateParameter();
            param.ParameterName = "List_Prog_Organization_ID";
            param.DbType = DbType.AnsiString;
            param.Direction = ParameterDirection.Input;
            // Unlike the other four inputs, this value is not a field of this class. It is read
            // each time from the user information on the main object passed to the constructor.
            param.Value = this.GARRERIAMain.UserInfo.ListPrOrganizationID;
            int prog_organization_ID_add = dbCommand.Parameters.Add(param);

            // Clearing removes rows from an earlier load, so the fill below does not add to or
            // merge with them. The table's columns and key stay in place. The null check covers
            // the case where no table has been set yet.
            if (DataTable != null)
            {
                DataTable.Clear();
            }

            // Fills the DataSet under TableName with the procedure's result, reusing the cleared
            // table when one of that name is already there.
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
        }

        /// <summary>
        /// The first call, while mPr_Employee_Salary_Config is null, only stores the form name,
        /// creates the configuration and returns. It sends no period, form name or type, and leaves
        /// Column_Pos_Type unbuilt. Each later call does the full pass: it sets those three values
        /// on the configuration, reloads it and rebuilds the map.
        /// </summary>
        public void LoadDataConfig(string _name_form)
        {
            this.name_form = _name_form;
            if (mPr_Employee_Salary_Config == null)
            {
                // Created here, the configuration has not yet been given this object's period,
                // form name or type. Those are set only on the next call, which goes on past this
                // branch.
                mPr_Employee_Salary_Config = new Pr_Employee_Salary_Config(this.GARRERIAMain, false);
                return;
            }
            mPr_Employee_Salary_Config.Day_Start = this.mDay_Start;
            // The form name and type are sent upper-case. An empty name_form simply stays empty,
            // but a null mTypeData makes ToUpper throw before the reload.
            mPr_Employee_Salary_Config.FormName = this.name_form.ToUpper();
            mPr_Employee_Salary_Config.Timekeeping_type = this.mTypeData.ToUpper();//SAP_SA
            // Reloading after the three values are set makes the rows read below reflect this
            // form, period and type.
            mPr_Employee_Salary_Config.LoadData();
            // A new map on each pass means a column no longer configured does not keep an old
            // POS_TYPE from an earlier call.
            Column_Pos_Type = new Hashtable();
            foreach (DataRow tmp_row in mPr_Employee_Salary_Config.DataTable.Rows)
            {
                // Deleted rows are skipped because reading a field of a deleted DataRow throws.
                if (tmp_row.RowState != DataRowState.Deleted)
                {
                    // Only rows whose POS_TYPE is non-empty and differs from
                    // Pr_Calculate_Position_Type.NONE reach the map. Both checks compare the
                    // ToString form, so a DBNull POS_TYPE reads as an empty string and is skipped
                    // as well.
                    if (tmp_row["POS_TYPE"].ToString() != string.Empty)
                    {
                        if (tmp_row["POS_TYPE"].ToString() != Pr_Calculate_Position_Type.NONE)
                        {
                            // column_name is the key. If two rows name the same column, the later
                            // row's POS_TYPE replaces the earlier one.
                            UpdateColumnPosType(tmp_row["column_name"].ToString(), tmp_row["POS_TYPE"].ToString());
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Adds or replaces one entry in Column_Pos_Type; the map must already exist. The
        /// ContainsKey check is there because Hashtable.Add throws on an existing key. For example,
        /// calling this with key EX_A1 and value P, then with EX_A1 and Q, leaves one entry, EX_A1
        /// mapped to Q.
        /// </summary>
        public void UpdateColumnPosType(object key,object value)
        {
            if (Column_Pos_Type.ContainsKey(key))
            {
                Column_Pos_Type[key] = value;
            }
            else
            {
                Column_Pos_Type.Add(key, value);
            }
        }

        /// <summary>
        /// Finds the configuration row for this form and column. With no such row the result is 0.
        /// For a grid, a stored value above 0 is used and anything else becomes 2. Otherwise the
        /// stored value comes back as is, which can be 0 or negative. Any exception along the way
        /// returns 2.
        /// </summary>
        public short GetDecimalPlaces(string name_columns, bool is_grid)
        {
            try
            {
                short decimalplaces = 0;
                // Rows.Find needs the configuration table to have a three-column primary key in
                // this order: upper-cased form name, the literal table name, then column name.
                // Without such a key, Find throws and the catch returns 2. A null name_form also
                // throws at ToUpper and ends in the catch.
                DataRow r = mPr_Employee_Salary_Config.DataTable.Rows.Find(new object[] { name_form.ToUpper(), "Pr_Employee_Salary_List", name_columns });
                if (r != null)
                {
                    if (is_grid)
                    {
                        // Worked example: DECIMAL_PLACES 3 gives 3 here; DECIMAL_PLACES 0 gives 2
                        // here but 0 in the non-grid branch below.
                        if (Convert.ToInt16(r["DECIMAL_PLACES"]) > 0)
                        {
                            decimalplaces = Convert.ToInt16(r["DECIMAL_PLACES"]);
                        }
                        else
                        {
                            decimalplaces = 2;
                        }
                    }
                    else
                    {
                        // This branch has no default: the stored value is returned even when it is
                        // 0 or below.
                        decimalplaces = Convert.ToInt16(r["DECIMAL_PLACES"]);
                    }
                }
                return decimalplaces;
            }
            catch
            {
                // Reached on a null configuration, a table without a primary key, or a
                // DECIMAL_PLACES value that is DBNull, not numeric, or outside the Int16 range,
                // since Convert.ToInt16 throws on all of these. Each case returns 2.
                return 2;
            }
        }

        #region Load các dm phục vụ việc nhập liệu
        /// <summary>
        /// Builds the salary table's schema with no rows, sets its key, then adds the lookup
        /// tables. It runs a plain SELECT instead of the stored procedure. The query names 57
        /// columns: the same ones, in the same order, as the fields registered from EMPLOYEE_ID to
        /// PIT_FORMULA_PAY_TAX.
        /// </summary>
        public override void LoadEmptyData()
        {
            // WHERE 1<>1 is never true, so the query returns no rows but still supplies the column
            // schema for the fill.
            string query_string = string.Format("SELECT {0} FROM {1} WHERE 1<>1", "EMPLOYEE_ID, ORG_PATH, TIMEKEEPING_TABLE, TABLE_YEAR, TABLE_MONTH, CODE_ALIAS, CODE, EMPLOYEE_NAME,WORK_TITLE,POS,SA_BASIC,SA_B4_SIGN,SA_AG_BSC,SA_GROSS,SA_NET,SA_ACTUALLY_RECEIVE,SA_TAXABLE_INCOME,SA_TOTAL_REDUCE,SA_PAY_TAX,SA_INSURANCE,GTNPT,REDUCE_SI_PE,REDUCE_HI_PE,REDUCE_UI_PE,REDUCE_FEE_PE,REDUCE_BH_PE,REDUCE_SI_CO,REDUCE_HI_CO,REDUCE_UI_CO,REDUCE_FEE_CO,REDUCE_BH_CO,INCOME_REG_FROM,INCOME_REG_TO,DEGREE_NAME,PAY_TAX_CHECK,PAY_TAX_RESIDUAL,PIT_FORMULA_QTI,PIT_FORMULA_QTT,PIT_FORMULA_QTX,INCOME_OTHER,INCOME_NT,INCOME_REG_EXCEPT,DEPEND_OTHER,PIT_FORMULA_HBI,PIT_FORMULA_FSI,PIT_FORMULA_SDH,PIT_FORMULA_QCU,PIT_FORMULA_EI,PIT_FORMULA_DIH,PIT_FORMULA_REDUCTION,PIT_FORMULA_ON_SALARY,PIT_FORMULA_SALARY_GROSS,PIT_FORMULA_SALARY_NET,PIT_FORMULA_ACTUAL_PAYMENT,PIT_FORMULA_TAXABLE,PIT_FORMULA_PERSONAL_DEDUCTION,PIT_FORMULA_PAY_TAX", this.TableName);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query_string);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
            // DataTable is pointed at the table the fill created or reused under TableName, so
            // code working through DataTable sees this one.
            DataTable = DataSet.Tables[TableName];
            // Four-column key: one row per employee, timekeeping table, year and month. Adding a
            // second row with the same four values throws a ConstraintException, and Rows.Find on
            // this table takes the four values in this order.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns["EMPLOYEE_ID"], DataTable.Columns["TIMEKEEPING_TABLE"], DataTable.Columns["TABLE_YEAR"], DataTable.Columns["TABLE_MONTH"] };
            // In this class the lookup tables are added only on this empty-data path; LoadData
            // does not call LoadOtherDm.
            LoadOtherDm();
        }
        /// <summary>
        /// Adds each lookup table to the DataSet only when no table of that name is already there.
        /// Repeated calls therefore keep one copy of each, where adding a second table with the
        /// same name would throw.
        /// </summary>
        public override void LoadOtherDm()
        {
            //Đưa dm phòng ban ra sử dụng
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            {
                // A copy is added because a DataTable can belong to only one DataSet. This also
                // keeps edits made here from reaching the shared table on GARRERIAMain.
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());
            }
            //Đưa dm bằng cấp ra sử dụng
            if (DataSet.Tables.IndexOf("PR_BU_DEGREE") < 0)
            {
                // Receives the DataSet to load into, the table name and two column names, here the
                // degree id and degree name.
                DataTable dmbull = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "PR_BU_DEGREE", "BU_DEGREE_ID", "BU_DEGREE_NAME");
            }
            // Pr_Ep_Income_Deduction is loaded with EMPLOYEE_ID and MONTH as its two column names.
            if (DataSet.Tables.IndexOf("Pr_Ep_Income_Deduction") < 0)
            {
                DataTable ttby = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Ep_Income_Deduction", "EMPLOYEE_ID", "MONTH");
            }
            if (DataSet.Tables.IndexOf("Pr_Ep_Income_Deduction") < 0)
            {
                DataTable detail = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Ep_Income_Deduction", "EMPLOYEE_ID", "MONTH");
                DataTable ep = DataSet.Tables["Pr_Ep_Income_Deduction"];
                ep.PrimaryKey = new DataColumn[] { DataSet.Tables["Pr_Ep_Income_Deduction"].Columns["EMPLOYEE_ID"], DataSet.Tables["Pr_Ep_Income_Deduction"].Columns["MONTH"] };
            }
        }
        #endregion
    }
}
