/*
 * Keeps item prices for one period, bounded by a start and an end day, in the DataSet shared
 * through the ObjectBase base class. The constructors set the period and then call LoadData and
 * LoadFields. LoadData fills the main table by matching both period days exactly. LoadOtherDm and
 * RefreshDm add the lookup tables for item groups, items, units and products. AddNew and CopyData
 * stamp each new row with the current period, so rows copied from an earlier period move into this
 * one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    /// <summary>
    /// The period days are held in fields, not in a row, because every query and every new row
    /// takes its values from them.
    /// </summary>
    public class Pr_Item_Price : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Changing Day_Start or Day_End does not reload anything; LoadData must be called again to
        /// see the new period's rows.
        /// </summary>
        private DateTime m_Day_Start;
        private DateTime m_Day_End;
        /// <summary>
        /// The period must be stored before LoadData runs, because LoadData binds these two fields
        /// as its query parameters.
        /// </summary>
        public Pr_Item_Price(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
            : base(ftsmain, "Pr_Item_Price")
        {
            this.m_Day_Start = day_start;
            this.m_Day_End = day_end;
            this.LoadData();
            this.LoadFields();
        }
        /// <summary>
        /// With isempty set, no query runs and the period fields keep DateTime's default value, so
        /// a later LoadData matches only rows stored with that value.
        /// </summary>
        public Pr_Item_Price(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "Pr_Item_Price")
        {
            if (!isempty)
                this.LoadData();
            this.LoadFields();
        }
        public Pr_Item_Price(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, "Pr_Item_Price")
        {
            this.LoadFields();
        }
        public DateTime Day_Start
        {
            get { return this.m_Day_Start; }
            set { this.m_Day_Start = value; }
        }
        public DateTime Day_End
        {
            get { return this.m_Day_End; }
            set { this.m_Day_End = value; }
        }
        /// <summary>
        /// Registers the table's columns with the field manager, including their database types;
        /// none of the columns is marked with true in the last argument.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>()
                		{
                			GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Pr_Item_Price_Id", DbType.Guid, false),
GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_Start", DbType.DateTime, false),
GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Day_End", DbType.DateTime, false),
GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Effective_Day", DbType.DateTime, false),
GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Hr_Item_Id", DbType.Guid, false),
GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Invoice_Price", DbType.Decimal, false),
GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Unit_Id", DbType.Guid, false),
GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Vat_Id", DbType.Int32, false),
GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Warranty", DbType.String, false),
GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "Recorded", DbType.Boolean, false),

                		};
            // Lock_Edit is kept out of the field list, so the base class does not handle it as a
            // normal column.
            this.ExcludedFieldList = "Lock_Edit";
        }
        /// <summary>
        /// Each lookup table is loaded only if the DataSet does not already hold a table with that
        /// name, so calling this more than once does not reload them.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf("Hr_Items_Group") < 0)//1
            {
                DataTable dm_Hr_Items_Group = this.GARRERIAMain.TableManager.LoadTableByFilter//2
                                (this.DataSet, "Hr_Items_Group", "Order_Num");//3
            }
            if (this.DataSet.Tables.IndexOf("Hr_Item") < 0)//1
            {
                DataTable dm_Hr_Item = this.GARRERIAMain.TableManager.LoadTableByFilter//2
                                (this.DataSet, "Hr_Item", "Order_Num");//3
            }
            if (this.DataSet.Tables.IndexOf("HrmUnit") < 0)//1
            {
                // Units are loaded through the localized loader and ordered by Unit_Name, unlike
                // the other lookups, which are ordered by Order_Num.
                DataTable dm_Hm_Unit = this.GARRERIAMain.TableManager.LoadLocalizedTable//2
                                (this.DataSet, "HrmUnit", "Unit_Name", "Disable");//3
            }
            if (this.DataSet.Tables.IndexOf("Hr_Product") < 0)//1
            {
                DataTable dm_Hr_Product = this.GARRERIAMain.TableManager.LoadTableByFilter//2
                                (this.DataSet, "Hr_Product", "Order_Num");//3
            }
        }
        /// <summary>
        /// Uses the same LoadDataSet path as LoadData with a fixed filter, then loads the lookup
        /// tables, which LoadData does not do.
        /// </summary>
        public override void LoadEmptyData()
        {
            string t = GARRERIA.Base.Systems.MiscTools.CreateReadDataSyntax("Pr_Item_Price_Id", this.TableName, "Pr_Item_Price_Id = '00000000-0000-0000-0000-000000000000'");
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(t);
            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// Selects only Pr_Item_Price_Id, and only rows whose Day_Start and Day_End both equal the
        /// stored period exactly; a row that overlaps the period but has other bounds is not
        /// loaded.
        /// </summary>
        public override void LoadData()
        {
            string[] arr = new string[6];
            arr[0] = "Select Pr_Item_Price_Id From ";
            arr[1] = this.TableName;
            arr[2] = " Where Day_Start = ";
            arr[3] = GARRERIAMain.BuildParameterName("Day_Start");
            arr[4] = " And Day_End = ";
            arr[5] = GARRERIAMain.BuildParameterName("Day_End");
            string sqlCommand = string.Concat(arr);
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, this.m_Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, this.m_Day_End);
            // Clearing first stops rows from an earlier load from staying next to the new ones
            // when LoadDataSet fills the same table name.
            if (this.DataTable != null) this.DataTable.Clear();
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Unlike LoadOtherDm, this reloads every lookup table whether or not it is already
        /// present.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable DmHr_Items_Group = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Items_Group", "Order_Num");//1
            DataTable DmHr_Item = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Item", "Order_Num");//2
            // In multi-organization mode the units are filtered by the current organization;
            // otherwise the Disable argument is passed, as in LoadOtherDm.
            if (this.GARRERIAMain.IsMultiOrganization)
            {
                DataTable DmHm_Unit = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HrmUnit", "Unit_Name", this.GetOrganizationFilter());//3
            }
            else
            {
                DataTable DmHm_Unit = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HrmUnit", "Unit_Name", "Disable");//4
            }
            DataTable DmHr_Product = this.GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Hr_Product", "Order_Num");//5
        }
        /// <summary>
        /// Does nothing unless the main table holds at least one row, and it needs Hr_Items_Group
        /// to be loaded already with a primary key for Rows.Find.
        /// </summary>
        public void Item_Change(DataRow row)
        {
            if (this.DataTable.Rows.Count > 0)
            {
                DataRow getRow =
                    this.DataSet.Tables["Hr_Items_Group"].
                    Rows.Find(row["Hr_Item_Id"]);
                if (getRow != null)
                {
                    row["Hr_Item_Name"] = getRow["Hr_Item_Name"].ToString();
                }
                // EndEdit runs even when no match is found, so the row always leaves edit mode.
                row.EndEdit();
            }

        }

        /// <summary>
        /// Needs Hr_Item to be loaded with a primary key that Rows.Find can search; with no match,
        /// Unit_Code keeps its value.
        /// </summary>
        public void Unit_Change(DataRow row)
        {
            if (this.DataTable.Rows.Count > 0)
            {
                DataRow getRow =
                    this.DataSet.Tables["Hr_Item"].
                    Rows.Find(row["Unit_Id"]);
                if (getRow != null)
                {
                    row["Unit_Code"] = getRow["Unit_Code"].ToString();
                }
                row.EndEdit();
            }

        }
        /// <summary>
        /// Every new row takes the current period, and Effective_Day defaults to the day it is
        /// created.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row["Day_Start"] = this.m_Day_Start;
            row["Day_End"] = this.m_Day_End;
            row["Effective_Day"] = DateTime.Today;
            row.EndEdit();
            return row;
        }
        /// <summary>
        /// Coppies data from the prior period.
        /// </summary>
        /// <param name="day_start">The prior period start date</param>
        /// <param name="day_end">The prior period end date</param>
        public void CopyData(DateTime day_start, DateTime day_end)
        {
            // Rows already loaded for the current period are discarded before the copy, so after
            // the call the table holds only the copied rows.
            if (this.DataTable != null) this.DataTable.Clear();
            string[] arr = new string[6];
            arr[0] = "Select Pr_Item_Price_Id From ";
            arr[1] = this.TableName;
            arr[2] = " Where Day_Start = ";
            arr[3] = GARRERIAMain.BuildParameterName("Day_Start");
            arr[4] = " And Day_End = ";
            arr[5] = GARRERIAMain.BuildParameterName("Day_End");
            string sqlCommand = string.Concat(arr);
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, day_start);
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, day_end);
            if (this.DataTable != null) this.DataTable.Clear();
            // The earlier period is read into a separate table, so the main table's contents do
            // not mix with the source rows.
            DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, "Dm_Pr_Dialog");
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row_c in dt.Rows)
                {
                    // Each source row gives one new row; for example, three rows found for the
                    // earlier period add three rows to this period.
                    DataRow copy = this.AddNew();
                    // The new key is saved before the values are overwritten; the cast assumes
                    // that AddNew left a Guid in this column.
                    System.Guid guid = (System.Guid)copy["Pr_Item_Price_Id"];
                    // Replacing ItemArray overwrites the new row's values from the start of the
                    // array, which is why the key and the period days are set again afterwards.
                    copy.ItemArray = (object[])row_c.ItemArray.Clone();
                    copy["Pr_Item_Price_Id"] = guid;
                    // The copied rows take the current period, not the earlier one passed in, so
                    // that they belong to this object's period.
                    copy["Day_Start"] = this.m_Day_Start;
                    copy["Day_End"] = this.m_Day_End;
                    copy.EndEdit();
                }
            }
        }
    }
}
