/*
 * Sets up the salary evaluation list grid for a partial form class. BindGrid builds the grid from
 * the form's DataObject data set, table and table name, then gives each evaluation field its
 * column editor. Plain fields get text columns and dates get date columns. Coded fields get
 * multi-column combos, fed from lookup tables in the same data set or from a sex list. Money and
 * count fields get number columns whose decimal places mostly come from employeeSalaryEva, and a
 * loop adds more number columns named by every second entry of a shared name array. Only after all
 * columns are set does it bind the data and hook the grid's double click to the form's common
 * event handler.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using Directory = System.IO.Directory;
using File = System.IO.File;
using GARRERIA.Tools;
using System.Net.Http.Headers;
using System.Net.Http;
using MessageBox = System.Windows.Forms.MessageBox;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using System.IO;
using GARRERIA.Base.Controls;
using GARRERIA.ShareBusiness.HR;
using System.Web.UI;
using GARRERIA.ShareBusiness;
using Cryptography = GARRERIA.Tools.Cryptography;
using GARRERIA.HRMBusiness.PR;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base;
using DataRow = System.Data.DataRow;
using Column = DevExpress.XtraGrid.Columns.GridColumn;
using DevExpress.XtraTreeList.Nodes;
using OfficeOpenXml;

namespace GARRERIA.HRMUI.PR
{
	public partial class FrmPr_Employee_Salary_Eva : FrmDataEditList
	{
        /// <summary>
        /// Builds and binds the whole grid in one pass. Any new field column belongs between
        /// CreateGrid and BindData, using the same DataObject.GetFieldInfo lookup as the lines
        /// around it.
        /// </summary>
        public void BindGrid()
        {
            // CreateGrid comes first because every later call passes a field info from this same
            // DataObject, and the grid it sets up takes the data set, table and table name.
            grid.CreateGrid(DataObject.DataSet, DataObject.DataTable, DataObject.TableName);
            // Identity, code, reference and other string fields all take text columns with the
            // same pair of false flags. The ID field here is a text column, not a number column.
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_ID), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_CODE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_NAME), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_REF_CODE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_STAFFCODE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_ORGCTRUCTCODE_LIST), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_LABORCATEGORYCODE), false, false);
            // The sex combo gets its list from Hr_Employee_Sex via GARRERIAMain, not from the
            // DataSet.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_SEXCODE), Hr_Employee_Sex.GetEmployeeSexList(GARRERIAMain));
            // Title, age group, insurance group and position codes take plain text columns with no
            // lookup, unlike the sex, nation and level codes, which take combos.
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_TITLECODE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_AGEGROUPCODE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURANGROUPCODE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_POSITIONCODE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_STAFFCODE_MANAGE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_ADBRESS), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_TELMOBILE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_BANKCODE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_BANKACCOUNTNO), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_STAFF_MANAGE_BASICINCOME_CODE), false, false);
            // Probationary, official, birth, resign and insurance start and end dates use date
            // columns. Only the created date near the end gets a date-time column with the
            // TTIME_FORMAT format.
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_PROBATIONARYDATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_OFFTICIALDATE));
            // The nation combo reads its rows from the Sys_Country_Nation table of
            // DataObject.DataSet, and the same nation code column fills both column arguments.
            // That table must already be in the data set, because DataTableCollection's name
            // indexer gives null for a table it does not hold.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_NATIONCODE), DataObject.DataSet.Tables[Sys_Country_Nation.SYS_COUNTRY_NATION_TABLE], Sys_Country_Nation.SYS_COUNTRY_NATION_CODE, Sys_Country_Nation.SYS_COUNTRY_NATION_CODE);
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_BIRTHDATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_RESIGNDATE));
            // Insurance days and resident days are fixed at 0 decimal places. The later money and
            // count columns instead take their places from employeeSalaryEva.GetDecimalPlaces.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURANDAYS), 0);
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_RESIDENTDAYS), 0);
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURANSTARTDATE));
            grid.SetDateColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURANENDDATE));
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_TAXCODE), false, false);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_RESIDENTCODE), false, false);
            // Level code and manager level code share one lookup, the Pr_Employee_Staff_Manage
            // table in the data set, with its code column in both arguments. Both combos therefore
            // list the same set of codes.
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_LEVELCODE), DataObject.DataSet.Tables[Pr_Employee_Staff_Manage.PR_EMPLOYEE_STAFF_MANAGE_TABLE], Pr_Employee_Staff_Manage.PR_EMPLOYEE_STAFF_MANAGE_CODE, Pr_Employee_Staff_Manage.PR_EMPLOYEE_STAFF_MANAGE_CODE);
            grid.SetComboMultiColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_LEVELCODE_MANAGE), DataObject.DataSet.Tables[Pr_Employee_Staff_Manage.PR_EMPLOYEE_STAFF_MANAGE_TABLE], Pr_Employee_Staff_Manage.PR_EMPLOYEE_STAFF_MANAGE_CODE, Pr_Employee_Staff_Manage.PR_EMPLOYEE_STAFF_MANAGE_CODE);
            // Each money or count field asks employeeSalaryEva.GetDecimalPlaces for its own
            // places, always with the false flag, and the result is cast to int for
            // SetNumberColumn. The field constant given to GetFieldInfo and to GetDecimalPlaces
            // must be the same, or the column would take another field's precision.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_CHILDRENCOUNT), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_CHILDRENCOUNT, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_CONGCOUNT), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_CONGCOUNT, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_TAXALLOWANCE), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_TAXALLOWANCE, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_TAXALLOWANCE_CON), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_TAXALLOWANCE_CON, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_TAXALLOWANCE_DEPEND), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_TAXALLOWANCE_DEPEND, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURANINCOME), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURANINCOME, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURAN_ID), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURAN_ID, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_PENSION), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_PENSION, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURAN_MATERNITY), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURAN_MATERNITY, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_UNEMPLOYMENT), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_UNEMPLOYMENT, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_WORKSOCIALINCOME), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_WORKSOCIALINCOME, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURANINCOME_MONEY), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURANINCOME_MONEY, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_ID), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_ID, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_PENSION), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_PENSION, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_MATERNITY), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_MATERNITY, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_UNEMPLOYMENT), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_UNEMPLOYMENT, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_WORKINGCLASS), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_WORKINGCLASS, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_INJURYDISEAS), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_INJURYDISEAS, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_AILMENT), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_AILMENT, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_FEET), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_FEET, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_INSPECTION), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_INSPECTION, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_RECRUITEMENT), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_RECRUITEMENT, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_INJURYDISEAS_EXPENSE), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_INJURYDISEAS_EXPENSE, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_ALLAWANCEAMOUNT), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_ALLAWANCEAMOUNT, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_ALLAWANCEHOUR), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_ALLAWANCEHOUR, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_TAXDEDUCTIONTAX), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_MONEY_TAXDEDUCTIONTAX, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_OVERTIMECASH), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_OVERTIMECASH, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_OVERTIMECOMPENSATING), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_OVERTIMECOMPENSATING, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_ABSENCETIME), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_ABSENCETIME, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_ABSENCEMONEY), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_ABSENCEMONEY, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_UNPAIDLEAVE), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_UNPAIDLEAVE, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURANPAID), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_INSURANPAID, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_ENDOWMENTALLOWANCE), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_ENDOWMENTALLOWANCE, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_PENSIONED), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_PENSIONED, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_WITHHOLDINGPAYMENTS), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_WITHHOLDINGPAYMENTS, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_WHETHEROTINCLUDED), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_WHETHEROTINCLUDED, false));
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_CONTRIBUTIONTOTAL), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_CONTRIBUTIONTOTAL, false));
            // i walks ARR_LIST_COLUMN_TMP two entries at a time, so only even indexes are read.
            // With five entries it reads 0, 2 and 4; with four it reads 0 and 2. Odd-indexed
            // entries never produce columns here.
            int i = 0;
            // The bound is the array's own length, so an empty array adds no columns and the body
            // never runs.
            while (i < Pr_Employee_Salary_Eva.ARR_LIST_COLUMN_TMP.Length)
            {
                // Each entry read yields two names: dropping its last 3 characters gives the field
                // whose column is set, and dropping its last 8 gives the key passed to
                // GetDecimalPlaces. For a 20-character entry, that is its first 17 characters for
                // the field and its first 12 for the key. An entry shorter than 8 characters makes
                // Substring throw ArgumentOutOfRangeException, so every even-indexed entry must be
                // at least 8 characters long.
                grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.ARR_LIST_COLUMN_TMP[i].Substring(0, Pr_Employee_Salary_Eva.ARR_LIST_COLUMN_TMP[i].Length - 3)), (int)employeeSalaryEva.GetDecimalPlaces(Pr_Employee_Salary_Eva.ARR_LIST_COLUMN_TMP[i].Substring(0, Pr_Employee_Salary_Eva.ARR_LIST_COLUMN_TMP[i].Length - 8), false));
                i = i + 2;
            }
            // The not-enabled field is the only check column set in this method.
            grid.SetCheckColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_NOTENABLED));
            grid.SetDateTimeColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_CREATEDDATE), TTIME_FORMAT);
            grid.SetTextColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_DESCR), false, false);
            // RUNTIMES uses the SetNumberColumn overload without a places argument, so its decimal
            // places are whatever that overload applies, not a value from GetDecimalPlaces.
            grid.SetNumberColumn(DataObject.GetFieldInfo(Pr_Employee_Salary_Eva.PR_EMPLOYEE_SALARY_EVA_RUNTIMES));
            // BindData runs only after every column above has its editor set.
            grid.BindData();
            // The handler is added each time BindGrid runs, so after two calls on the same grid,
            // HandleFormEvent runs twice for each double click.
            grid.DoubleClick +=new EventHandler(this.HandleFormEvent);
        }
    }
}
