/*
 * Builds a report whose rows come from one of two stored SQL statements and whose header
 * parameters are read mostly from the application's system variables. The constructor used picks
 * the mode. Given a declaration and a key, it loads one record by GUID. Given the distinct flag,
 * it loads the distinct schedule list. Both loading constructors then run the same fixed sequence:
 * create the DataSet, load it, bind it as the data source, then fill parameters through the base
 * class. GetPrarameterList names the parameters, and GetParameter turns each name into a string.
 */
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using System;
using System.Collections;
using System.Data;

namespace GARRERIA.HRMUI.CDM
{
    public class Rpt_Supervion_ContShip : TransactionOutput
    {
        /// <summary>
        /// Filled by LoadData and bound as the report source. It stays null when the parameterless
        /// constructor is used.
        /// </summary>
        DataSet _ds;
        bool _bDistinct = false;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Only tested for being non-empty; its text is not otherwise read here.
        /// </summary>
        private string _declaration = string.Empty;
        private string _pr_key = string.Empty;

        /// <summary>
        /// Creates only the component container; nothing is loaded or bound.
        /// </summary>
        public Rpt_Supervion_ContShip()
        {
            InitializeComponent();
        }

        public Rpt_Supervion_ContShip(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key,
                                        string declaration)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // These fields must be set before LoadData runs, because it reads them to choose the
            // query.
            _declaration = declaration;
            _pr_key = pr_key;
            // The DataSet must exist before LoadData fills it. SetDataSource then binds it, and
            // SetParameter runs last.
            _ds = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        public Rpt_Supervion_ContShip(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _bDistinct = distinct;
            _ds = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// The by-ID lookup wins when both the declaration and the key are non-empty, and it
        /// returns early. Otherwise the distinct schedule loads if the flag is set. With neither,
        /// the DataSet stays empty.
        /// </summary>
        public void LoadData()
        {
            string strSQL = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;

            if (_declaration != string.Empty)
            {
                if (_pr_key != string.Empty)
                {
                    strSQL = RoundLib.GetStringDefault((int)SQLArray.SQLID.Rpt_Declaration_View_by_ID);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    // Guid.Parse throws a FormatException when the key is not GUID text, so this
                    // path needs a well-formed key.
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, RoundLib.GetStringDefault((int)SQLVariableID.p_key), DbType.Guid,
                                                                    Guid.Parse(_pr_key));
                    // Rows are stored under the table name given by the default table ID.
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, _ds, RoundLib.GetStringDefault((int)TableID.tableDefault));
                    return;
                }
            }

            if (_bDistinct == true)
            {
                strSQL = RoundLib.GetStringDefault((int)SQLArray.SQLID.Rpt_Schedule_Declarater_Distrinct);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, _ds, RoundLib.GetStringDefault((int)TableID.tableDefault));
            }
        }

        public override void SetDataSource()
        {
            DataSource = _ds;
            // The bound member is the table name passed to the base constructor, not the default
            // table ID used when loading.
            DataMember = tablename;
        }

        /// <summary>
        /// Most values come from system variables with surrounding whitespace trimmed. Any name
        /// without a case here returns an empty string, including names that GetPrarameterList
        /// lists.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "paraTitle":
                    return ((object)GARRERIAMain.SystemVars["paraTitle"]).ToString().Trim();
                case "paraCompany_Name":
                    return ((object)GARRERIAMain.SystemVars[MsgConstant.M_Name]).ToString().Trim();
                case "paraCompany_Address":
                    return ((object)GARRERIAMain.SystemVars[MsgConstant.M_Address]).ToString().Trim();
                case "paraRegister_Agent_ID":
                    return ((object)GARRERIAMain.SystemVars[MsgConstant.Can_Bo_Ky_Hieu]).ToString().Trim();
                case "paraRegister_Agent_Fullname":
                    return ((object)GARRERIAMain.SystemVars["paraRegister_Agent_Fullname"]).ToString().Trim();
                case "paraRegister_Agent_Tel":
                    return ((object)GARRERIAMain.SystemVars["paraRegister_Agent_Tel"]).ToString().Trim();
                case "paraEmployeeRepresent_Name":
                    return ((object)GARRERIAMain.SystemVars[MsgConstant.Violation_Employee_Name]).ToString().Trim();
                // Joins the localized Day, Month and Year labels with today's numbers, putting the
                // ManagementSymbols constant between every pair of pieces. Numbers are not
                // zero-padded, so day 5 prints as "5".
                case "paraDate":
                    string[] strsSingle = new string[11];
                    strsSingle[0] = GARRERIAMain.MsgManager.Localize(MsgConstant.Day);
                    strsSingle[1] = MsgConstant.ManagementSymbols;
                    strsSingle[2] = ((object)DateTime.Today.Day).ToString();
                    strsSingle[3] = MsgConstant.ManagementSymbols;
                    strsSingle[4] = GARRERIAMain.MsgManager.Localize(MsgConstant.Month);
                    strsSingle[5] = MsgConstant.ManagementSymbols;
                    strsSingle[6] = ((object)DateTime.Today.Month).ToString();
                    strsSingle[7] = MsgConstant.ManagementSymbols;
                    strsSingle[8] = GARRERIAMain.MsgManager.Localize(MsgConstant.Year);
                    strsSingle[9] = MsgConstant.ManagementSymbols;
                    strsSingle[10] = ((object)DateTime.Today.Year).ToString();
                    return string.Concat(strsSingle);
                case "paraEmployee_Name":
                    // Both employee parameters look up the Employee_ID system variable. The
                    // position is the one in effect as of today.
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, ((object)GARRERIAMain.SystemVars[MsgConstant.Employee_ID]).ToString().Trim());
                case "paraEmployee_Position":
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, ((object)GARRERIAMain.SystemVars[MsgConstant.Employee_ID]).ToString().Trim(), DateTime.Today);
            }

            return "";
        }

        /// <summary>
        /// Names are returned in insertion order. One entry is the title constant from MsgConstant
        /// rather than a literal parameter name.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList arrayList = new ArrayList();
            int nAddRow = arrayList.Add("paraTitle");
            nAddRow = arrayList.Add("paraCompany_Name");
            nAddRow = arrayList.Add("paraRegister_Agent_Fullname");
            nAddRow = arrayList.Add("paraRegister_Agent_Tel");
            nAddRow = arrayList.Add("paraCompany_Address");
            nAddRow = arrayList.Add("paraRegister_Agent_ID");
            nAddRow = arrayList.Add("paraEmployeeRepresent_Name");
            nAddRow = arrayList.Add("paraEmployeeRepresent_Position");
            nAddRow = arrayList.Add("paraDate");
            nAddRow = arrayList.Add(MsgConstant.Rpt_Supervion_Violate_Title);
            nAddRow = arrayList.Add("paraEmployee_Name");
            nAddRow = arrayList.Add("paraEmployee_Position");
            return arrayList;
        }

        /// <summary>
        /// Disposes the component container only when called from Dispose rather than a finalizer,
        /// then always lets the base class release its own resources.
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
