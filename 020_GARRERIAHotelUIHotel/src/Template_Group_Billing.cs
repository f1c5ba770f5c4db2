/*
 * Builds a printable group bill for one split of a billing table. The constructor copies the rows
 * that belong to the requested split into a private DataSet, optionally merges them into summary
 * lines with GroupTable, and binds the report to that copy. GetParameter answers named fields for
 * the report: company details come from system variables, guest and stay details from a
 * Template_Group_Billing_Parameters object, totals from summing the copied rows, and any other
 * name from the extra-parameter table. RefreshDataSource rebuilds the copy with the same filter
 * and grouping as SetDataSource, so the two must be kept in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;


using System.Data;

using DevExpress.XtraReports.UI;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HotelUI.Hotel
{
    /// <summary>
    /// Report output over a caller-supplied DataTable; this class only reads the source table, and
    /// the rows bound to the report are copies held in DataSet.
    /// </summary>
    public class Template_Group_Billing : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Split selector: a source row is kept when its SPLIT_NO_ID multiplied by -1 equals this
        /// value, so a value of 2 selects rows stored with SPLIT_NO_ID -2.
        /// </summary>
        private short mSplit_No_Id;
        /// <summary>
        /// Source of the guest, room, stay-date and transaction-number fields in GetParameter;
        /// those parameter names need a non-null instance here to resolve.
        /// </summary>
        private Template_Group_Billing_Parameters mParameters;
        /// <summary>
        /// True keeps each matching row as its own line; false passes the copied table to
        /// GroupTable to merge lines into summary rows.
        /// </summary>
        private bool mDetai;

        /// <summary>
        /// Designer form: only runs designer initialisation, so no data source is built and the
        /// fields keep their language defaults (split 0, no parameters, detail flag false).
        /// </summary>
        public Template_Group_Billing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// datatable must not be null, since its TableName is read in the base-constructor call
        /// before this body runs.
        /// </summary>
        public Template_Group_Billing(GARRERIAMain ftsmain,
            DataTable datatable,
            short split_no_id,
            bool detail,
            Template_Group_Billing_Parameters parameters,
            string filename,
            int numberblank,
            System.Collections.Hashtable expara) :
            base(ftsmain, null, datatable, datatable.TableName, filename, numberblank, expara)
        {
            // The fields are assigned before SetDataSource because it reads mSplit_No_Id and
            // mDetai; the totals in GetParameter read the Template_Group_Billing table, which
            // exists only once SetDataSource has run.
            mSplit_No_Id = split_no_id;
            mParameters = parameters;
            mDetai = detail;
            InitializeComponent();
            // Thiết lập nguồn là DataSet
            SetDataSource();
            // Thiết lập tham số
            SetParameter();
        }

        #region Thiết thực việc thiết lập nguồn
        /// <summary>
        /// Replaces DataSet with a fresh one that holds a filtered copy of DataTable, then binds
        /// the report to it through DataSource and DataMember.
        /// </summary>
        public override void SetDataSource()
        {
            DataSet = new System.Data.DataSet();
            // Clone copies the schema only, giving an empty table with the same columns to receive
            // the copied rows.
            DataTable table = DataTable.Clone();
            table.TableName = "Template_Group_Billing";
            DataSet.Tables.Add(table);
            foreach (DataRow row in DataTable.Rows)
            {
                // Deleted rows are skipped because reading a column of a deleted row throws;
                // SPLIT_NO_ID must hold a boxed short, or the unboxing cast throws.
                if (row.RowState != DataRowState.Deleted &&
                    ((short)row["SPLIT_NO_ID"])*-1 == mSplit_No_Id)
                {
                    DataRow newrow = table.NewRow();
                    // The value array is cloned and assigned to a new row, so the copy shares no
                    // row object with the source table.
                    newrow.ItemArray = (object[])row.ItemArray.Clone();
                    table.Rows.Add(newrow);
                }
            }
            // AcceptChanges marks the added copies Unchanged, so the new table carries no pending
            // changes of its own.
            table.AcceptChanges();
            // In summary mode GroupTable is given the same table name as source and target, then
            // the descriptive, price and rate columns that identify a line, then the quantity and
            // amount columns listed in the second string.
            if (!mDetai) GARRERIA.Base.Utilities.Functions.GroupTable(
                DataSet,
                "Template_Group_Billing",
                "Template_Group_Billing",
                "SERVICE_ID,DESCRIPTION,ITEM_ID,ITEM_NAME,CURRENCY_ID," +
                "EXCHANGE_RATE,UNIT_PRICE,UNIT_PRICE_ORIG,VAT_TAX_ID,DISCOUNT_RATE",
                "QUANTITY,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,AMOUNT,AMOUNT_ORIG,TOTAL_AMOUNT," +
                "TOTAL_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,SERVICE_AMOUNT,SERVICE_AMOUNT_ORIG");
            // DataMember names the table created above; the two names must change together.
            DataSource = DataSet;
            DataMember = "Template_Group_Billing";
        }

        /// <summary>
        /// Cập nhật lại nguồn
        /// </summary>
        protected override void RefreshDataSource()
        {
            // Rebuilds the filtered and optionally grouped copy inside the existing DataSet, and
            // does nothing when no DataSet has been created yet.
            if (DataSet != null)
            {
                DataSet.Clear();
                // The old table is removed first because adding a second table with the same name
                // to a DataSet throws a DuplicateNameException.
                if (DataSet.Tables.IndexOf("Template_Group_Billing") >= 0)
                {
                    DataSet.Tables.Remove("Template_Group_Billing");
                }
                // Same filter, copy and grouping as SetDataSource; a change to the split rule or
                // the grouping columns has to be made in both places.
                DataTable table = DataTable.Clone();

                table.TableName = "Template_Group_Billing";
                DataSet.Tables.Add(table);
                foreach (DataRow row in DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] * -1 == mSplit_No_Id)
                    {
                        DataRow newrow = table.NewRow();
                        newrow.ItemArray = (object[])row.ItemArray.Clone();
                        table.Rows.Add(newrow);
                    }
                }
                table.AcceptChanges();
                if (!mDetai) GARRERIA.Base.Utilities.Functions.GroupTable(
                    DataSet,
                    "Template_Group_Billing",
                    "Template_Group_Billing",
                    "SERVICE_ID,DESCRIPTION,ITEM_ID,ITEM_NAME,CURRENCY_ID," +
                    "EXCHANGE_RATE,UNIT_PRICE,UNIT_PRICE_ORIG,VAT_TAX_ID,DISCOUNT_RATE",
                    "QUANTITY,VAT_TAX_AMOUNT,VAT_TAX_AMOUNT_ORIG,AMOUNT,AMOUNT_ORIG,TOTAL_AMOUNT," +
                    "TOTAL_AMOUNT_ORIG,DISCOUNT_AMOUNT,DISCOUNT_AMOUNT_ORIG,SERVICE_AMOUNT,SERVICE_AMOUNT_ORIG");
                DataSource = DataSet;
                DataMember = "Template_Group_Billing";

            }

        }
        #endregion

        #region Thiết lập Parameter

        /// <summary>
        /// Lấy giá trị của prarameter ứng với tên Parameter tương ứng
        /// </summary>
        /// <param name="paraname">Tên của Parameter</param>
        /// <returns>Giá trị của tham số cần lấy</returns>
        protected override string GetParameter(string paraname)
        {
            // These system variables are read on every call, before the switch, so every name,
            // even one answered from mParameters, needs the two decimal-count variables to be
            // boxed ints and both symbol variables to be non-null.
            int numberdecimal = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int numberdecimal_orig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            string decimalsymbol = GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_SYMBOL").ToString();
            string thousandsymbol = GARRERIAMain.SystemVars.GetSystemVar("THOUSAND_SYMBOL").ToString();
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    // COMPANY_ADDRESS is returned untrimmed, unlike the other company fields.
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE":
                    // When FAX is blank after trimming, only the phone number is returned;
                    // otherwise phone and fax are joined with " - ", so phone 111 and fax 222 give
                    // "111 - 222".
                    if (GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == "" ||
                        GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim() == string.Empty) return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                    else
                        return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim() + " - " +
                            GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                case "TRAN_NO":
                    // Values from mParameters are returned as stored, so a null property comes
                    // back as null.
                    return mParameters.Tran_No;
                case "AMOUNT":
                    {
                        decimal total = 0;
                        // The totals loop over the copied and possibly grouped table, not the
                        // source, and apply the split test again. Each column must hold boxed
                        // decimals for the cast, and an empty split gives 0. For example, AMOUNT
                        // values 100.5 and 200 sum to 300.5 before formatting with the system
                        // symbols.
                        foreach (DataRow row in DataSet.Tables["Template_Group_Billing"].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] * -1 == mSplit_No_Id)
                            {
                                total += (decimal)row["AMOUNT"];
                            }
                        }
                        return GARRERIA.Base.Utilities.Functions.ConvertToString(total, decimalsymbol, thousandsymbol);
                    }
                case "AMOUNT_ORIG":
                    {
                        decimal total = 0;
                        // Same pattern over the foreign-currency column; the _ORIG totals are
                        // formatted with the same decimal and thousand symbols as the
                        // base-currency totals.
                        foreach (DataRow row in DataSet.Tables["Template_Group_Billing"].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] * -1 == mSplit_No_Id)
                            {
                                total += (decimal)row["AMOUNT_ORIG"];
                            }
                        }
                        return GARRERIA.Base.Utilities.Functions.ConvertToString(total, decimalsymbol, thousandsymbol);
                    }
                case "VAT_TAX_AMOUNT":
                    {
                        decimal total = 0;
                        foreach (DataRow row in DataSet.Tables["Template_Group_Billing"].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] * -1 == mSplit_No_Id)
                            {
                                total += (decimal)row["VAT_TAX_AMOUNT"];
                            }
                        }
                        return GARRERIA.Base.Utilities.Functions.ConvertToString(total, decimalsymbol, thousandsymbol);
                    }
                case "VAT_TAX_AMOUNT_ORIG":
                    {
                        decimal total = 0;
                        foreach (DataRow row in DataSet.Tables["Template_Group_Billing"].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] * -1 == mSplit_No_Id)
                            {
                                total += (decimal)row["VAT_TAX_AMOUNT_ORIG"];
                            }
                        }
                        return GARRERIA.Base.Utilities.Functions.ConvertToString(total, decimalsymbol, thousandsymbol);
                    }
                case "TOTAL_AMOUNT":
                    {
                        decimal total = 0;
                        foreach (DataRow row in DataSet.Tables["Template_Group_Billing"].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] * -1 == mSplit_No_Id)
                            {
                                total += (decimal)row["TOTAL_AMOUNT"];
                            }
                        }
                        return GARRERIA.Base.Utilities.Functions.ConvertToString(total, decimalsymbol, thousandsymbol);
                    }
                case "TOTAL_AMOUNT_ORIG":
                    {
                        decimal total = 0;
                        foreach (DataRow row in DataSet.Tables["Template_Group_Billing"].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] * -1 == mSplit_No_Id)
                            {
                                total += (decimal)row["TOTAL_AMOUNT_ORIG"];
                            }
                        }
                        return GARRERIA.Base.Utilities.Functions.ConvertToString(total, decimalsymbol, thousandsymbol);
                    }
                case "DISCOUNT_AMOUNT":
                    {
                        decimal total = 0;
                        foreach (DataRow row in DataSet.Tables["Template_Group_Billing"].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] * -1 == mSplit_No_Id)
                            {
                                total += (decimal)row["DISCOUNT_AMOUNT"];
                            }
                        }
                        return GARRERIA.Base.Utilities.Functions.ConvertToString(total, decimalsymbol, thousandsymbol);
                    }
                case "DISCOUNT_AMOUNT_ORIG":
                    {
                        decimal total = 0;
                        foreach (DataRow row in DataSet.Tables["Template_Group_Billing"].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] * -1 == mSplit_No_Id)
                            {
                                total += (decimal)row["DISCOUNT_AMOUNT_ORIG"];
                            }
                        }
                        return GARRERIA.Base.Utilities.Functions.ConvertToString(total, decimalsymbol, thousandsymbol);
                    }
                // SERVICE_AMOUNT is a summed grouping column, so this total also equals the sum
                // of the grouped lines.
                case "SERVICE_AMOUNT":
                    {
                        decimal total = 0;
                        foreach (DataRow row in DataSet.Tables["Template_Group_Billing"].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] * -1 == mSplit_No_Id)
                            {
                                total += (decimal)row["SERVICE_AMOUNT"];
                            }
                        }
                        return GARRERIA.Base.Utilities.Functions.ConvertToString(total, decimalsymbol, thousandsymbol);
                    }
                case "SERVICE_AMOUNT_ORIG":
                    {
                        decimal total = 0;
                        foreach (DataRow row in DataSet.Tables["Template_Group_Billing"].Rows)
                        {
                            if (row.RowState != DataRowState.Deleted && (short)row["SPLIT_NO_ID"] * -1 == mSplit_No_Id)
                            {
                                total += (decimal)row["SERVICE_AMOUNT_ORIG"];
                            }
                        }
                        return GARRERIA.Base.Utilities.Functions.ConvertToString(total, decimalsymbol, thousandsymbol);
                    }
                case "FIRST_NAME":
                    return mParameters.First_Name;
                case "LAST_NAME":
                    return mParameters.Last_Name;
                case "ADDRESS":
                    return mParameters.Address;
                case "COUNTRY_NAME":
                    return mParameters.Country_Name;
                case "PHONE":
                    return mParameters.Phone;
                case "EMAIL":
                    return mParameters.Email;
                case "ROOM_NAME":
                    return mParameters.Room_Name;
                case "ARRIVE_DATE":
                    // Stay dates come from mParameters; the parameterless
                    // Template_Group_Billing_Parameters constructor leaves both at the day that
                    // instance was created.
                    return GARRERIA.Base.Utilities.Functions.ConvertDateToString(mParameters.Arrive_Date);
                case "DEPART_DATE":
                    return GARRERIA.Base.Utilities.Functions.ConvertDateToString(mParameters.Depart_Date);
                case "CURRENT_DEPART_DATE":
                    // The CURRENT_DEPART names use the clock at the moment each one is requested,
                    // not the stay's departure date; hour and minute are read in separate calls.
                    return GARRERIA.Base.Utilities.Functions.ConvertDateToString(DateTime.Today);
                case "CURRENT_DEPART_HOUR":
                    {
                        DateTime now = DateTime.Now;
                        return GARRERIA.Base.Utilities.Functions.Number2String(now.Hour);
                    }
                case "CURRENT_DEPART_MINUTE":
                    { 
                        DateTime now = DateTime.Now;
                        return GARRERIA.Base.Utilities.Functions.Number2String(now.Minute);                        
                    }

                default:
                    {

                        string paravalue;
                        // Any other name is looked up in ExPara. A value that unboxes as decimal
                        // is rounded with GARRERIAMain.TPSTNTE and formatted with the system
                        // symbols. A boxed int or a string fails the decimal cast and falls back
                        // to ToString.
                        if (ExPara.ContainsKey(paraname))
                        {
                            try
                            {
                                paravalue = GARRERIA.Base.Utilities.Functions.ConvertToString(GARRERIA.Base.Utilities.Functions.Round((decimal)ExPara[paraname], GARRERIAMain.TPSTNTE),
                                        decimalsymbol, thousandsymbol);
                            }
                            catch
                            {
                                paravalue = ExPara[paraname].ToString();

                            }
                        }
                        else
                        {
                            // A name unknown to both the switch and ExPara yields an empty string
                            // rather than an error.
                            return string.Empty;
                        }
                        return paravalue;
                    }
            }
        }
        #endregion

        /// <summary>
        /// Lấy được danh sách tên của các Parameter trong đối tượng Template.
        /// </summary>
        /// <returns>Danh sách tên của các Parameter</returns>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            // The fixed names come first, each with a case in GetParameter, followed by every
            // ExPara key. An ExPara key equal to a fixed name is listed twice, and its ExPara
            // value is never returned because the switch case matches first.
            System.Collections.ArrayList paralist = new System.Collections.ArrayList();
            paralist.Add("COMPANY_NAME");
            paralist.Add("COMPANY_ADDRESS");
            paralist.Add("COMPANY_PHONE");
            paralist.Add("COMPANY_FAX");
            paralist.Add("COMPANY_TAX_FILE_NUMBER");
            paralist.Add("AMOUNT");
            paralist.Add("AMOUNT_ORIG");
            paralist.Add("VAT_TAX_AMOUNT");
            paralist.Add("VAT_TAX_AMOUNT_ORIG");
            paralist.Add("TOTAL_AMOUNT");
            paralist.Add("TOTAL_AMOUNT_ORIG");
            paralist.Add("DISCOUNT_AMOUNT");
            paralist.Add("DISCOUNT_AMOUNT_ORIG");
            paralist.Add("FIRST_NAME");
            paralist.Add("LAST_NAME");
            paralist.Add("ADDRESS");
            paralist.Add("COUNTRY_NAME");
            paralist.Add("PHONE");
            paralist.Add("EMAIL");
            paralist.Add("ROOM_NAME");
            paralist.Add("ARRIVE_DATE");
            paralist.Add("DEPART_DATE");
            paralist.Add("CURRENT_DEPART_DATE");
            paralist.Add("CURRENT_DEPART_HOUR");
            paralist.Add("CURRENT_DEPART_MINUTE");
            paralist.Add("TRAN_NO");
            paralist.Add("SERVICE_AMOUNT");
            paralist.Add("SERVICE_AMOUNT_ORIG");

            foreach (object name in ExPara.Keys)
            {
                paralist.Add(name);
            }

            return paralist;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Khởi tạo các thành phần của Report.
        /// Phương thức này được tạo tự động. Không thể chỉnh sửa nội dung này băng trình biên soạn mã.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Template_Group_Billing
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
    /// <summary>
    /// Class chứa thông tin của 
    /// </summary>
    public class Template_Group_Billing_Parameters
    {
        /// <summary>
        /// Every string defaults to empty and both dates default to the day the instance is
        /// created, so a parameterless instance yields blank text and today's date.
        /// </summary>
        private string mFirst_Name = string.Empty;
        private string mLast_Name = string.Empty;        
        private string mAddress = string.Empty;
        private string mCountry_Name = string.Empty;
        private string mPhone = string.Empty;
        private string mEmail = string.Empty;
        private string mRoom_Name = string.Empty;
        private DateTime mArrive_Date = DateTime.Today;
        private DateTime mDepart_Date = DateTime.Today;
        private string mTran_No = string.Empty;        

        /// <summary>
        /// Leaves every field at its default; the properties can be set afterwards.
        /// </summary>
        public Template_Group_Billing_Parameters()
        {
        }

        /// <summary>
        /// Arguments are stored as given, without null checks; the countryid argument becomes
        /// Country_Name.
        /// </summary>
        public Template_Group_Billing_Parameters(string firstname, string lastname, string address, 
            string countryid, string phone, string email, string roomname, DateTime arrivedate, DateTime departdate, string tran_no)
        {
            mFirst_Name = firstname;
            mLast_Name = lastname;
            mAddress = address;
            mCountry_Name = countryid;
            mPhone = phone;
            mEmail = email;
            mRoom_Name = roomname;
            mArrive_Date = arrivedate;
            mDepart_Date = departdate;
            mTran_No = tran_no;
        }

        #region Thuộc tính phục vụ thiết lập tham số

        public string First_Name
        {
            get { return mFirst_Name; }
            set { mFirst_Name = value; }
        }

        public string Last_Name
        {
            get { return mLast_Name; }
            set { mLast_Name = value; }
        }

        public string Address
        {
            get { return mAddress; }
            set { mAddress = value; }
        }

        public string Country_Name
        {
            get { return mCountry_Name; }
            set { mCountry_Name = value; }
        }

        public string Phone
        {
            get { return mPhone; }
            set { mPhone = value; }
        }

        public string Email
        {
            get { return mEmail; }
            set { mEmail = value; }
        }

        public string Room_Name
        {
            get { return mRoom_Name; }
            set { mRoom_Name = value; }
        }

        public DateTime Arrive_Date
        {
            get { return mArrive_Date; }
            set { mArrive_Date = value; }
        }

        public DateTime Depart_Date
        {
            get { return mDepart_Date; }
            set { mDepart_Date = value; }
        }

        public string Tran_No
        {
            get { return mTran_No; }
            set { mTran_No = value; }
        }

        #endregion
    }
}
