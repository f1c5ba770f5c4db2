/*
 * Builds a job production order report that loads one Hr_Job row and its progress rows for a
 * single job key into a DataSet. It stamps a base64 QR image onto each progress row, links the two
 * tables, and hands the DataSet to the TransactionOutput base. The job key must be set before
 * LoadData runs, because both queries read it, and SetDataSource and SetParameter must run after
 * LoadData so they bind the loaded data. Report text parameters come from GetParameter, which
 * looks up each name that GetPrarameterList announces, mostly from system variables.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using System.Net.Mail;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.OfficeManagement.LockerSys
{
    /// <summary>
    /// Summary description for Rpt_Job_Production_Order.
    /// </summary>
    public class Rpt_Job_Production_Order : TransactionOutput
    {
        /// <summary>
        /// Holds both the Hr_Job and progress tables; LoadData always replaces it with a new
        /// DataSet, so a DataSet passed to the third constructor is not the one that ends up
        /// loaded.
        /// </summary>
        private DataSet dtsMain;
        private System.Data.DataTable dataTable;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The job key bound into both queries; stays Guid.Empty until a constructor assigns it.
        /// </summary>
        private Guid it_ReadOnly_Global = Guid.Empty;

        /// <summary>
        /// Only sets up the component container; no data is loaded or bound here.
        /// </summary>
        public Rpt_Job_Production_Order()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();			
        }

        /// <summary>
        /// Khởi tạo 1 đối tợng mới với các tham số được truyền vào
        /// </summary>
        /// <param name="garreriaMain">Tham số A SystemBase </param>
        /// <param name="tableName">Tên của khuôn gốc </param>
        /// <param name="fileName">Tên file, tương tự tham số tableName</param>
        /// <param name="blankNumber">Số dòng trống cần để lại </param>
        /// <param name="prKey">Khóa chính truyền tham số</param>
        public Rpt_Job_Production_Order(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string prKey)
            : base(garreriaMain,null, null, tablename, filename, numberblank)
        {
            //
            // Required for Windows Form Designer support
            //
            dtsMain = new DataSet();
            InitializeComponent();
            // new Guid throws if prKey is null or not a GUID string, and it must be assigned
            // before LoadData because the queries use it.
            it_ReadOnly_Global = new Guid(prKey);

            this.LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Khởi tạo 1 đối tợng mới với các tham số được truyền vào
        /// </summary>
        /// <param name="garreriaMain">Tham số A SystemBase </param>
        /// <param name="tableName">Tên của khuôn gốc </param>
        /// <param name="fileName">Tên file, tương tự tham số tableName</param>
        /// <param name="blankNumber">Số dòng trống cần để lại </param>
        public Rpt_Job_Production_Order(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank)
            : base(garreriaMain,null, null, tablename, filename, numberblank)
        {
            // The key comes from _Variable.CushtomerCode and is parsed as a GUID before any
            // loading starts.
            this.it_ReadOnly_Global = new Guid(_Variable.CushtomerCode);
            //
            // Required for Windows Form Designer support
            //
            dtsMain = new DataSet();
            InitializeComponent();
            this.LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Uses the base's parameterless constructor, so no table name reaches the base, and it
        /// stops after LoadData without calling SetDataSource or SetParameter.
        /// </summary>
        public Rpt_Job_Production_Order(GARRERIAMain garreriaMain, Guid prKey, DataSet dataset)
        {
            base.GARRERIAMain = garreriaMain;
            it_ReadOnly_Global = prKey;
            dtsMain = dataset;
            InitializeComponent();

            this.LoadData();
        }

        /// <summary>
        /// Lấy dữ liệu
        /// </summary>
        private void LoadData()
        {
            try
            {
                // The QRCode system variable becomes the prefix of every QR payload built below.
                string QRCode = GARRERIAMain.SystemVars.GetSystemVar("QRCode").ToString();

                dtsMain = new DataSet();

                // Detail 1
                var sQLString = new string[]
                {
                    "SELECT *, CASE [Job_DataType] WHEN '",
                    Hr_Job_DataType.NOI_BO,
                    "' THEN N'",
                    GARRERIAMain.ResourceManager.GetLocalizedText("Job_DataType_NOI_BO", "Internal"),
                    "' WHEN '",
                    Hr_Job_DataType.LIEN_PHAN_XUONG,
                    "' THEN N'",
                    GARRERIAMain.ResourceManager.GetLocalizedText("Job_DataType_LIEN_PHAN_XUONG", "Inter-workshop"),
                    "' WHEN '",
                    Hr_Job_DataType.TOAN_NHA_MAY,
                    "' THEN N'",
                    GARRERIAMain.ResourceManager.GetLocalizedText("Job_DataType_TOAN_NHA_MAY", "Whole factory"),
                    "' END AS [Job_DataType_Name] FROM [Hr_Job] WHERE [Job_KEY] = ?Job_KEY? ORDER BY 1",
                };
                // The CASE turns the stored Job_DataType code into a localized label in
                // Job_DataType_Name; a code matching none of the three branches yields NULL.
                var cmd = GARRERIAMain.DbMain.GetSqlStringCommand(String.Concat(sQLString));

                GARRERIAMain.DbMain.AddInParameter(cmd, "Job_KEY", DbType.Guid, it_ReadOnly_Global);
                // The relation below looks this table up by the literal name "Hr_Job", so this
                // table name and that literal have to agree.
                GARRERIAMain.DbMain.LoadDataSet(cmd, dtsMain, Global_Variable.SysTableName.Hr_Job);

                // Detail 2
                sQLString = new string[]
                {
                    "SELECT *, [JB_Job_KEY] AS [Job_KEY], '' AS [QRCODE], CASE [JB_Job_Progress_Status] WHEN N'",
                    Hr_Job_Status.PENDING,
                    "' THEN N'",
                    GARRERIAMain.ResourceManager.GetLocalizedText("Job_Status_PENDING", "Pending"),
                    "' WHEN N'",
                    Hr_Job_Status.ACCEPTED,
                    "' THEN N'",
                    GARRERIAMain.ResourceManager.GetLocalizedText("Job_Status_ACCEPTED", "Accepted"),
                    "' WHEN N'",
                    Hr_Job_Status.REJECTED,
                    "' THEN N'",
                    GARRERIAMain.ResourceManager.GetLocalizedText("Job_Status_REJECTED", "Rejected"),
                    "' WHEN N'",
                    Hr_Job_Status.COMPLETED,
                    "' THEN N'",
                    GARRERIAMain.ResourceManager.GetLocalizedText("Job_Status_COMPLETED", "Completed"),
                    "' END AS [JB_Job_Progress_Status_Name] FROM [" + Global_Variable.SysTableName.Hr_Job_Progress + "] WHERE [JB_Job_KEY] = ?JB_Job_KEY? ORDER BY JB_Job_Progress_ModifiedDate DESC",
                };
                // Aliasing JB_Job_KEY as Job_KEY lets the loop read the key by that name, and the
                // empty QRCODE column reserves a place for the image; rows come newest first.
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(String.Concat(sQLString));

                GARRERIAMain.DbMain.AddInParameter(cmd, "JB_Job_KEY", DbType.Guid, it_ReadOnly_Global);
                GARRERIAMain.DbMain.LoadDataSet(cmd, dtsMain, Global_Variable.SysTableName.Hr_Job_Progress);

                // For each progress row the payload is the prefix with trailing semicolons
                // trimmed, one ';', then the job key. For example, a prefix of "CORP;;" and key k
                // give "CORP;k". Every row carries the same key, so every row gets the same image.
                foreach (var rowView in dtsMain.Tables[Global_Variable.SysTableName.Hr_Job_Progress].Rows)
                {
                    var row = (DataRow)rowView;
                    string barcode = row["Job_KEY"].ToString();
                    string corp = QRCode;
                    string image = Convert.ToBase64String(Functions.imageToByteArray(Functions.QRCode(String.Concat(corp.TrimEnd(';'), ";", barcode))));
                    row["QRCODE"] = image;
                }

                // Adding the relation also creates constraints by default, so a progress row whose
                // JB_Job_KEY has no matching Hr_Job row makes Add throw, which the catch below
                // reports.
                DataRelation drl = new DataRelation("rlJob", dtsMain.Tables["Hr_Job"].Columns["Job_KEY"]
                    , dtsMain.Tables[Global_Variable.SysTableName.Hr_Job_Progress].Columns["JB_Job_KEY"]);
                dtsMain.Relations.Add(drl);
            }
            catch (Exception ex)
            {
                // Wraps the failure with a method prefix and keeps the original exception as the
                // inner exception.
                throw new Exception("LoadData() - " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Kết nối dữ liệu đầu ra với khuôn
        /// </summary>
        public override void SetDataSource()
        {
            // The report binds to whichever table the base's tablename names; the third
            // constructor never sets one.
            this.DataSource = dtsMain;
            this.DataMember = tablename;
        }

        /// <summary>
        /// Kết nối tham số với khuôn
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            // Each case reads a system variable and trims it; the names match those returned by
            // GetPrarameterList.
            switch (paraname)
            {
                case "CompanyName":
                    return GARRERIAMain.SystemVars.GetSystemVar("CompanyName").ToString().Trim();
                case "CompanyAddress":
                    return GARRERIAMain.SystemVars.GetSystemVar("CompanyAddress").ToString().Trim();
                case "CompanyPhone":
                    return GARRERIAMain.SystemVars.GetSystemVar("CompanyPhone").ToString().Trim();
                case "managerName":
                    return GARRERIAMain.SystemVars.GetSystemVar("managerName").ToString().Trim();
                case "managerPosition":
                    return GARRERIAMain.SystemVars.GetSystemVar("managerPosition").ToString().Trim();
                case "ProvinceName":
                    return GARRERIAMain.SystemVars.GetSystemVar("ProvinceName").ToString().Trim();
                case "complainer":
                    return GARRERIAMain.SystemVars.GetSystemVar("complainer").ToString().Trim();
                case "DayNow":
                    // Builds the date from localized words with unpadded numbers, so day 5 of
                    // month 3 prints as DAY 5 MONTH 3 followed by YEAR and the year.
                    return GARRERIAMain.MsgManager.Localize("DAY") + " " + DateTime.Today.Day.ToString() + " "
                        + GARRERIAMain.MsgManager.Localize("MONTH") + " " + DateTime.Today.Month.ToString() + " "
                        + GARRERIAMain.MsgManager.Localize("YEAR") + " " + DateTime.Today.Year.ToString();

                case "EmployeeName":
                    // Both EmployeeName and Position pass the "EmployeeName" system variable to
                    // the lookups; Position also passes today's date.
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("EmployeeName").ToString().Trim());
                case "Position":
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("EmployeeName").ToString().Trim(), DateTime.Today);
            }
            // Any unmatched name returns an empty string, and that includes "Date", which is
            // listed but has no case.
            return "";
        }

        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList prarameterList = new System.Collections.ArrayList();
            // These are the parameter names the base asks GetParameter to fill, in this order.
            int i = prarameterList.Add("CompanyName");
            int i1 = prarameterList.Add("ProvinceName");
            int i2 = prarameterList.Add("CompanyAddress");
            int i3 = prarameterList.Add("CompanyPhone");
            int i4 = prarameterList.Add("managerName");
            int i5 = prarameterList.Add("complainer");
            int i6 = prarameterList.Add("managerPosition");
            int i7 = prarameterList.Add("Date");
            int i10 = prarameterList.Add("DayNow");
            int i21 = prarameterList.Add("EmployeeName");
            int i22 = prarameterList.Add("Position");

            return prarameterList;
        }

        /// <summary>
        /// Disposes the container created by InitializeComponent only on explicit disposal, then
        /// lets the base release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
