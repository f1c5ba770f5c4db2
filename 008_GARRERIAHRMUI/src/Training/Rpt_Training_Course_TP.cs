/*
 * Builds a DevExpress training course report from rows of HR_TP_CONGVIEC. The keyed constructor
 * and RunReport both call LoadData and then SetDataSource. LoadData queries the rows for one ID_TP
 * into _dataSet under tablename and fills NAME_GIANGVIEN from lecturer lookups. SetDataSource then
 * binds that table to the report. GetPrarameterList names the header parameters, GetParameter
 * supplies each value from system variables and localized text, and GetNumber formats the integer
 * part of a decimal with dot group separators.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Text;
using DevExpress.XtraCharts;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA;
using GARRERIA.ReportBase;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMUI.Training
{
    /// <summary>
    /// Summary description for Rpt_Training_Course.
    /// </summary>
    public class Rpt_Training_Course_TP : TransactionOutput
    {
        #region Variables

        /// <summary>
        /// Holds the table loaded under tablename. It is created only by the data constructors, so
        /// it stays null when only the parameterless constructor runs.
        /// </summary>
        private DataSet _dataSet;
        /// <summary>
        /// The ID_TP value used as the query parameter; when it is null or its string is empty,
        /// LoadData builds no command.
        /// </summary>
        private object _objPrKey;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Functions
        /// <summary>
        /// Tracks the last ID_TP seen in LoadData, so lecturer names are filled only on the first
        /// row of each run of equal IDs.
        /// </summary>
        private string _id_tp = string.Empty;
        private string _list_key = string.Empty;
        public Rpt_Training_Course_TP()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        public Rpt_Training_Course_TP(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            _dataSet = new DataSet();
        }
        /// <summary>
        /// Loads and binds the data at once, so the report has its data source before RunReport is
        /// called.
        /// </summary>
        public Rpt_Training_Course_TP(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, object pr_key, string list_key)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            _objPrKey = pr_key;
            _list_key = list_key;
            _dataSet = new DataSet();
            LoadData();
            SetDataSource();
        }
        /// <summary>
        /// Run report
        /// </summary>
        public override void RunReport()
        {
            // Loading must come before binding, because SetDataSource points the report at
            // _dataSet as LoadData leaves it.
            LoadData();
            SetDataSource();
            SetParameter();
        }

		/// <summary>
		/// Load data
		/// </summary>
		protected void LoadData()
		{
            System.Data.Common.DbCommand cmd = null;
            if (_objPrKey != null && _objPrKey.ToString() != string.Empty)
            {
                string sql;
                // The key goes in as a named Int32 parameter rather than being pasted into the SQL
                // text, so _objPrKey must convert to an integer.
                sql = "SELECT * FROM HR_TP_CONGVIEC where ID_TP = " + GARRERIAMain.BuildParameterName("id_tp");

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(cmd, GARRERIAMain.BuildParameterName("id_tp"), DbType.Int32, _objPrKey);
            }
            else
            {
                ReportPeriod rp = this.ReportPeriod;
            }
            // cmd is still null here when no key was given.
            GARRERIAMain.DbMain.LoadDataSet(cmd, _dataSet, tablename);

            // Resetting to empty makes the first row count as a new ID, unless its ID_TP is itself
            // empty or DBNull, since DBNull.ToString gives an empty string.
            _id_tp = "";
            foreach (DataRow dr in _dataSet.Tables[tablename].Rows)
            {
                string id_tp = dr["ID_TP"].ToString();
                // Only the first row of each consecutive block of equal ID_TP values gets
                // NAME_GIANGVIEN; later rows in the block keep whatever the query returned.
                if (_id_tp != id_tp)
                {
                    _id_tp = id_tp;

                    string[] idlecturers;
                    string lecturer_name = string.Empty;
                    idlecturers = new string[4];
                    for (int i = 0; i < 4; i++)
                    {
                        // Maps i from 0 to 3 onto the columns IDLECTURERS2 through IDLECTURERS5.
                        int n = i + 2;
                        idlecturers[i] = dr["IDLECTURERS" + n.ToString()].ToString();
                    }
                    foreach (string idlecturer in idlecturers)
                    {
                        // The first non-empty ID sets the name and each later one appends with ";
                        // ". For example, IDs empty, 7, empty, 9 give the name for 7, then "; ",
                        // then the name for 9.
                        if (lecturer_name != string.Empty && idlecturer != string.Empty)
                        {
                            lecturer_name += "; " + Dm_Hr_Training_Lecturer.GetLecturer_Name(GARRERIAMain, idlecturer);
                        }
                        else
                        {
                            if (idlecturer != string.Empty)
                            {
                                lecturer_name = Dm_Hr_Training_Lecturer.GetLecturer_Name(GARRERIAMain, idlecturer);
                            }
                        }
                    }

                    dr["NAME_GIANGVIEN"] = lecturer_name;

                    dr.EndEdit();
                }
            }
		}

		#endregion

		#region Report Action functions

		/// <summary>
		/// Set subreport
		/// </summary>
		/// <param name="subrpt"></param>
		public override void SetSubReport(XRSubreport subrpt)
		{
		}
        
		/// <summary>
		/// Set data source
		/// </summary>
		public override void SetDataSource()
		{
			base.DataSource = _dataSet;
			base.DataMember = tablename;
		}
		#endregion

		#region Report Event Functions
        public string GetNumber(decimal num)
        {
            string number = num.ToString();
            Char[] splitter = { '.' };
            string[] tokens2 = number.Split(splitter);
            string str = tokens2[0];
            // len is the length of the integer part; dots are inserted every third digit counted
            // from the end, so 1234567 gives 1.234.567.
            int len = str.Length;
            // Insert positions are taken from the original length and move leftward, so earlier
            // inserts don't shift later ones. The bound skips a leading minus: -123456 (len 7,
            // bound 6) gets one dot at index 4, giving -123.456. Any fractional part was already
            // dropped by the split.
            for (int i = 3; i < len - (str.StartsWith("-") ? 1 : 0); i += 3)
            {
                str = str.Insert(len - i, ".");
            }
            return str;
        }
		/// <summary>
		/// Get parameter
		/// </summary>
		/// <param name="paraname"></param>
		/// <returns></returns>
		protected override string GetParameter(string paraname)
		{
            // Unknown names return an empty string, so each case here must match a name in
            // GetPrarameterList.
            switch (paraname)
            {
                case "COMPANY":
                    return GARRERIAMain.SystemVars["COMPANY"].ToString().Trim();
                case "ADDRESS":
                    return GARRERIAMain.SystemVars["ADDRESS"].ToString().Trim();
                case "TEL":
                    return GARRERIAMain.SystemVars["TEL"].ToString().Trim();
                case "FAX":
                    return GARRERIAMain.SystemVars["FAX"].ToString().Trim();
                case "EMAIL":
                    return GARRERIAMain.SystemVars["EMAIL"].ToString().Trim();
                case "TITLE":
                    return GARRERIAMain.ResourceManager.GetLocalizedText("Rpt_Training_Course_TP", "Rpt_Training_Course_TP");
                case "TODAY":
                    // Joins the localized day label, day, month label, month, year label and year,
                    // each separated by a dot.
                    return GARRERIAMain.MsgManager.Localize("msgdate") + "." + System.DateTime.Today.Day.ToString() +
                         "." + GARRERIAMain.MsgManager.Localize("msgmonth") + "." + System.DateTime.Today.Month.ToString() +
                         "." + GARRERIAMain.MsgManager.Localize("msgyear") + "." + System.DateTime.Today.Year.ToString();
                default:
                    return "";
            }
		}

		public override ArrayList GetPrarameterList()
		{
            // Lists the same seven names that GetParameter handles, in the same order.
            ArrayList lst = new ArrayList();

            int index1 = lst.Add("COMPANY");
            int index2 = lst.Add("ADDRESS");
            int index3 = lst.Add("TEL");
            int index4 = lst.Add("FAX");
            int index5 = lst.Add("EMAIL");
            int index6 = lst.Add("TITLE");
            int index7 = lst.Add("TODAY");
            return lst;
		}
		#endregion
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called with disposing true, not from a
            // finalizer.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
	}
}
