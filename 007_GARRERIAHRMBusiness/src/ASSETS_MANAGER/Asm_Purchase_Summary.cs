/*
 * Maps the ASM_PURCHASE_SUMMARY table onto the ObjectBase data model and keeps it in the shared
 * DataSet and DataTable inherited from the base. The constructor optionally calls LoadData and
 * then always builds the column metadata in LoadFields. LoadEmptyData fetches only the table's
 * column structure and then pulls the lookup tables in through LoadOtherDm. LoadData2 instead
 * fills the same DataTable with a list of purchases, newest first, optionally limited to one year
 * through the years field. The public fields hold filter and state values set by callers; of them,
 * only years is read in this class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Tools;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Web;
using System.Data.Common;
namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public partial class Asm_Purchase_Summary: ObjectBase
    {
        public string Pr_Key = "";
        public string Status = "";
        /// <summary>
        /// A value of 0 turns the year filter in LoadData2 off. Any other value is added to
        /// 1900-01-01 in SQL, so the filter keeps purchases from the calendar year 1900 + years.
        /// For example, years = 124 keeps PURCHASE_DATE from 2024-01-01 up to, but not including,
        /// 2025-01-01.
        /// </summary>
        public int years = 0;
        public string employee_create = "";
        public string pr_organization = "";
        public DateTime Day_Start;
        public DateTime Day_End;
        public bool IsApprove;
        public bool isGetManager;
        public string Job_Tran_Id = "";
        public string FR_KEY = "";
        public string PURCHASE_ID = "";
        public string Step_Employee_Id;
        public DateTime DayStart;
        public DateTime DayEnd;
        public bool Is_Import = false;
        public string mPr_Organization_Id = "";

        /// <summary>
        /// isEmpty = true skips LoadData, leaving the object without loaded rows. NoDanhmuc goes to
        /// the base and later decides whether LoadOtherDm loads lookup tables. LoadData runs before
        /// LoadFields, so whatever it does happens before this class's FieldCollection is built.
        /// </summary>
        public Asm_Purchase_Summary(GARRERIAMain ftsmain, bool isEmpty, bool NoDanhmuc)
            : base(ftsmain, "Asm_Purchase_Summary", NoDanhmuc)
        {
            if (!isEmpty)
            {
                this.LoadData();
            }
            LoadFields();
        }

        public override void LoadFields()
        {
            // The list is rebuilt from scratch on every call, so calling LoadFields again replaces
            // the columns instead of adding duplicates.
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();

            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.AnsiString, false));
            // ASM_ID is the only column registered with the last GetFieldInfo argument set to
            // true; every other column passes false.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASM_ID", DbType.AnsiString, true));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_INPUT", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASM_TYPE_KEY", DbType.AnsiString, false));
            // QUANTITY, like QUANTITY_APPLY further down, is registered as AnsiString, so this
            // metadata treats it as text and not as a number.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_ORGANIZATION_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.AnsiString, false));
            // IS_INSTALLMENT, INSTALLMENT_PAID and INSTALLMENT_NUMBER are registered as Int32,
            // while the price and remnant columns that follow use Currency.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_INSTALLMENT", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSTALLMENT_PAID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INSTALLMENT_NUMBER", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRICE_ORG", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PRICE_IN", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERCENT_REMNANT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REALITY_REMNANT", DbType.Currency, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERIOD", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PERIOD_LIQUIDATION", DbType.Boolean, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIQUIDATION_TIME_ID", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIQUIDATION_TIME", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNTING_START", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DATE_CHANGE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PARENT_KEY", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "STATUS", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHANGE_STATUS", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BATCH_NUMBER", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXM_REQUEST_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQUEST_DEPARTMENT", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPLANATION", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PXM_HEADER_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PXM_LINE_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASM_ASSET_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASM_ASSET_USE_LOG_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PXK_HEADER_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PXK_LINE_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASM_CATEGORY_TYPE_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_CODE", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMPANY_CODE_SHORT", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_TYPE_CODE", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASSET_TYPE_CODE_SHORT", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATION_YEAR", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOOLS_SERIAL_NUMBER", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAG_NUMBER", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ASM_PURCHASE_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YEAR_ORDER", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_TRAN_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REF_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COST_OBJECTS", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATION_MONTH", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_REPAIR", DbType.Int32, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOOLS_USE_STATUS", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EMPLOYEE_OLD_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DEPARTMENT_OLD_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REQUEST_EXPLAIN", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFY_BY", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MODIFY_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_BY", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CREATED_DATE", DbType.DateTime, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_AREA_ID", DbType.AnsiString, false));
            // BINARY_DATA is the only column registered with DbType.Binary.
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BINARY_DATA", DbType.Binary, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_APPLY", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JSON_INSTALLMENT", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "APPROVAL_ID", DbType.AnsiString, false));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NOTE_ORDER", DbType.AnsiString, false));
            

            //Excluded field, which is not in LIST_FILD in Table "HRM_TABLES"
            this.ExcludedFieldList = "FILE";
        }

        /// <summary>
        /// Adds lookup tables such as employees, departments, asset and tool types, organizations
        /// and category types to the same DataSet, so they sit next to the purchase table. Nothing
        /// is loaded when NoDanhmuc is true. Each table is loaded only when IndexOf returns a
        /// negative value, meaning no table of that name exists yet, so repeated calls neither
        /// reload nor duplicate a table.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
              
                if (this.DataSet.Tables.IndexOf("HRM_EMPLOYEE") < 0)
                {
                    // Employees and departments are loaded by category and type enum values; the
                    // tables after these are loaded by the "SYS_GARRERIA_OPR" string plus their
                    // own table name.
                    DataTable vHRM_EMPLOYEE = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_EMPLOYEE", GARRERIATableCategories.HRM, GARRERIATableTypes.DMNV);
                }
                if (this.DataSet.Tables.IndexOf("HRM_DEPARTMENT") < 0)
                {
                    DataTable vHRM_DEPARTMENT = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_DEPARTMENT", GARRERIATableCategories.HRM, GARRERIATableTypes.DEPARTMENT);
                }
                if (this.DataSet.Tables.IndexOf("HRM_DM_CHUNG") < 0)
                {
                    DataTable vHRM_DM_CHUNG = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HRM_DM_CHUNG", "SYS_GARRERIA_OPR", "HRM_DM_CHUNG");
                }
                if (this.DataSet.Tables.IndexOf("ASM_ASSETS_TYPE") < 0)
                {
                    DataTable vASM_ASSETS_TYPE = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASM_ASSETS_TYPE", "SYS_GARRERIA_OPR", "ASM_ASSETS_TYPE");
                }
                if (this.DataSet.Tables.IndexOf("ASM_TOOLS_TYPE") < 0)
                {
                    DataTable vASM_TOOLS_TYPE = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASM_TOOLS_TYPE", "SYS_GARRERIA_OPR", "ASM_TOOLS_TYPE");
                }
                if (this.DataSet.Tables.IndexOf("PR_ORGANIZATION") < 0)
                {
                    DataTable vPR_ORGANIZATION = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "PR_ORGANIZATION", "SYS_GARRERIA_OPR", "PR_ORGANIZATION");
                }
                
                if (this.DataSet.Tables.IndexOf("ASM_ASSETS_CATEGORY_TYPE") < 0)
                {
                    DataTable vASM_ASSETS_CATEGORY_TYPE = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASM_ASSETS_CATEGORY_TYPE", "SYS_GARRERIA_OPR", "ASM_ASSETS_CATEGORY_TYPE");
                }
            }
        }

        /// <summary>
        /// Taọ mới cấu trúc bảng trống. Khi có thay đổi cấu trúc bảng, thì gọi thực hiện LoadEmptyData để cập nhật cấu trúc bảng mới
        /// </summary>
        public override void LoadEmptyData()
        {
            // The condition 1=2 is never true, so the query returns no rows but still carries the
            // full column list of ASM_PURCHASE_SUMMARY, which gives an empty table with the
            // current structure.
            string sqlCommand = "select * from ASM_PURCHASE_SUMMARY where 1=2 ";

            DbCommand cmd = this.DbMain.GetSqlStringCommand(sqlCommand);
            //Xóa dữ liệu có trong bảng và ko thể tạo mới, hoặc phải tạo luôn cả CONST
            //nếu ko sẽ ko tạo được
            if (this.DataTable != null)
            {
                // Filling a DataTable that already exists adds rows to it, so clearing it first
                // stops rows from an earlier load from remaining next to the new result.
                this.DataTable.Clear();
            }
            //Load Data from Database
            DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);

            //Property for TableName
            this.DataTable = this.DataSet.Tables[this.TableName];

            // Called after the main table is in place so the lookups join the same DataSet; when
            // NoDanhmuc is true this step loads nothing.
            LoadOtherDm();
        }
        /// <summary>
        /// Reloads the DataTable under TableName with a purchase list instead of the full rows, and
        /// does not call LoadOtherDm. The years field decides whether the list is limited to one
        /// calendar year.
        /// </summary>
        public void LoadData2()
        {
            // odr numbers the rows from 1, newest PURCHASE_DATE first. rowNumber is 200000 minus
            // that number, so the newest row gets 199999, the next 199998, and so on, which gives
            // a value that falls as the date gets older. The outer WHERE 1=1 lets the year
            // condition be appended with a leading "and".
            string sqlcmd =
                "select * from ( " +
                    "select distinct asm.PURCHASE_ID,asm.DESCRIPTION ,asm.PURCHASE_DATE , " +
                        "ROW_NUMBER() OVER(ORDER BY asm.PURCHASE_DATE DESC) odr , " +
                        "((200000 - row_number() OVER(ORDER BY asm.PURCHASE_DATE DESC))" +
                        ") AS rowNumber" +
                    " from ASM_PURCHASE_SUMMARY asm" +
                " ) t " +
                " WHERE 1=1 ";

            if (this.years != 0)
            {
                // The condition is a half-open range on t.PURCHASE_DATE: the start of year 1900 +
                // years inclusive, up to the start of the following year exclusive. Because the
                // range is applied to the outer query t, the row numbers are computed over all
                // purchases before the year filter removes any rows.
                sqlcmd = sqlcmd.WriteAppend(
                    " and dateadd(YEAR, @years, '1900-01-01') <= t.PURCHASE_DATE " +
                    " and t.PURCHASE_DATE < dateadd(YEAR, @years+1, '1900-01-01') ");
            }


            DbCommand cmd = DbMain.GetSqlStringCommand(sqlcmd);


            // The @years parameter is always added, even when years is 0 and the SQL text does not
            // reference it.
            this.DbMain.AddInParameter(cmd, "years", DbType.Int32, this.years);

            //Xóa dữ liệu có trong bảng và ko thể tạo mới, hoặc phải tạo luôn cả CONST
            //nếu ko sẽ ko tạo được
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            //Load Data from Database
            this.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);


            //Property for TableName
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Marks every loaded row as Unchanged, so the freshly read rows are not treated as
            // pending inserts if the table is later saved.
            this.DataTable.AcceptChanges();
        }
    }
}
