namespace GARRERIA.HRMUI.ASSET_V2
{
    public class Rpt_Hr_Assets_Transfer_V2 : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Rpt_Hr_Assets_Transfer_V2()
        {
            this.InitializeComponent();
        }

        public Rpt_Hr_Assets_Transfer_V2(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, System.Data.DataSet dataset, string tablename, string filename, int numberblank, object pr_key)
        : base(garreriaMain, (GARRERIA.Base.Classes.ManagerBase)null, dataset.Tables[tablename], tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            this.rptdataset = new System.Data.DataSet();
            this.rptdataset = dataset.Copy();
            InitializeComponent();

            FillTable(this.rptdataset.Tables[tablename]);

            SetDataSource();
            SetParameter();
        }

        public Rpt_Hr_Assets_Transfer_V2(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
        : base(garreriaMain, (GARRERIA.Base.Classes.ManagerBase)null, (System.Data.DataTable)null, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            this.rptdataset = new System.Data.DataSet();
            this.InitializeComponent();
            this.FillTable(null);
            SetDataSource();
            SetParameter();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private void FillTable(System.Data.DataTable _tbl)
        {
            string sql = string.Empty;
            System.Data.Common.DbCommand dbCommand = null;
            if (_tbl != null && this.rptdataset != null)
            {
                var column = new System.Data.DataColumn("HR_WORKING_LOCATION_FROM", System.Type.GetType("System.String")); column.DefaultValue = "";
                _tbl.Columns.Add(column);                    
                column = new System.Data.DataColumn("HR_SEX_FROM", System.Type.GetType("System.String")); column.DefaultValue = "";
                _tbl.Columns.Add(column);
                column = new System.Data.DataColumn("HR_WORKING_LOCATION_TO", System.Type.GetType("System.String")); column.DefaultValue = "";
                _tbl.Columns.Add(column);                    
                column = new System.Data.DataColumn("HR_SEX_TO", System.Type.GetType("System.String")); column.DefaultValue = "";
                _tbl.Columns.Add(column);
                column = new System.Data.DataColumn("HR_STEP_SERIAL", System.Type.GetType("System.String")); column.DefaultValue = "";
                _tbl.Columns.Add(column);
                column = new System.Data.DataColumn("IMAGE_FROM", System.Type.GetType("System.String")); column.DefaultValue = "";
                _tbl.Columns.Add(column);
                column = new System.Data.DataColumn("IMAGE_TO", System.Type.GetType("System.String")); column.DefaultValue = "";
                _tbl.Columns.Add(column);
                string IDStaffFrom = string.Empty;
                string IDStaffTo = string.Empty;

                foreach (System.Data.DataRow row in _tbl.Rows)
                {
                    if (row.RowState != System.Data.DataRowState.Deleted)
                    {
                        foreach (System.Data.DataRow rowsub in this.rptdataset.Tables["Hr_Location_V2_Lookup"].Rows)
                        {
                            if (row["HR_WORKING_LOCATION_CODE_FROM"].ToString() == rowsub["HR_ID"].ToString())
                                row["HR_WORKING_LOCATION_FROM"] = rowsub["HR_NAME"];
                            if (row["HR_WORKING_LOCATION_CODE_TO"].ToString() == rowsub["HR_ID"].ToString())
                                row["HR_WORKING_LOCATION_TO"] = rowsub["HR_NAME"];
                        }//end foreach            

                        foreach (System.Data.DataRow rowsub in this.rptdataset.Tables["Hr_Sex_Lookup"].Rows)
                        {
                            if (row["HR_SEX_CODE_FROM"].ToString() == rowsub["HR_SEX_ID"].ToString())
                                row["HR_SEX_FROM"] = rowsub["HR_SEX_NAME"];
                            if (row["HR_SEX_CODE_TO"].ToString() == rowsub["HR_SEX_ID"].ToString())
                                row["HR_SEX_TO"] = rowsub["HR_SEX_NAME"];
                        }//end foreach

                        foreach (System.Data.DataRow rowsub in this.rptdataset.Tables["Assets_Statuses_Lookup"].Rows)
                        {
                            if (row["HR_STEP_CODE"].ToString() == rowsub["HR_STEP_CODE"].ToString())
                            {
                                row["HR_STEP_SERIAL"] = rowsub["HR_STEP_SERIAL"];
                                break;
                            }
                        }//end foreach

                        if (IDStaffFrom != row["HR_ID_STAFF"].ToString())
                        {
                            IDStaffFrom = row["HR_ID_STAFF"].ToString();
                            row["IMAGE_FROM"] = row["IMAGE_FROM"].ToString() + " - " + IDStaffFrom;
                        }//end if
                        if (IDStaffTo != row["HR_NEW_ID"].ToString())
                        {
                            IDStaffTo = row["HR_NEW_ID"].ToString();
                            row["IMAGE_TO"] = row["IMAGE_TO"].ToString() + " - " + IDStaffTo;
                        }//end if

                        row.EndEdit();
                    }//End if                        
                }// end foreach                    
            }
            else
            {                
                if (this.pr_key != null)
                {
                    sql = " SELECT A.HR_TRANSFER_ID,"
                        + "    A.HR_ID_STAFF,"
                        + "    C.HR_LAST_NAME,"
                        + "    C.HR_FIRST_NAME,"
                        + "    C.HR_IMAGE,"
                        + "    A.HR_POSITION_NEW,"
                        + "    D.HR_NAME_EN HR_POSITION_NAME_EN,"
                        + "    A.HR_POSITION_FROM,"
                        + "   E2.HR_NAME_EN HR_POSITION_NAME_ENFROM, "
                        + "    A.HR_DEPT_NEW,"
                        + "    F.HR_NAME HR_DEPT_NAME,"
                        + "    F.HR_NAME_EN HR_DEPARTMENT_NAME_EN,"
                        + "    A.HR_DEPT_FROM,"
                        + "    F2.HR_NAME_EN HR_DEPARTMENT_NAME_ENFROM,"
                        + "    A.HR_DIVISION_NEW,"
                        + "    B.HR_NAME HR_DIVISION_NAME,"
                        + "    B.HR_NAME_EN HR_DIVISION_NAME_EN,"
                        + "    A.HR_DIVISION_FROM,"
                        + "    B2.HR_NAME_EN HR_DIVISION_NAME_ENFROM,"
                        + "    A.HR_NEW_ID,"                       
                        + "    H.HR_DEPT_CODE,"                       
                        + "    A.HR_LOCATION_TRANSFER_LEVEL_CODE_NEW,"
                        + "    H.HR_LEVEL2_CODE,"
                        + "    H.HR_LEVEL3_CODE,"
                        + "    C.HR_SEX HR_SEX_FROM,"
                        + "    C2.HR_SEX HR_SEX_TO,"
                        + "    C.HR_SEX,"
                        + "    A.HR_WORKING_LOCATION_FROM,"
                        + "    A.HR_WORKING_LOCATION_NEW HR_WORKING_LOCATION_TO,"
                        + "    A.HR_REQUEST_DATE,"
                        + "    A.HR_MANAGER,"
                        + "    A.HR_MANAGER_NOTICE_DATE,"
                        + "    A.HR_MANAGER_COMMENT,"
                        + "    A.HR_HR_MANAGER,"
                        + "    A.HR_HR_MANAGER_NOTICE_DATE,"
                        + "    A.HR_HR_MANAGER_COMMENT,"
                        + "    A.HR_TRANSFER_DATE,"
                        + "    A.HR_STEP_CODE, "
                        + "    '' HR_STEP_SERIAL, "
                        + "    A.HR_LOCATION_CODE_FROM,"
                        + "    A.HR_LOCATION_TRANSFER_LEVEL_CODE,"
                        + "    C.HR_IMAGE IMAGE_FROM,"     
                        + "    C2.HR_IMAGE IMAGE_TO"
                        + " FROM HR_ASSETS_TRANSFER A"
                        + " LEFT JOIN HR_DIVISION B ON A.HR_DIVISION_NEW=B.HR_ID "
                        + " LEFT JOIN HR_DIVISION B2 ON A.HR_DIVISION_FROM=B2.HR_ID "
                        + " LEFT JOIN HR_EMPLOYEE_INFO C ON A.HR_ID_STAFF=C.HR_ID"
                        + " LEFT JOIN HR_EMPLOYEE_INFO C2 ON A.HR_NEW_ID=C2.HR_ID"
                        + " LEFT JOIN HR_POSITION D ON A.HR_POSITION_NEW=D.HR_ID"
                        + " LEFT JOIN HR_POSITION E2 ON A.HR_POSITION_FROM =E2.HR_ID"
                        + " LEFT JOIN HR_DEPARTMENT F ON A.HR_DEPT_NEW = F.HR_ID"
                        + " LEFT JOIN HR_DEPARTMENT F2 ON A.HR_DEPT_FROM =F2.HR_ID"
                        + " LEFT JOIN HR_LEVEL_COMPANY H ON A.HR_LOCATION_TRANSFER_LEVEL_CODE_NEW = H.HR_ID"
                        + " WHERE   A.HR_TRANSFER_ID= " + GARRERIAMain.ParameterToken + "PR_KEY";

                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(dbCommand, GARRERIAMain.ParameterToken + "PR_KEY", System.Data.DbType.String, this.pr_key.ToString());
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, rptdataset, tablename);
                    _tbl = rptdataset.Tables[tablename];
                }
            }//End if
        }//End FillTable

        public override void SetDataSource()
        {
            this.DataSource = this.rptdataset;
            this.DataMember = this.tablename;
        }

        protected override string GetParameter(string paraname)
        {            
            switch (paraname)
            {
                case "P1":
                    return this.GARRERIAMain.SystemVars["P1"].ToString().Trim();
                case "P2":
                    return this.GARRERIAMain.SystemVars["P2_TEXT"].ToString().Trim();
                case "PR_KEY":                    
                    return this.GARRERIAMain.SystemVars["PR_KEY"].ToString().Trim();
                case "PR_KEY_POSITION":
                    return this.GARRERIAMain.SystemVars["PR_KEY_POSITION"].ToString().Trim();
                case "PR_KEY_DEPARTMENT":
                    return this.GARRERIAMain.SystemVars["DEPARTMENT_ID"].ToString().Trim();
                case "PR_KEY_DIVISION":
                    return this.GARRERIAMain.SystemVars["DIVISION_ID"].ToString().Trim();
                case "FR_REQUEST_DATE":
                    return this.GARRERIAMain.SystemVars["REQUEST_DATE"].ToString().Trim();
                case "USER_NAME":
                    {
                        var temps = this.GARRERIAMain.MsgManager.Localize("P_USERNAME") + " " + System.DateTime.Today.Day + " " + this.GARRERIAMain.MsgManager.Localize("P_MONTH") + " " + System.DateTime.Today.Month + " " + this.GARRERIAMain.MsgManager.Localize("P_YEAR") + " " + System.DateTime.Today.Year;
                        return temps;
                    }
                case "SERIAL_DIRECTOR":                    
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, this.GARRERIAMain.SystemVars["DIRECTOR_ID"].ToString().Trim());
                case "SERIAL_DIRECTOR_POS":                    
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, this.GARRERIAMain.SystemVars["DIRECTOR_ID"].ToString().Trim(), System.DateTime.Today);
                default:
                    break;
            }//end switch
            return "";
        }//End GetParameter

        public override System.Collections.ArrayList GetPrarameterList()
        {
            var prarams = new System.Collections.ArrayList();
            prarams.Add("P1");
            prarams.Add("P2");            
            prarams.Add("PR_KEY");
            prarams.Add("PR_KEY_POSITION");
            prarams.Add("PR_KEY_DEPARTMENT");
            prarams.Add("PR_KEY_DIVISION");
            prarams.Add("FR_REQUEST_DATE");
            prarams.Add("FR_TRANSFER_DATE");
            prarams.Add("USER_NAME");
            prarams.Add("SERIAL_DIRECTOR");
            prarams.Add("SERIAL_DIRECTOR_POS");
            return prarams;
        }//End GetPrarameterList       
        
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

        private object pr_key = null;
        private System.Data.DataSet rptdataset = null;
    }//End Class
}
