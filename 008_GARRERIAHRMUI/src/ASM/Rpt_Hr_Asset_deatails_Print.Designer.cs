namespace GARRERIA.HRMUI.ASM
{
    public class Rpt_Hr_Asset_deatails_Print : GARRERIA.Base.Forms.TransactionOutput
    {
        private string assets_no;
        private string list_assets;
        private System.Data.DataSet _dataSet;
        private bool _distinct;
        private System.ComponentModel.IContainer components = null;
        public Rpt_Hr_Asset_deatails_Print()
        {
            InitializeComponent();
        }
        public Rpt_Hr_Asset_deatails_Print(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string filename, int numberblank, string assets_no, string list_assets)
            : base(garreriaMain, null, null, "hr_Asset_Details_View", filename, numberblank)
        {
            this.assets_no = assets_no;
            this.list_assets = list_assets;
            _dataSet = new System.Data.DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        public Rpt_Hr_Asset_deatails_Print(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string assets_no)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.assets_no = assets_no;
            this.list_assets = assets_no;
            _dataSet = new System.Data.DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        public Rpt_Hr_Asset_deatails_Print(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, "hr_Asset_Details_View", filename, numberblank)
        {
            _distinct = distinct;
            _dataSet = new System.Data.DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        private string GetWhereCondition()
        {
            return "";
        }
        public void LoadData()
        {
            string sql = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;
            if (list_assets != null)
            {
                sql = string.Format("select * from {0} where {1} in (select keynementi from dbo.de_split2(@value,';')) order by employee_name", tablename, "assets_no");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "value", System.Data.DbType.String, this.list_assets);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "dataname", System.Data.DbType.String, this.list_assets);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSet, tablename);
                DataTable = _dataSet.Tables[tablename];
            }
            if (_distinct)
            {
                sql = string.Format("select distinct Type_Of_Assets,Assets_No, Assets_Name, Value, Waranty_Start, Waranty_Months from {0} {1}", tablename, GetWhereCondition());
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _dataSet, tablename);
                DataTable = _dataSet.Tables[tablename];
            }
        }
        public override void SetDataSource()
        {
            DataSource = _dataSet;
            DataMember = tablename;
        }
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "rParaCongTy":
                    return GARRERIAMain.SystemVars.GetSystemVar("rParaCongTy").ToString().Trim();
                case "rParaDiaChi":
                    return GARRERIAMain.SystemVars.GetSystemVar("rParaDiaChi").ToString().Trim();
                case "rParaFax":
                    return GARRERIAMain.SystemVars.GetSystemVar("rParaFax").ToString().Trim();
                case "rParaGarreriaPhone":
                    return GARRERIAMain.SystemVars.GetSystemVar("rParaGarreriaPhone").ToString().Trim();
                case "rParaEmail":
                    return GARRERIAMain.SystemVars.GetSystemVar("rParaEmail").ToString().Trim();
                case "rParaMST":
                    return GARRERIAMain.SystemVars.GetSystemVar("rParaMST").ToString().Trim();
                case "CHUOI_NGAY": //ngày/tháng/năm
                    string[] arrName = new string[11];
                    arrName[0] = GARRERIAMain.MsgManager.Localize("011012115447");
                    arrName[1] = " ";
                    arrName[2] = System.DateTime.Today.Day.ToString();
                    arrName[3] = " ";
                    arrName[4] = GARRERIAMain.MsgManager.Localize("011012115516");
                    arrName[5] = " ";
                    arrName[6] = System.DateTime.Today.Month.ToString();
                    arrName[7] = " ";
                    arrName[8] = GARRERIAMain.MsgManager.Localize("011012115536");
                    arrName[9] = " ";
                    arrName[10] = System.DateTime.Today.Year.ToString();
                    return (string.Concat(arrName));
                case "Parameter1":
                    return GARRERIAMain.SystemVars.GetSystemVar("Parameter1").ToString().Trim();
                case "Parameter4":
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("Parameter4").ToString().Trim());
                case "Parameter5":
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars.GetSystemVar("Parameter4").ToString().Trim(), System.DateTime.Today);
            }
            return "";
        }
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList arr = new System.Collections.ArrayList();
            arr.Add("rParaGarreriaPhone");
            arr.Add("rParaCongTy");
            arr.Add("rParaDiaChi");
            arr.Add("rParaFax");
            arr.Add("rParaEmail");
            arr.Add("rParaMST");
            arr.Add("Parameter1");
            arr.Add("Parameter2");
            arr.Add("CHUOI_NGAY");
            arr.Add("Parameter3");
            arr.Add("Parameter4");
            arr.Add("Parameter5");
            return arr;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        // NOTE: The following procedure is required by the Component Designer
        // It can be modified using the Component Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
