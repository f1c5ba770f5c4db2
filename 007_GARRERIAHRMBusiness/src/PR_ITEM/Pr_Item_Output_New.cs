/*
 * Keeps a piece-rate output timesheet as a DataTable filled by a stored procedure. The table gains
 * one computed price column per production step, plus running totals, and changes go back to the
 * server as one row per step. LoadDmPrStepItemPrice loads the rows and the step price list, then
 * adds an expression column for each step, the total and hour columns, and rebuilds the field
 * list. ListColStep is built there and read again by LoadFields and UpdateData. UpdateData sends
 * only added, modified or deleted rows, and does nothing while IsLock is set by Check_LockData.
 * Static helpers run the create and copy procedures and report errors through a text output
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;

using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// Bảng chấm công khoán
    /// </summary>
    public class Pr_Item_Output_New : ObjectBase
    {
        #region Variable
        /// <summary>
        /// Work date sent to the load, create and copy procedures and stamped on rows built in
        /// UpdateData and AddEmployeeNhayKhau; starts as today's date until a caller sets it.
        /// </summary>
        private DateTime m_DateWork = DateTime.Today;
        /// <summary>
        /// Shift key passed as SHIFT_ID to every procedure and used as the default shift of each
        /// input row sent by UpdateData.
        /// </summary>
        private string m_ShiftId = string.Empty;
        /// <summary>
        /// Item key; LoadData sends this value, while LoadDmPrStepItemPrice takes its item from its
        /// argument instead.
        /// </summary>
        private string m_ItemId = string.Empty;
        /// <summary>
        /// Organization key that every load in this class filters on, including
        /// LoadDmPrStepItemPrice, which reads it from the instance and not from an argument.
        /// </summary>
        private string m_PrOrganizationId = string.Empty;
        /// <summary>
        /// Timekeeping type code sent as TIME_KEEPING_TYPE; the summary on the property lists 0 and
        /// 1, but the code passes whatever string is stored.
        /// </summary>
        private string m_TimeKeepingType = string.Empty;
        /// <summary>
        /// Set by Check_LockData; while true, UpdateData returns at once without sending anything.
        /// </summary>
        private bool m_IsLock;
        /// <summary>
        /// Comma-separated names of the step quantity columns, built up by LoadDmPrStepItemPrice in
        /// the order its procedure returns the steps; an empty value still splits into one empty
        /// entry.
        /// </summary>
        private string m_ListColStep = string.Empty;
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ftsmain"></param>
        public Pr_Item_Output_New(GARRERIAMain ftsmain) : base(ftsmain, PR_ITEM.TableName.PR_ITEM_OUTPUT_NEW)
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Ngày
        /// </summary>
        public DateTime DateWork
        {
            get { return m_DateWork; }
            set { m_DateWork = value; }
        }
        /// <summary>
        /// Ca
        /// </summary>
        public string ShiftId
        {
            get { return m_ShiftId; }
            set { m_ShiftId = value; }
        }
        /// <summary>
        /// Sản phẩm
        /// </summary>
        public string ItemId
        {
            get { return m_ItemId; }
            set { m_ItemId = value; }
        }
        /// <summary>
        /// Cơ cấu tổ chức
        /// </summary>
        public string PrOrganizationId
        {
            get { return m_PrOrganizationId; }
            set { m_PrOrganizationId = value; }
        }
        /// <summary>
        /// 0: Chấm công
        /// 1: Kết quả
        /// </summary>
        public string TimeKeepingType
        {
            // Read by GetUsp_LoadDataPrItemOutputNew and Creat_TimeSheet and used as the default
            // TIME_KEEPING_TYPE of rows sent by UpdateData, so it must be set before those calls.
            get { return m_TimeKeepingType; }
            set { m_TimeKeepingType = value; }
        }
        /// <summary>
        /// Khóa sổ hay không
        /// </summary>
        public bool IsLock
        {
            // Changing this by hand also decides whether UpdateData saves, since UpdateData checks
            // only this flag.
            get { return m_IsLock; }
            set { m_IsLock = value; }
        }

        /// <summary>
        /// Danh sách cột bước
        /// </summary>
        public string ListColStep
        {
            // Setting this before LoadFields or UpdateData changes which step columns they read;
            // every name in it must exist as a column of DataTable, or UpdateData fails when it
            // reads a row.
            get { return m_ListColStep; }
            set { m_ListColStep = value; }
        }
        #endregion
        #region Override method 

        /// <summary>
        /// Load Field of table
        /// </summary>
        public override void LoadFields()
        {
            // The list is rebuilt from scratch on every call, so fields from an earlier
            // ListColStep do not linger.
            FieldCollection = new List<Base.Systems.FieldInfo>();
            // Key and header columns come first; the last argument differs per column, with the
            // row keys passed false and the old values, update date and sort index passed true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.EMPLOYEE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.DATE_WORK, DbType.DateTime, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.PR_ORGANIZATION_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.PR_ORGANIZATION_ID_OLD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.ITEM_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.SHIFT_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.PR_STEP_ITEM_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.PR_STEP_ITEM_PRICE_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.INPUT_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.INPUT_ID_OLD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.DATE_UPDATE, DbType.DateTime, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.SORT_INDEX, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.TIME_KEEPING_TYPE, DbType.String, false));
            // Split on an empty ListColStep returns one empty entry, so this loop still runs once,
            // with an empty step name and a name that is the price prefix alone.
            string[] arrFields = ListColStep.Split(',');
            for (int i = 0; i < arrFields.Length; i++)
            {
                // Each step adds two decimal fields in a fixed order: the quantity column named by
                // the step, then its price column named by the price prefix plus the same trimmed
                // step name, matching the columns LoadDmPrStepItemPrice creates.
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, arrFields[i].Trim(), DbType.Decimal, false));
                FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, CPublic.Col._PRICE + arrFields[i].Trim(), DbType.Decimal, false));
            }
            // The totals and hour fields follow the step pairs, matching the computed columns that
            // LoadDmPrStepItemPrice appends after the step loop.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.TOTAL_QUANTITY, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.TOTAL_AMOUNT, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.IS_NHAY_KHAU, DbType.Boolean, true));
            // Six groups of hour fields follow, each with a plain, holiday, Sunday and three FILOT
            // variants, and all of them are added as decimal with the flag set to true.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_1, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_HOLIDAY_1, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_SUNDAY_1, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_FILOT_1, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_HOLIDAY_FILOT_1, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_SUNDAY_FILOT_1, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_2, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_HOLIDAY_2, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_SUNDAY_2, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_FILOT_2, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_HOLIDAY_FILOT_2, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_SUNDAY_FILOT_2, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_3, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_HOLIDAY_3, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_SUNDAY_3, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_FILOT_3, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_HOLIDAY_FILOT_3, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_SUNDAY_FILOT_3, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_4, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_HOLIDAY_4, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_SUNDAY_4, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_FILOT_4, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_HOLIDAY_FILOT_4, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_SUNDAY_FILOT_4, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_5, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_HOLIDAY_5, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_SUNDAY_5, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_FILOT_5, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_HOLIDAY_FILOT_5, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_SUNDAY_FILOT_5, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_6, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_HOLIDAY_6, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_SUNDAY_6, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_FILOT_6, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_HOLIDAY_FILOT_6, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Columns.HOUR_CALCULATION_SUNDAY_FILOT_6, DbType.Decimal, true));
        }
        /// <summary>
        /// Set role of object
        /// </summary>
        public override void SetRole()
        {
            // Ties this object to its CRUD function entry so the base class can apply the matching
            // permissions.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_ITEM_OUTPUT_NEW;
        }

        /// <summary>
        /// Load Dm PR STEP ITEM_PRICE
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="dateWork"></param>
        public void LoadDmPrStepItemPrice(string itemId, DateTime dateWork)
        {
            // Fills DataTable with the load-empty flag set to true, using the organization and
            // shift from the instance but the item and date from the arguments; the returned flag
            // is not checked before the steps are read.
            bool ok = GetUsp_LoadDataPrItemOutputNew(PrOrganizationId, dateWork, ShiftId, itemId, true);
            //load the step matrix according to the item_id and date_work passed in
            string sql = "TbDmPrStepItemPrice_ListStepByItemId";
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            dbCommand.CommandType = CommandType.StoredProcedure;
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Columns.ITEM_ID, DbType.String, itemId);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, Columns.DATE_WORK, DbType.DateTime, dateWork);
            GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, Tables.DM_PR_STEP_ITEM_PRICE);

            // Keys the step list on COL_STEP_ITEM, so each step name must appear only once in the
            // result; a repeated or null step makes this assignment throw, and it sits outside the
            // try block below.
            DataSet.Tables[Tables.DM_PR_STEP_ITEM_PRICE].PrimaryKey = new DataColumn[] { DataSet.Tables[Tables.DM_PR_STEP_ITEM_PRICE].Columns[Columns.COL_STEP_ITEM] };
            //start to create column step item

            try
            {
                // expS and expA collect the DataColumn expressions for the total quantity and
                // total amount as each new step is found.
                string expS = string.Empty;
                string expA = string.Empty;
                string tenCot = string.Empty;
                DataColumn col = null;
                //check DM_PR_STEP_ITEM_PRICE table from database, if the step column exists and the price column does not exist, we add new price column to PR_ITEM_OUTPUT_NEW table from DM_PR_STEP_ITEM_PRICE
                foreach (DataRow rowDM_PR_STEP in DataSet.Tables[Tables.DM_PR_STEP_ITEM_PRICE].Rows)
                {
                    // The price column name is the price prefix joined to the trimmed step name,
                    // the same rule LoadFields uses.
                    tenCot = CPublic.Col._PRICE + rowDM_PR_STEP[Columns.COL_STEP_ITEM].ToString().Trim();

                    // A step whose price column already exists is skipped, so calling this again
                    // on the same table adds no duplicate columns and does not repeat the step in
                    // ListColStep.
                    if (!(DataTable.Columns.Contains(tenCot)))
                    {
                        // A step is used only when the loaded table already has a quantity column
                        // with that name; steps the output procedure did not return get no price
                        // column and are left out of the totals.
                        if (DataTable.Columns.Contains(rowDM_PR_STEP[Columns.COL_STEP_ITEM].ToString().Trim()))
                        {
                            // The step name goes onto ListColStep at the same time as its price
                            // column is made, which keeps ListColStep, the price columns and the
                            // total expressions in step.
                            ListColStep = ListColStep == string.Empty ? rowDM_PR_STEP[Columns.COL_STEP_ITEM].ToString().Trim() : ListColStep + "," + rowDM_PR_STEP[Columns.COL_STEP_ITEM].ToString().Trim();
                            // isnull(x, 0) treats an empty quantity as zero, so with B1 = 10 and
                            // B2 empty the expression "isnull(B1, 0) + isnull(B2, 0)" yields 10
                            // instead of null.
                            expS = expS == string.Empty ? "isnull(" + rowDM_PR_STEP[Columns.COL_STEP_ITEM].ToString().Trim() + ", 0)" :
                                expS + " + isnull(" + rowDM_PR_STEP[Columns.COL_STEP_ITEM].ToString().Trim() + ", 0)";
                            expA = expA == string.Empty ? "isnull(" + tenCot + ", 0)" :
                                expA + " + isnull(" + tenCot + ", 0)";
                            col = new DataColumn { ColumnName = tenCot.Trim() };
                            col.DataType = Type.GetType("System.Decimal");
                            col.DefaultValue = 0M;
                            // The unit price is written into the expression with the invariant
                            // culture, so it always uses a dot as the decimal mark. For example, a
                            // price of 1.5 on step B1 gives "1.5 * isnull(B1, 0)", and a quantity
                            // of 10 then yields 15.
                            col.Expression = Convert.ToDecimal(rowDM_PR_STEP[Columns.ITEM_PRICE], CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) + " *  isnull(" + rowDM_PR_STEP[Columns.COL_STEP_ITEM].ToString().Trim() + ", 0)";
                            // Once added, the column is computed by the DataTable, so its value
                            // follows the row's quantity and cannot be set directly.
                            DataTable.Columns.Add(col);
                        }
                    }
                }

                // Total quantity sums the step quantities: with B1 = 10 and B2 = 4 it gives 14. If
                // no step qualified, expS is empty, so the column has no expression and holds its
                // default 0.
                col = new DataColumn { ColumnName = Columns.TOTAL_QUANTITY, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M, Expression = expS };
                DataTable.Columns.Add(col);
                // Total amount sums the price columns: with prices 1.5 and 2 on those quantities
                // it gives 15 + 8 = 23. Like the quantity total, it is a plain column defaulting
                // to 0 when expA is empty.
                col = new DataColumn { ColumnName = Columns.TOTAL_AMOUNT, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M, Expression = expA };
                DataTable.Columns.Add(col);
                // The hour columns are ordinary decimal columns defaulting to 0, added in the same
                // six-group order as in LoadFields; unlike the price and total columns, they carry
                // no expression.
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_1, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_1, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_1, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_FILOT_1, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_FILOT_1, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_FILOT_1, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_2, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_2, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_2, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_FILOT_2, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_FILOT_2, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_FILOT_2, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_3, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_3, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_3, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_FILOT_3, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_FILOT_3, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_FILOT_3, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_4, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_4, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_4, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_FILOT_4, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_FILOT_4, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_FILOT_4, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_5, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_5, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_5, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_FILOT_5, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_FILOT_5, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_FILOT_5, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_6, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_6, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_6, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_FILOT_6, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_FILOT_6, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_FILOT_6, DataType = Type.GetType("System.Decimal"), DefaultValue = 0M };
                DataTable.Columns.Add(col);

                // LoadFields runs only after ListColStep is final, so the field list gains each
                // step and price column found above; if any step before it throws, the field list
                // is not rebuilt.
                LoadFields();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Load Other Dm
        /// </summary>
        public override void LoadOtherDm()
        {
        }
        /// <summary>
        /// Refresh LookupEdit Item Location 
        /// </summary>
        public override void RefreshDm()
        {

        }
        /// <summary>
        /// Load Data 
        /// </summary>
        public override void LoadData()
        {
            // Loads the rows for the current organization, date, shift and item with the
            // load-empty flag off; it does not add the step price or total columns that
            // LoadDmPrStepItemPrice adds.
            bool ok = GetUsp_LoadDataPrItemOutputNew(PrOrganizationId, DateWork, ShiftId, ItemId, false);
            LoadOtherDm();
        }
        /// <summary>
        /// Load Empty Data
        /// </summary>
        public override void LoadEmptyData()
        {
        }
        /// <summary>
        /// Load data from server
        /// </summary>
        /// <param name="isLoadEmpty">If True Load Empty</param>
        /// <returns></returns>
        public bool GetUsp_LoadDataPrItemOutputNew(string prOrganizationId, DateTime dateWork, string shiftId, string itemId, bool isLoadEmpty)
        {
            try
            {
                // Every argument is sent as a named input parameter, and TIME_KEEPING_TYPE comes
                // from the instance property rather than from an argument; the current user's ID
                // is sent as USERNAME_UPDATE.
                const string SQLCOMMAND = "Usp_LoadDataPrItemOutputNew";
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(SQLCOMMAND);
                // The timeout comes from the shared main object, since this procedure may run
                // longer than the default.
                dbCommand.CommandTimeout = GARRERIAMain.SQLCommandTimeout;
                dbCommand.CommandType = CommandType.StoredProcedure;
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Columns.PR_ORGANIZATION_ID, DbType.String, prOrganizationId);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Columns.TIME_KEEPING_TYPE, DbType.String, TimeKeepingType);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Columns.DATE_WORK, DbType.DateTime, dateWork);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Columns.SHIFT_ID, DbType.String, shiftId);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Columns.ITEM_ID, DbType.String, itemId);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Columns.USERNAME_UPDATE, DbType.String, GARRERIAMain.UserInfo.UserID);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, Columns.LOAD_EMPTY, DbType.Boolean, isLoadEmpty);
                // Existing rows are cleared first, so the reload does not add the new result to
                // rows already held; the columns already on the table are left in place.
                if (DataTable != null)
                {
                    DataTable.Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, TableName);
                // DataTable is pointed at the table the DataSet now holds under TableName, so
                // later steps work on the refreshed result.
                DataTable = DataSet.Tables[TableName];
                // A missing table counts as failure, and so does any exception, which the catch
                // turns into false.
                if (DataTable == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Check bris he bằng
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="prOrganizationId"></param>
        /// <param name="dateWork"></param>
        /// <param name="shiftId"></param>
        /// <param name="itemId"></param>
        /// <param name="isLoadEmpty"></param>
        /// <returns></returns>
        public static bool CheckMapPrItemOutputNew(GARRERIAMain garreriaMain, string prOrganizationId, DateTime dateWork, string shiftId, string itemId, bool isLoadEmpty)
        {
            try
            {
                // Runs the same load procedure as GetUsp_LoadDataPrItemOutputNew but into a new
                // DataSet, with an empty timekeeping type, so no instance state is touched.
                const string SQLCOMMAND = "Usp_LoadDataPrItemOutputNew";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(SQLCOMMAND);
                dbCommand.CommandTimeout = garreriaMain.SQLCommandTimeout;
                dbCommand.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.PR_ORGANIZATION_ID, DbType.String, prOrganizationId);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.TIME_KEEPING_TYPE, DbType.String, string.Empty);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.DATE_WORK, DbType.DateTime, dateWork);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.SHIFT_ID, DbType.String, shiftId);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.ITEM_ID, DbType.String, itemId);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.USERNAME_UPDATE, DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.LOAD_EMPTY, DbType.Boolean, isLoadEmpty);
                DataSet ds = new DataSet();
                garreriaMain.DbMain.LoadDataSet(dbCommand, ds, PR_ITEM.TableName.PR_ITEM_OUTPUT_NEW);
                // Only the existence of the result table is checked; its rows are thrown away, and
                // any exception also gives false.
                if (ds.Tables[PR_ITEM.TableName.PR_ITEM_OUTPUT_NEW] == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Update data to server
        /// </summary>
        public override void UpdateData()
        {
            // Both guards sit before the try, so on these early exits the finally block that
            // resets connection encryption does not run.
            if (IsLock) return;
            if (DataTable.Rows.Count < 1) return;
            try
            {
                #region Table Input
                // tblInput holds the changes in unpivoted form, with one row per employee and
                // step, and header values taken from the column defaults.
                DataTable tblInput = new DataTable(ResultType.PR_ITEM_OUTPUT_NEW);
                DataColumn col = new DataColumn();
                // STATUS is an Int32 column that stores the source row's DataRowState; its default
                // is Unchanged, but each row built below overwrites it.
                col = new DataColumn { ColumnName = Columns.STATUS, DataType = Type.GetType("System.Int32"), DefaultValue = DataRowState.Unchanged };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.EMPLOYEE_ID, DataType = Type.GetType("System.String"), DefaultValue = string.Empty };
                tblInput.Columns.Add(col);
                // DATE_WORK, PR_ORGANIZATION_ID, TIME_KEEPING_TYPE, ITEM_ID and SHIFT_ID default
                // to the current property values, so rows built in the loop carry them without
                // setting them.
                col = new DataColumn { ColumnName = Columns.DATE_WORK, DataType = Type.GetType("System.DateTime"), DefaultValue = DateWork };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.PR_ORGANIZATION_ID, DataType = Type.GetType("System.String"), DefaultValue = PrOrganizationId };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.TIME_KEEPING_TYPE, DataType = Type.GetType("System.String"), DefaultValue = TimeKeepingType };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.COL_STEP_ITEM, DataType = Type.GetType("System.String"), DefaultValue = string.Empty };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.ITEM_ID, DataType = Type.GetType("System.String"), DefaultValue = ItemId };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.QUANTITY, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.SHIFT_ID, DataType = Type.GetType("System.String"), DefaultValue = ShiftId };
                tblInput.Columns.Add(col);
                // None of these hour columns is set in the loop below, so every input row carries
                // 0 for each of them.
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_1, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_1, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_1, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_FILOT_1, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_FILOT_1, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_FILOT_1, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_2, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_2, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_2, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_FILOT_2, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_FILOT_2, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_FILOT_2, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_3, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_3, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_3, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_FILOT_3, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_FILOT_3, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_FILOT_3, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_4, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_4, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_4, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_FILOT_4, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_FILOT_4, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_FILOT_4, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_5, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_5, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_5, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_FILOT_5, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_FILOT_5, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_FILOT_5, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_6, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_6, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_6, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_FILOT_6, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_HOLIDAY_FILOT_6, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.HOUR_CALCULATION_SUNDAY_FILOT_6, DataType = Type.GetType("System.Decimal"), DefaultValue = 0 };
                tblInput.Columns.Add(col);
                col = new DataColumn { ColumnName = Columns.IS_NHAY_KHAU, DataType = Type.GetType("System.Boolean"), DefaultValue = false };
                tblInput.Columns.Add(col);
                // The step list is split once and reused for every changed row; each trimmed entry
                // has to name a quantity column in DataTable.
                string[] arrFields = ListColStep.Split(',');
                foreach (DataRow drDmStep in DataTable.Rows)
                {
                    // Unchanged rows send nothing. With 3 changed rows and ListColStep "B1,B2",
                    // the loop builds 6 input rows, each pairing an employee with one step and its
                    // quantity.
                    if (drDmStep.RowState == DataRowState.Added ||
                        drDmStep.RowState == DataRowState.Modified ||
                        drDmStep.RowState == DataRowState.Deleted)
                    {
                        for (int i = 0; i < arrFields.Length; i++)
                        {
                            DataRow newRow = tblInput.NewRow();
                            // A deleted row's current values cannot be read, so for Deleted rows
                            // the employee, flag and quantity come from the Original version.
                            newRow[Columns.EMPLOYEE_ID] = drDmStep.RowState == DataRowState.Deleted ? drDmStep[Columns.EMPLOYEE_ID, DataRowVersion.Original] : drDmStep[Columns.EMPLOYEE_ID];
                            // The DataRowState enum value is stored in the Int32 STATUS column,
                            // which tells the receiving code whether to insert, update or delete.
                            newRow[Columns.STATUS] = drDmStep.RowState;
                            newRow[Columns.IS_NHAY_KHAU] = drDmStep.RowState == DataRowState.Deleted ? drDmStep[Columns.IS_NHAY_KHAU, DataRowVersion.Original] : drDmStep[Columns.IS_NHAY_KHAU];
                            newRow[Columns.COL_STEP_ITEM] = arrFields[i].Trim();
                            // The quantity is read from the step's own column, such as B1, so a
                            // missing step column throws here and the catch below rethrows it.
                            newRow[Columns.QUANTITY] = drDmStep.RowState == DataRowState.Deleted ? drDmStep[arrFields[i].Trim(), DataRowVersion.Original] : drDmStep[arrFields[i].Trim()];

                            newRow.EndEdit();
                            tblInput.Rows.Add(newRow);
                        }
                    }
                }
                #endregion

                // The save is skipped when nothing changed, and in that case AcceptChanges is not
                // called either.
                if (tblInput.Rows.Count > 0)
                {
                    // The rows are sent through a Pr_Item_Output_New_V1 object, which is first
                    // given the same organization, date, shift, item and timekeeping type.
                    Pr_Item_Output_New_V1 clsV1 = new Pr_Item_Output_New_V1(GARRERIAMain);
                    #region Gán lại giá trị cho đối tượng
                    clsV1.DateWork = DateWork;
                    clsV1.ItemId = ItemId;
                    clsV1.PrOrganizationId = PrOrganizationId;
                    clsV1.ShiftId = ShiftId;
                    clsV1.TimeKeepingType = TimeKeepingType;
                    #endregion
                    // That object loads its own data before tblInput is passed to
                    // UpdateDataInTable.
                    clsV1.LoadData();
                    clsV1.UpdateDataInTable(tblInput);
                    string sMsg = string.Empty;
                    // CheckSysFormCalculation then runs on this object's DataTable with a message
                    // buffer; its result and message are not checked here.
                    bool ok = CheckSysFormCalculation(DataTable, ref sMsg, false, true);
                    // Once accepted, rows read as Unchanged and deleted rows leave the table, so a
                    // second UpdateData call sends nothing until more edits are made.
                    DataSet.AcceptChanges();
                }

                return;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Encryption on the shared connection is switched off after every save attempt
                // that reaches the try, whether it succeeds or throws.
                GARRERIAMain.SetConnectionEncryption(false);
            }
        }

        /// <summary>
        /// Check data lock
        /// </summary>
        /// <param name="start_date"></param>
        /// <returns></returns>
        public bool Check_LockData(DateTime start_date)
        {
            try
            {
                // The check covers the piece-rate lock type for the given date, and its result is
                // stored in IsLock; call it before UpdateData so the lock takes effect.
                IsLock = Pr_Sa_Lock.Check_LockData(GARRERIAMain, start_date, Pr_Sa_Lock_Type.PR_SA_ITEM);
                return IsLock;
            }
            catch
            {
                // Any failure during the check is treated as unlocked, which leaves UpdateData
                // free to save.
                IsLock = false;
                return false;
            }
        }

        /// <summary>
        /// Tạo bảng công khoán
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool Creat_TimeSheet(ref string msg)
        {
            // Sends the current organization, timekeeping type, date, shift and item to the static
            // create method, so all of them must be set first.
            return GetUsp_CreateTimeSheetPrItemOutputNew(GARRERIAMain, PrOrganizationId, TimeKeepingType, DateWork, ShiftId, ItemId, ref msg);
        }
        /// <summary>
        /// Tạo bảng công khoán
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="prOrganizationId"></param>
        /// <param name="timeKeepingType"></param>
        /// <param name="dateWork"></param>
        /// <param name="shiftId"></param>
        /// <param name="itemId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool GetUsp_CreateTimeSheetPrItemOutputNew(GARRERIAMain garreriaMain, string prOrganizationId, string timeKeepingType, DateTime dateWork, string shiftId, string itemId, ref string msg)
        {
            try
            {
                const string SQLCOMMAND = "Usp_CreateTimeSheetPrItemOutputNew";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(SQLCOMMAND);
                dbCommand.CommandTimeout = garreriaMain.SQLCommandTimeout;
                dbCommand.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.PR_ORGANIZATION_ID, DbType.String, prOrganizationId);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.TIME_KEEPING_TYPE, DbType.String, timeKeepingType);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.DATE_WORK, DbType.DateTime, dateWork);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.SHIFT_ID, DbType.String, shiftId);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.ITEM_ID, DbType.String, itemId);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.USERNAME_UPDATE, DbType.String, garreriaMain.UserInfo.UserID);
                // The procedure reports problems through a text output of up to 200 characters;
                // the scalar result is not used.
                garreriaMain.DbMain.AddOutParameter(dbCommand, "MessageOut", DbType.String, 200);
                object ret = garreriaMain.DbMain.ExecuteScalar(dbCommand);
                // The output is read back under "@MessageOut". A NULL output comes back as DBNull,
                // whose text is empty, so it counts as success; any text at all means failure.
                msg = dbCommand.Parameters["@MessageOut"].Value.ToString();
                return (string.IsNullOrEmpty(msg) ? true : false);
            }
            catch (Exception ex)
            {
                // On an exception the error text is appended to whatever msg already holds, and
                // false is returned.
                msg += ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Copy công khoán
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="prOrganizationId"></param>
        /// <param name="timeKeepingType"></param>
        /// <param name="timeKeepingTypeCopy"></param>
        /// <param name="dateWork"></param>
        /// <param name="shiftId"></param>
        /// <param name="itemId"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool GetUsp_CopyPrItemOutputNew(GARRERIAMain garreriaMain, string prOrganizationId, string timeKeepingType, string timeKeepingTypeCopy, DateTime dateWork, string shiftId, string itemId, ref string msg)
        {
            try
            {
                const string SQLCOMMAND = "Usp_CopyPrItemOutputNew";
                DbCommand dbCommand = garreriaMain.DbMain.GetSqlStringCommand(SQLCOMMAND);
                dbCommand.CommandTimeout = garreriaMain.SQLCommandTimeout;
                dbCommand.CommandType = CommandType.StoredProcedure;
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.PR_ORGANIZATION_ID, DbType.String, prOrganizationId);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.TIME_KEEPING_TYPE, DbType.String, timeKeepingType);
                // The source timekeeping type goes in a second parameter named after
                // TIME_KEEPING_TYPE with "_COPY" added; success and failure are judged from the
                // message output the same way as in the create method.
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.TIME_KEEPING_TYPE + "_COPY", DbType.String, timeKeepingTypeCopy);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.DATE_WORK, DbType.DateTime, dateWork);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.SHIFT_ID, DbType.String, shiftId);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.ITEM_ID, DbType.String, itemId);
                garreriaMain.DbMain.AddInParameter(dbCommand, Columns.USERNAME_UPDATE, DbType.String, garreriaMain.UserInfo.UserID);
                garreriaMain.DbMain.AddOutParameter(dbCommand, "MessageOut", DbType.String, 200);
                object ret = garreriaMain.DbMain.ExecuteScalar(dbCommand);
                msg = dbCommand.Parameters["@MessageOut"].Value.ToString();
                return (string.IsNullOrEmpty(msg) ? true : false);
            }
            catch (Exception ex)
            {
                // As in the create method, the exception text is appended to msg and the call
                // returns false.
                msg += ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Add employee not yet copied
        /// </summary>
        /// <param name="tblAdd"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool AddEmployeeNhayKhau(DataTable tblAdd, ref string msg)
        {
            try
            {
                // A null or empty source returns false without setting msg, so callers cannot tell
                // it apart from a failure by the message.
                if (tblAdd == null || tblAdd.Rows.Count < 1)
                {
                    return false;
                }
                try
                {
                    // tblTmp refers to the same table as DataTable, so this line keys the live
                    // table itself on EMPLOYEE_ID; existing duplicate or null employee IDs make it
                    // fail.
                    DataTable tblTmp = DataTable;
                    tblTmp.PrimaryKey = new DataColumn[] { DataTable.Columns[Columns.EMPLOYEE_ID] };
                }
                catch
                {
                    // When the key cannot be set, the fixed warning text replaces msg and no rows
                    // are added.
                    msg = ResourceName.WARNING_008;
                    return false;
                }
                foreach (DataRow rSource in tblAdd.Rows)
                {
                    // Employees already in the table are matched by the primary key set above and
                    // skipped, so a second call adds only those still missing.
                    if (DataTable.Rows.Find(rSource[Columns.EMPLOYEE_ID].ToString()) != null)
                    {
                        continue;
                    }
                    // The new row takes its header values from this object's properties, and its
                    // history fields from the source: the old organization and input, the step and
                    // step price, and the sort index.
                    DataRow drNewRow = AddNew();
                    drNewRow[Columns.EMPLOYEE_ID] = rSource[Columns.EMPLOYEE_ID];
                    drNewRow[Columns.DATE_WORK] = DateWork;
                    drNewRow[Columns.PR_ORGANIZATION_ID] = PrOrganizationId;
                    drNewRow[Columns.TIME_KEEPING_TYPE] = TimeKeepingType;
                    drNewRow[Columns.PR_ORGANIZATION_ID_OLD] = rSource[Columns.PR_ORGANIZATION_ID];
                    drNewRow[Columns.SHIFT_ID] = ShiftId;
                    drNewRow[Columns.PR_STEP_ITEM_ID] = rSource[Columns.PR_STEP_ITEM_ID];
                    drNewRow[Columns.PR_STEP_ITEM_PRICE_ID] = rSource[Columns.PR_STEP_ITEM_PRICE_ID];
                    // INPUT_ID starts empty while the source's input ID is kept in INPUT_ID_OLD;
                    // together with IS_NHAY_KHAU = true, this marks the row as coming from another
                    // organization.
                    drNewRow[Columns.INPUT_ID] = string.Empty;
                    drNewRow[Columns.INPUT_ID_OLD] = rSource[Columns.INPUT_ID];
                    drNewRow[Columns.SORT_INDEX] = rSource[Columns.SORT_INDEX];
                    drNewRow[Columns.IS_NHAY_KHAU] = true;
                    drNewRow.EndEdit();
                }
                return true;
            }
            catch (Exception ex)
            {
                // An exception part-way leaves the rows added before it in place; msg is
                // overwritten with the error text and false is returned.
                msg = ex.Message;
                return false;
            }
        }
        #endregion

    }
}
