/*
 * Builds a DevExpress asset inventory report from the database. The constructors store an asset
 * key and an inventory type. LoadData then fills the RptHrCardTable1 table in a private DataSet
 * and, based on the first row's lock_lang value, picks localized company name and address texts.
 * SetDataSource binds that table, and GetParameter maps each parameter name to a system variable,
 * a localized text or a date string. LoadData must run before parameters are read, because it sets
 * the two language-dependent texts that GetParameter returns.
 */
using System;
using System.Data;
using System.Collections;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.ShareBusiness;


namespace GARRERIA.HRMUI.ASM
{
    /// <summary>
    /// Report for one asset's inventory rows, built on TransactionOutput, which supplies the
    /// database, resources and the passed-in DataTable.
    /// </summary>
    public class Rpt_Hr_Assets_Inventory : TransactionOutput
    {
        private bool _distinct;
        private System.ComponentModel.IContainer components = null;
        public TransactionOutput rpt_subreport;
        /// <summary>
        /// Holds the RptHrCardTable1 table that SetDataSource binds as the report's data.
        /// </summary>
        private DataSet _myData = new DataSet();
        /// <summary>
        /// Asset id as text; when empty, LoadData fetches one with a scalar query and caches it
        /// here.
        /// </summary>
        private string _acc = string.Empty;
        /// <summary>
        /// Empty selects the query with the _V suffix; otherwise the value is passed as pm_lock_inv
        /// to the other query.
        /// </summary>
        private string _invtype = string.Empty;
        /// <summary>
        /// Company name text returned for pa_Com_Name_Lang.
        /// </summary>
        private string _tbname = string.Empty;
        /// <summary>
        /// Company address text returned for pa_Com_Add_Lang.
        /// </summary>
        private string _volname = string.Empty;

        public Rpt_Hr_Assets_Inventory()
        {
            InitializeComponent();
        }

        public Rpt_Hr_Assets_Inventory(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename,int numberblank, string _pr_key, string _inv_type)
       : base(garreriaMain, null, datatable,tablename , filename,numberblank)
        {
            InitializeComponent();
            _acc = _pr_key;
            _invtype = _inv_type;
            // Defaults taken from the transfer report's resource keys; LoadData replaces both when
            // the first row's lock_lang is V or D.
            _tbname = GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Assets_Transfer.Com_Name", "Rpt_Hr_Assets_Transfer.Com_Name");
            _volname = GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Assets_Transfer.Com_Add", "Rpt_Hr_Assets_Transfer.Com_Add");
            
			// LoadData goes first, since it may replace _tbname and _volname before parameters are
			// read.
			LoadData();
            SetParameter();
            SetDataSource();
        }
 
        public Rpt_Hr_Assets_Inventory(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // This path leaves _acc and _invtype empty, so LoadData looks up the asset id itself
            // and uses the _V query.
            _distinct = distinct;
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        #region "Functions"
        /// <summary>
        /// Refresh: Load lại nguồn vào cho report
        /// </summary>
        public override void RunReport()
        {
            // Reloads data, then rebinds it, then refreshes parameters; _acc is already cached, so
            // a refresh reuses the same asset id.
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }
        /// <summary>
        /// Set nguồn dữ liệu cho report
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = _myData;
            this.DataMember = "RptHrCardTable1";
        }
        /// <summary>
        /// Load dữ liệu cho report
        /// </summary>
        public void LoadData()
        {
            if (this.DataSet == null) this.DataSet = new DataSet();
            string cmdText = string.Empty;
            System.Data.Common.DbCommand cmd = null;

            // No key was given, so an id is fetched; a null or DBNull result leaves _acc empty and
            // the load below is skipped.
            if (this._acc == string.Empty)
            {
                cmdText = "Rpt_Hr_Card_GetInv";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                object _result = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
                if (_result != null && _result != DBNull.Value)
                {
                    this._acc = _result.ToString();
                }
            }
            if (_acc.Length > 0)
            {
                // Clears rows from an earlier load, since filling an existing table adds rows
                // rather than replacing them.
                if (this._myData.Tables.Contains("RptHrCardTable1"))
                    this._myData.Tables["RptHrCardTable1"].Clear();
                if (this._invtype.Length == 0)
                {
                    cmdText = "Rpt_Hr_Card_GetInvByAssID_V";
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                    // The key is stored as a string but sent as Int64, so it has to hold numeric
                    // text.
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "pm_ass_id", System.Data.DbType.Int64, this._acc);
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this._myData, "RptHrCardTable1");
                }
                else
                {
                    cmdText = "Rpt_Hr_Card_GetInvByAssID";
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(cmdText);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "pm_ass_id", System.Data.DbType.Int64, this._acc);
                    this.GARRERIAMain.DbMain.AddInParameter(cmd, "pm_lock_inv", System.Data.DbType.String, this._invtype);
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this._myData, "RptHrCardTable1");
                }
                string _text = string.Empty;
                // Checking the count keeps Rows[0] in range; with no rows, or a lock_lang other
                // than V or D, the two texts keep their earlier values.
                if (this._myData.Tables["RptHrCardTable1"].Rows.Count > 0)
                {
                    _text = this._myData.Tables["RptHrCardTable1"].Rows[0]["lock_lang"].ToString();
                    if (_text.Equals("V"))
                    {
                        this._tbname = GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Assets_Inventory.Com_Name_V", "Rpt_Hr_Assets_Inventory.Com_Name_V");
                        this._volname = GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Assets_Inventory.Com_Add_V", "Rpt_Hr_Assets_Inventory.Com_Add_V");

                    }
                    else if (_text.Equals("D"))
                    {
                        this._tbname = GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Assets_Inventory.Com_Name_D", "Rpt_Hr_Assets_Inventory.Com_Name_D");
                        this._volname = GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Assets_Inventory.Com_Add_D", "Rpt_Hr_Assets_Inventory.Com_Add_D");
                    }

                }
            }

        }
        /// <summary>
        /// Set các tham số đưa vào report
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            // Unknown names, including the four signature names in GetPrarameterList, fall through
            // and return an empty string.
            if ((paraname == "pa_com_name"))
                return GARRERIAMain.SystemVars["pa_com_name"].ToString().Trim();
            else if ((paraname == "pa_com_add"))
                return GARRERIAMain.SystemVars["COM_ADD1"].ToString().Trim();
            else if ((paraname == "pa_Com_Add2"))
                return GARRERIAMain.SystemVars["COM_ADD2"].ToString().Trim();
            else if ((paraname == "pa_com_tel"))
                return GARRERIAMain.SystemVars["COM_TEL"].ToString().Trim();
            else if ((paraname == "pa_taxno_200"))
                return GARRERIAMain.SystemVars["COM_TAXNO"].ToString().Trim();
            else if ((paraname == "pa_ReportTitle"))
                return GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Hr_Assets_Inventory.Lni_Title", "Rpt_Hr_Assets_Inventory.Lni_Title");
            else if ((paraname == "pa_RptDate"))
            {
                // Joins three localized words with the day, month and year, all separated by
                // single spaces; day 5 of month 3 gives "<CLng_0001> 5 <CLng_0002> 3 <CLng_0003> "
                // followed by the year, with no zero padding.
                string[] _temp = new string[11];
                _temp[0] = GARRERIAMain.MsgManager.Localize("CLng_0001");
                _temp[1] = " ";
                _temp[2] = System.DateTime.Today.Day.ToString();
                _temp[3] = " ";
                _temp[4] = GARRERIAMain.MsgManager.Localize("CLng_0002");
                _temp[5] = " ";
                _temp[6] = System.DateTime.Today.Month.ToString();
                _temp[7] = " ";
                _temp[8] = GARRERIAMain.MsgManager.Localize("CLng_0003");
                _temp[9] = " ";
                _temp[10] = System.DateTime.Today.Year.ToString();
                return string.Concat(_temp);
            }
            else if ((paraname == "pa_RptDate_D"))
            {
                // Reads the base DataTable passed to the constructor, not _myData; the second
                // constructor passes null, so this returns empty.
                if (this.DataTable == null)
                    return "";
                string[] _temp = new string[5];

                // rpt_date is parsed once per part using the current culture; day 5 of month 3
                // gives "5 / 3 / " followed by the year.
                _temp[0] = System.DateTime.Parse(this.DataTable.Rows[0]["rpt_date"].ToString()).Day.ToString();
                _temp[1] = " / ";
                _temp[2] = System.DateTime.Parse(this.DataTable.Rows[0]["rpt_date"].ToString()).Month.ToString();
                _temp[3] = " / ";
                _temp[4] = System.DateTime.Parse(this.DataTable.Rows[0]["rpt_date"].ToString()).Year.ToString();

                return string.Concat(_temp);

            }
            else if ((paraname == "pa_Com_Name_Lang"))
                return this._tbname;
            else if ((paraname == "pa_Com_Add_Lang"))
                return this._volname;
            return "";
        }
        public override ArrayList GetPrarameterList()
        {
            // Lists every parameter name the report uses; values come from GetParameter, and names
            // without a branch there resolve to an empty string.
            ArrayList _list = new ArrayList();
            int _i;
            _i = _list.Add("pa_com_name");
            _i = _list.Add("pa_com_add");
            _i = _list.Add("pa_Com_Add2");
            _i = _list.Add("pa_com_tel");
            _i = _list.Add("pa_taxno_200");
            _i = _list.Add("pa_ReportTitle");
            _i = _list.Add("pa_RptDate");
            _i = _list.Add("pa_RptDate_D");
            _i = _list.Add("pa_SignHeadStaff");
            _i = _list.Add("pa_SignManager");
            _i = _list.Add("pa_SignDOI");
            _i = _list.Add("pa_SignHeadStaff_V");
            _i = _list.Add("pa_Com_Name_Lang");
            _i = _list.Add("pa_Com_Add_Lang");

            return _list;
        }


        #endregion

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base release
        /// its own resources.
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
