/*
 * Loads rows from the VHR_EMPLOYEE_OTHER view into a report data set, filtered either by a
 * comma-separated list of employee IDs or by a single employee ID, and supplies the report's
 * header text parameters. Both data constructors store the filter, call LoadData, then bind the
 * filled DataSet through SetDataSource, then call SetParameter. SplitIdList turns the list into
 * separate values, and each value becomes a bound command parameter rather than being pasted into
 * the SQL. After loading, the IDNO column is decrypted in place so the report shows readable
 * values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_Hr_Employee_Other : TransactionOutput
    {
        /// <summary>
        /// Created on the first LoadData call and reused afterwards, so repeated loads refill the
        /// same table.
        /// </summary>
        DataSet dataset = null;
        bool KhoaSo = false;
        private System.ComponentModel.IContainer components;

        #region KhaiBao
        public Rpt_Hr_Employee_Other()
        {
            // Parameterless constructor only builds the designer container and loads no data.
            InitializeComponent();
        }

        /// <summary>
        /// The call order matters: SetDataSource assigns the dataset field, which stays null until
        /// LoadData has run.
        /// </summary>
        public Rpt_Hr_Employee_Other(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, string List_Employee_id) : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            LIST_ID = List_Employee_id;
            LoadData();
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Passes "a_HR_Employee" as the table name, so the loaded rows land in a table of that
        /// name; Employee_id is used only when List_Employee_id is blank.
        /// </summary>
        public Rpt_Hr_Employee_Other(GARRERIAMain garreriaMain, string filename, int numberblank, string List_Employee_id, string employee_id) : base(garreriaMain, null, null, "a_HR_Employee", filename, numberblank)
        {
            LIST_ID = List_Employee_id;
            this.Employee_id = employee_id;
            LoadData();
            SetDataSource();
            SetParameter();
        }
        #endregion 

        public override void SetDataSource()
        {
            DataSource = dataset;
            DataMember = tablename;
        }

        /// <summary>
        /// Field initializers run before the constructor bodies, so both filters are empty strings
        /// until a constructor assigns them.
        /// </summary>
        string LIST_ID = string.Empty;
        string Employee_id = string.Empty;
        #region GetData
        public void LoadData()
        {
            if (dataset == null)
            {
                dataset = new DataSet("a_HR_Employee");
            }

            string query = string.Empty;

            query = "SELECT  * FROM  dbo.VHR_EMPLOYEE_OTHER";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, "myTable");
            // "WHERE 1=1" lets either filter be appended with a plain " AND ..." clause, or none
            // at all.
            query = "SELECT * FROM VHR_EMPLOYEE_OTHER WHERE 1=1 ";
            List<string> listIds = new List<string>();
            if (LIST_ID.Trim().Length > 0)
            {
                listIds = SplitIdList(LIST_ID);
                List<string> paramNames = new List<string>();
                for (int i = 0; i < listIds.Count; i++)
                {
                    paramNames.Add("@Employee_ID" + i.ToString());
                }
                // Example: LIST_ID "'A1', 'B''2'" yields ids A1 and B'2 and the clause "AND
                // EMPLOYEE_ID IN (@Employee_ID0, @Employee_ID1)". If the list holds only commas or
                // blanks, no names exist and "IN (NULL)" matches no rows.
                query = query + " AND EMPLOYEE_ID IN (" + (paramNames.Count > 0 ? string.Join(", ", paramNames.ToArray()) : "NULL") + ")";
            }
            else if (Employee_id.Trim().Length > 0)
            {
                query = query + " AND EMPLOYEE_ID = @Employee_ID";
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // Parameter names here must match those built for the IN clause, index for index; when
            // no list was given, listIds is empty and nothing is added.
            for (int i = 0; i < listIds.Count; i++)
            {
                DbParameter listParam = cmd.CreateParameter();
                listParam.ParameterName = "@Employee_ID" + i.ToString();
                listParam.Value = listIds[i];
                cmd.Parameters.Add(listParam);
            }
            // Same condition as the single-employee branch above, so @Employee_ID is added exactly
            // when the query refers to it.
            if (LIST_ID.Trim().Length == 0 && Employee_id.Trim().Length > 0)
            {
                DbParameter param = cmd.CreateParameter();
                param.ParameterName = "@Employee_ID";
                param.Value = Employee_id;
                cmd.Parameters.Add(param);
            }
            // Clearing first makes a reload replace the earlier rows instead of appending to them.
            if (dataset.Tables[tablename] != null) { dataset.Tables[tablename].Clear(); }
            GARRERIAMain.DbMain.LoadDataSet(cmd, dataset, tablename);
            foreach (DataRow drw in dataset.Tables[tablename].Rows)
            {
                if (drw.RowState != DataRowState.Deleted)
                {
                    // Blank IDNO values are skipped, and the decrypted text changes only the
                    // in-memory table.
                    if (drw["IDNO"].ToString().Trim().Length > 0)
                    {
                        drw["IDNO"] = Functions.Decrypt(drw["IDNO"].ToString().Trim());
                        drw.EndEdit();
                    }
                }
            }

        }

        /// <summary>
        /// Splits on commas, trims each part, strips one pair of surrounding single quotes and
        /// turns doubled quotes into one, and drops empty entries; " 'X''Y' , ,Z" gives X'Y and Z.
        /// </summary>
        private static List<string> SplitIdList(string list)
        {
            List<string> ids = new List<string>();
            foreach (string part in list.Split(','))
            {
                string id = part.Trim();
                // The length check keeps a lone "'" from being treated as an opening and closing
                // quote pair.
                if (id.Length >= 2 && id.StartsWith("'") && id.EndsWith("'"))
                {
                    id = id.Substring(1, id.Length - 2).Replace("''", "'");
                }
                if (id.Length > 0)
                {
                    ids.Add(id);
                }
            }
            return ids;
        }
        #endregion

        #region Parameter

        /// <summary>
        /// Unknown names, including Nguoi_Ruttien and Tu_Ngay from GetPrarameterList, fall through
        /// and return an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "Department_Name":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "Company_Name":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "Quoc_Hieu":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                case "Tieu_Ngu":
                    return GARRERIAMain.SystemVars[paraname].ToString().Trim();
                // Builds "<place>, <Ngay> dd <Thang> mm <Nam> yyyy" from today's date, padding the
                // day and month to two digits, so day 5 becomes "05".
                case "Dia_Danh_Ngay_Thang":
                    string[] date = new string[13];
                    date[0] = GARRERIAMain.SystemVars[GARRERIA.Base.Systems.SystemConstants.VA_COMPANY_PLACE].ToString().Trim();
                    date[1] = ", ";
                    date[2] = GARRERIAMain.MsgManager.Localize("Ngay");
                    date[3] = " ";
                    date[4] = DateTime.Today.Day.ToString().PadLeft(2, '0');
                    date[5] = " ";
                    date[6] = GARRERIAMain.MsgManager.Localize("Thang");
                    date[7] = " ";
                    date[8] = DateTime.Today.Month.ToString().PadLeft(2, '0');
                    date[9] = " ";
                    date[10] = GARRERIAMain.MsgManager.Localize("Nam");
                    date[11] = " ";
                    date[12] = DateTime.Today.Year.ToString();
                    return string.Concat(date);
                // Unlike the line above, it uses ReportPeriod.DayStart with no zero padding and
                // takes the year label from the multi-language table by key "Year".
                case "Toi_Ngay":
                    string[] time = new string[11];
                    time[0] = GARRERIAMain.MsgManager.Localize("Ngay");
                    time[1] = " ";
                    time[2] = ReportPeriod.DayStart.Day.ToString();
                    time[3] = " ";
                    time[4] = GARRERIAMain.MsgManager.Localize("Thang");
                    time[5] = " ";
                    time[6] = ReportPeriod.DayStart.Month.ToString();
                    time[7] = " ";
                    time[8] = GARRERIA.Base.Classes.GARRERIAMultiLanguages.Instance.GetMessage(GARRERIAMain.LanguageID, "Year");
                    time[9] = " ";
                    time[10] = ReportPeriod.DayStart.Year.ToString();
                    return string.Concat(time);
            }
            return "";
        }

        /// <summary>
        /// Names the parameters the report asks GetParameter for; the returned index idx is not
        /// used.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList ret = new ArrayList();

            int idx = ret.Add("Company_Name");
            idx = ret.Add("Department_Name");
            idx = ret.Add("Quoc_Hieu");
            idx = ret.Add("Tieu_Ngu");
            idx = ret.Add("Dia_Danh_Ngay_Thang");
            idx = ret.Add("Nguoi_Ruttien");
            idx = ret.Add("Toi_Ngay");
            idx = ret.Add("Tu_Ngay");

            return ret;
        }
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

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
