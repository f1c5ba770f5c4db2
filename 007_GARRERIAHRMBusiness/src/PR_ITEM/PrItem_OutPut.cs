/*
 * Loads payroll item records from garreria_empl_info$ into the base class's DataSet. The rows
 * match one employee, organization and item whose effective day falls in a date range. The
 * constructor stores the five filter values and then calls LoadData. LoadData fills the table
 * named "dm_PR_ITEM" with that employee's rows. It also fills "dtb_En_EmployeePrItemInfo" with the
 * same item's values for every employee of the organization. LoadFields describes the columns of
 * the main table. LoadOtherDm adds lookup tables only when they are missing, while RefreshDm
 * reloads them every time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public class PrItem_OutPut : ObjectBase
    {
        #region Khởi tạo các biến

        /// <summary>
        /// Default filter values. The constructor always overwrites all five before any query runs,
        /// so the defaults of today and empty string are only seen if the class is changed to load
        /// earlier.
        /// </summary>
        DateTime _Day_Start = DateTime.Today;
        DateTime _Day_End = DateTime.Today;
        string _Item_ID = string.Empty;
        string _Pr_Organization_ID = string.Empty;
        string _Employee_Id = string.Empty;
        #endregion

        #region Hàm khởi tạo
        /// <summary>
        /// Constructor
        /// </summary>
        public PrItem_OutPut(GARRERIAMain ftsmain, DateTime day_start, DateTime day_end,string itemid, string pr_organization_id, string employee_id)
            : base(ftsmain, "dm_PR_ITEM")
        {
            // LoadData reads these fields to build its query parameters, so they must be assigned
            // before LoadData is called below.
            _Day_Start = day_start;
            _Day_End = day_end;
            _Item_ID = itemid;
            _Employee_Id = employee_id;
            _Pr_Organization_ID = pr_organization_id;
            LoadData();

            LoadFields();
        }
        #endregion//Hàm khởi tạo

        #region Interface Properties

        /// <summary>
        /// Setting these properties only changes the stored filter and does not query again. New
        /// values take effect on the next explicit LoadData call.
        /// </summary>
        public DateTime Day_Start
        {
            get { return this._Day_Start; }
            set { this._Day_Start = value; }
        }
        public DateTime Day_End
        {
            get { return this._Day_End; }
            set { this._Day_End = value; }
        }
        public string Item_ID
        {
            get { return this._Item_ID; }
            set { this._Item_ID = value; }
        }
        public string Organization_ID
        {
            get { return this._Pr_Organization_ID; }
            set { this._Pr_Organization_ID = value; }
        }
        public string Employee_Id
        {
            get { return this._Employee_Id; }
            set { this._Employee_Id = value; }
        }
        #endregion//Interface Properties



        #region Override Methods
        /// <summary>
        /// Load các trường dữ liệu 
        /// </summary>
        public override void LoadFields()
        {
            // A new list is created on every call, so calling LoadFields again replaces the field
            // set instead of adding duplicates.
            this.FieldCollection = new List<FieldInfo>();
            // Every field, including flags and lengths such as MAX_LENGTH or ISMAX, is registered
            // as DbType.String. Any numeric or boolean handling has to convert from text.
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_ITEM_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_NAME", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DESCRIPTION", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_PUBLIC", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DATA_TYPE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ALLOW_NULL", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "DEFAULT_VALUE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LST_VALUE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_VALUE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_REQUIRED", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "EQUAL_NO_RULE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REGEX_RULE_VALUE", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LIMIT_REGEX", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ITEM_CONTROL_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_ALLOW_EDIT", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_LATEST", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ISMAX", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ISMIN", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MAX_LENGTH", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MIN_LENGTH", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_NUM_LETTER", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_HOT_ITEM", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROW_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "IS_INHERIT", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CARD_PARAMETER_ID", DbType.String));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "CARD_LOCATION", DbType.String));

            // Names two of the fields registered above in one comma-separated string. To exclude
            // another field, append its name to this string after a comma.
            this.ExcludedFieldList = "CARD_PARAMETER_ID,CARD_LOCATION";
        }
        /// <summary>
        /// Load DataSet từ CSDL
        /// </summary>
        public override void LoadData()
        {
            DbCommand dbSquaryCommand;
            string sSQL = string.Empty;

            // Oracle TRUNC drops the time part of EFFECTIVE_DATE, so both bounds compare whole
            // days and include both ends. The parameters themselves are not truncated. For
            // example, a row effective at 17:45 on the end day matches when Day_End is midnight of
            // that day. However, a start value of 08:00 would exclude rows effective on the start
            // day itself. Only rows whose STATUS equals the fixed code in the query are returned.
            sSQL = "select * from garreria_empl_info$ where trunc(EFFECTIVE_DATE)>= " + this.GARRERIAMain.BuildParameterName("p_Day_Start")
                + " and trunc(EFFECTIVE_DATE)<= " + this.GARRERIAMain.BuildParameterName("p_Day_End")
                + " and PR_ORGANIZATION_ID= " + this.GARRERIAMain.BuildParameterName("orgid")
                + " and EMPLOYEE_ID= " + this.GARRERIAMain.BuildParameterName("empid")
                + " and PR_ITEM_ID= " + this.GARRERIAMain.BuildParameterName("itemid")
                + " and STATUS = 'P00303'";
            dbSquaryCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            // There are five parameters, one for each placeholder built above. The names passed
            // here must match the names given to BuildParameterName exactly, or the command will
            // have an unbound placeholder.
            this.GARRERIAMain.DbMain.AddInParameter(dbSquaryCommand, "p_Day_Start", DbType.DateTime, _Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(dbSquaryCommand, "p_Day_End", DbType.DateTime, _Day_End);
            this.GARRERIAMain.DbMain.AddInParameter(dbSquaryCommand, "itemid", DbType.String, _Item_ID);
            this.GARRERIAMain.DbMain.AddInParameter(dbSquaryCommand, "empid", DbType.String, _Employee_Id);
            this.GARRERIAMain.DbMain.AddInParameter(dbSquaryCommand, "orgid", DbType.String, _Pr_Organization_ID);
            // On the first call DataTable is still null, so nothing is cleared. On later calls the
            // old rows are removed so results from a previous filter are not left mixed with the
            // new load.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(
                                dbSquaryCommand,
                                this.DataSet,
                                this.TableName);
            // Points DataTable at the table that the load just filled. The next call's Clear and
            // other code using DataTable then work on the same object inside the DataSet.
            this.DataTable = this.DataSet.Tables[this.TableName];
            // Same range, status, organization and item filters as the first query, but without
            // the employee filter. This returns the item value of every employee in the
            // organization for the period. Only three columns are selected.
            sSQL = "select PR_ITEM_ID, PR_ORGANIZATION_ID, ITEM_VALUE from garreria_empl_info$ where trunc(EFFECTIVE_DATE)>= " + this.GARRERIAMain.BuildParameterName("p_Day_Start")
                + " and trunc(EFFECTIVE_DATE)<= " + this.GARRERIAMain.BuildParameterName("p_Day_End")
                + " and PR_ORGANIZATION_ID= " + this.GARRERIAMain.BuildParameterName("orgid")
                + " and PR_ITEM_ID= " + this.GARRERIAMain.BuildParameterName("itemid")
                + " and STATUS = 'P00303'";
            dbSquaryCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sSQL);
            this.GARRERIAMain.DbMain.AddInParameter(dbSquaryCommand, "p_Day_Start", DbType.DateTime, _Day_Start);
            this.GARRERIAMain.DbMain.AddInParameter(dbSquaryCommand, "p_Day_End", DbType.DateTime, _Day_End);
            this.GARRERIAMain.DbMain.AddInParameter(dbSquaryCommand, "itemid", DbType.String, _Item_ID);
            this.GARRERIAMain.DbMain.AddInParameter(dbSquaryCommand, "orgid", DbType.String, _Pr_Organization_ID);
            // Clears the existing rows of this companion table before refilling it. This follows
            // the same pattern as the main table so a reload does not keep rows from an earlier
            // period.
            if (this.DataSet.Tables["dtb_En_EmployeePrItemInfo"] != null)
            {
                this.DataSet.Tables["dtb_En_EmployeePrItemInfo"].Clear();
            }

            this.GARRERIAMain.DbMain.LoadDataSet(
                                dbSquaryCommand,
                                this.DataSet,
                                "dtb_En_EmployeePrItemInfo");
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only when the DataSet has no table of that name yet, so
            // calling LoadOtherDm repeatedly costs nothing after the first time.
            if (this.DataSet.Tables.IndexOf("dtb_HrmEmployee") < 0)
            {
                System.Data.DataTable dtbHRM_EMPLOYEE = this.GARRERIAMain.TableManager.LoadLocalizedTable(
                                        this.DataSet,
                                        "dtb_HrmEmployee",
                                        "dm_Hrm_Employee",
                                        "EMPLOYEE_ID,MODULE_ID,MODULE_NAME,T_EMPLOYEE_ID,TEMPLATE_DESC,PR_ITEM_ID,ITEM_NAME,PR_ORGANIZATION_ID,ORGANIZATION_NAME,CODE_EMPLOYEE,LOCALE_NAME");
            }

            // Organization names are read from the same dm_Hrm_Employee source as the employee
            // list, limited to the two organization columns.
            if (this.DataSet.Tables.IndexOf("dtb_Org_Organization") < 0)
            {
                System.Data.DataTable dtbOrg_Organization = this.GARRERIAMain.TableManager.LoadLocalizedTable(
                                        this.DataSet,
                                        "dtb_Org_Organization",
                                        "dm_Hrm_Employee",
                                        "ORGANIZATION_ID,ORGANIZATION_NAME");
            }

            // If LoadData has already placed a table under this name in the DataSet, this branch
            // is skipped and the table keeps the columns selected by LoadData's second query.
            if (this.DataSet.Tables.IndexOf("dtb_En_EmployeePrItemInfo") < 0)
            {
                System.Data.DataTable dtbPRMItemInfo = this.GARRERIAMain.TableManager.LoadLocalizedTable(
                                        this.DataSet,
                                        "dtb_En_EmployeePrItemInfo",
                                        "dm_Hrm_Employee",
                                        "ORGANIZATION_ID,ORGANIZATION_NAME");
            }

        }

        /// <summary>
        /// Nạp lại từ điển khi của đối tượng khi có sự thay đổi từ csdl.
        /// Áp dụng cho đối tượng đang trong trạng thái NEW_NOT_SAVE hoặc EXECUTE_NOT_SAVE
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this runs all three loads with no existence check. It therefore
            // fetches the lookup data again each time, even when the tables are already present.
            System.Data.DataTable dtbHRM_EMPLOYEE = this.GARRERIAMain.TableManager.LoadLocalizedTable(
                                        this.DataSet,
                                        "dtb_HrmEmployee",
                                        "dm_Hrm_Employee",
                                        "EMPLOYEE_ID,MODULE_ID,MODULE_NAME,T_EMPLOYEE_ID,TEMPLATE_DESC,PR_ITEM_ID,ITEM_NAME,PR_ORGANIZATION_ID,ORGANIZATION_NAME,CODE_EMPLOYEE,LOCALE_NAME");
            System.Data.DataTable dtbOrg_Organization = this.GARRERIAMain.TableManager.LoadLocalizedTable(
                                        this.DataSet,
                                        "dtb_Org_Organization",
                                        "dm_Hrm_Employee",
                                        "ORGANIZATION_ID,ORGANIZATION_NAME");
            // This reloads the same table name that LoadData fills with PR_ITEM_ID,
            // PR_ORGANIZATION_ID and ITEM_VALUE. Here it is loaded from dm_Hrm_Employee with the
            // organization column list instead.
            System.Data.DataTable dtbPRMItemInfo = this.GARRERIAMain.TableManager.LoadLocalizedTable(
                                        this.DataSet,
                                        "dtb_En_EmployeePrItemInfo",
                                        "dm_Hrm_Employee",
                                        "ORGANIZATION_ID,ORGANIZATION_NAME");
        }

        #endregion//Override Methods
    }

}
