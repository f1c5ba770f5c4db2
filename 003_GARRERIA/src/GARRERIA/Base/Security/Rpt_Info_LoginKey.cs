/*
 * Builds a printable report on top of TransactionOutput. Each data constructor first stores its
 * inputs, then loads rows into the table "TblPrint" of a private DataSet, binds that DataSet as
 * the report source and fills header parameters. LoadData picks one of two queries. If both a key
 * device and a user id are given, it reads up to five CBUSMAS rows for that user whose CUSTIDF
 * differs from the encrypted key. Otherwise, if the distinct flag is set, it reads up to five
 * distinct USERNO values from BANKAUTHMODE. With neither, the DataSet stays empty.
 */
using System;
using DevExpress.XtraPrinting;
using System.Collections;
using System.Data;
using System.Data.Common;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using DevExpress.XtraReports.UI;

namespace GARRERIA.Base.Security
{
    public class Rpt_Info_LoginKey : TransactionOutput
    {
        private string _keyDevice;
        private string _userId;
        /// <summary>
        /// Created only by the data constructors; the parameterless constructor leaves it null.
        /// </summary>
        private DataSet _DsPrint = null;
        /// <summary>
        /// Consulted by LoadData only when the key device or the user id is null.
        /// </summary>
        private bool _distinct = false;

        private System.ComponentModel.IContainer components = null;

        // Hàm tạo
        public Rpt_Info_LoginKey()
        {
            InitializeComponent();
        }

        public Rpt_Info_LoginKey(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank,string keydevice,string userid)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // These fields must be set before LoadData runs, because its choice of query depends
            // on them.
            this._keyDevice = keydevice;
            this._userId = userid;
            // The DataSet must exist before LoadData, since LoadDataSet fills it in place.
            this._DsPrint = new DataSet();
            // Thiết lập thông tin
            InitializeComponent();
            // Initialize Data for report
            LoadData();
            // Set DataSource
            SetDataSource();

            SetParameter();
        }
        /// <summary>
        /// Khởi tạo chứng từ dành cho thông tin giao dịch
        /// </summary>
        /// <param name="garreriaMain"></param>
        /// <param name="tablename"></param>
        /// <param name="filename"></param>
        /// <param name="numberblank"></param>
        /// <param name="distinct"></param>
        public Rpt_Info_LoginKey(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank,bool distinct) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this._distinct = distinct;
            this._DsPrint = new DataSet();
            // Thiết lập thông tin
            InitializeComponent();
            // Initialize Data for report
            LoadData();
            // Set DataSource
            SetDataSource();

            // Runs after SetDataSource, so parameters are applied to a report that is already
            // bound.
            SetParameter();
        }
        #region Function Supporting
        public void LoadData()
        {
            string sqlCmd = string.Empty;
            DbCommand dbCommand = null;
            if (_keyDevice != null && _userId != null)
            {
                // The key is compared in its Functions.Encrypt form, not as plain text.
                string _keyDevice2 = Functions.Encrypt(this._keyDevice);
                // "limit 0,5" returns at most five rows, starting from the first.
                sqlCmd = @"Select * from CBUSMAS 
                                where CBUSMAS.EMPNO =@USRID and CBUSMAS.CUSTIDF != @KEYPRM2 limit 0,5";
                
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@USRID", DbType.String, this._userId);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@KEYPRM2", DbType.String, _keyDevice2);
                // Rows go into the table named "TblPrint", whatever table name was passed to the
                // constructor.
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this._DsPrint, "TblPrint");
            }
            else if (this._distinct)
            {
                // Takes no parameters; only the first five distinct user numbers are kept.
                sqlCmd = @"Select distinct USERNO from GARRERIA.BANKAUTHMODE limit 0,5";

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
               
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, this._DsPrint, "TblPrint");
            }
            
        }

        /// <summary>
        /// Phương thức đặt nguồn dữ liệu hiển thị cho chứng từ.
        /// </summary>
        public override void SetDataSource()
        {
            DataSource = this._DsPrint;
            // The member comes from the table name given to the base constructor, while LoadData
            // always writes to "TblPrint".
            this.DataMember = this.tablename;
        }

        /// <summary>
        /// Trả về giá trị của biến động trong chứng từ
        /// </summary>
        protected override String GetParameter(string paraname)
        {
            // Some names are read from different system-variable keys: @TRDT from "@TDT" and
            // @BRANCH from "@BRH". Any name not listed returns an empty string.
            switch (paraname)
            {
                case "@CYNAME":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "@TRDT":
                    return GARRERIAMain.SystemVars["@TDT"].ToString().Trim();
                case "@ADDR":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "@CYADDR":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "@BRANCH":
                    return GARRERIAMain.SystemVars["@BRH"].ToString().Trim();
                case "@TIME":
                    return GARRERIAMain.SystemVars["@TIME"].ToString().Trim();
                case "@BRADDR":
                    return GARRERIAMain.SystemVars["@BRADDR"].ToString().Trim();
                case "@RPTDATE":
                    // Builds the line from today's date as label, day, label, month, label, year,
                    // with each label localized through MsgManager.
                    return GARRERIAMain.MsgManager.Localize("MSGRPTDATE") + " " + DateTime.Today.Day.ToString() + " "
                        + GARRERIAMain.MsgManager.Localize("MSGROUTE") + " " + DateTime.Today.Month.ToString() + " "
                        + GARRERIAMain.MsgManager.Localize("MSGYEAR") + " " + DateTime.Today.Year.ToString();
                default:
                    return "";
            }
        }

        public override ArrayList GetPrarameterList()
        {
            ArrayList paraList = new ArrayList();
            int a = paraList.Add("@CYNAME");
            int b = paraList.Add("@TRDT");
            int c = paraList.Add("@ADDR");
            int d = paraList.Add("@CYADDR");
            int e = paraList.Add("@BRANCH");
            int f = paraList.Add("@TIME");
            int h = paraList.Add("@BRADDR");
            int i = paraList.Add("@BANKID");
            int j = paraList.Add("@RPTDATE");
            int l = paraList.Add("@TLNAME");
            int k = paraList.Add("@TELLER");
            int k1 = paraList.Add("@RPTDATE1");
            return paraList;
        }

        #endregion

        /// <summary>
        /// Releases the designer container when it exists, then lets the base report release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the component container; the report declares no bands or controls here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
