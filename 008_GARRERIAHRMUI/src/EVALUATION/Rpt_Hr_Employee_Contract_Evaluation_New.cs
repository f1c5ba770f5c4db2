/*
 * Builds a report data set from two tables, one of employees and one of their evaluation rows,
 * linked by employee code, and answers the report's named parameters. Both loading constructors
 * create the data set and then call LoadData, SetDataSource and SetParameter, in that order.
 * SetDataSource binds the data set filled by LoadData. GetParameter takes its values from system
 * variables, from a sum over the evaluation table, or from today's date.
 */
#region -----Using Area-----
using System;
using System.Collections;
using System.Linq;
using System.Data;
using System.Data.Common;

using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using Resources;
#endregion

namespace GARRERIA.HRMUI.EVALUATION
{
	public class Rpt_Hr_Employee_Contract_Evaluation_New : TransactionOutput
	{
		/// <summary>
		/// Read only by the non-distinct branch of LoadData, and empty when the distinct
		/// constructor is used.
		/// </summary>
		private string pr_key = string.Empty;
        private DataSet ds = null;
        /// <summary>
        /// Picks which LoadData branch runs.
        /// </summary>
        private bool dinstinct = false;
        private System.ComponentModel.IContainer components;
    
		/// <summary>
		/// Creates only the component container: ds stays null and no data is loaded.
		/// </summary>
		public Rpt_Hr_Employee_Contract_Evaluation_New()
		{
			InitializeComponent();
		}
		public Rpt_Hr_Employee_Contract_Evaluation_New(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
			: base(garreriaMain, null, null, tablename, filename, numberblank)
		{
			this.pr_key = pr_key;
			// The data set must exist before LoadData fills it and before SetDataSource binds it.
			ds = new DataSet();
			InitializeComponent();
			LoadData();
			SetDataSource();
			SetParameter();
		}


        public Rpt_Hr_Employee_Contract_Evaluation_New(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.dinstinct = distinct;
            ds = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Both branches fill the header table first, then pass its employee_code values as one
        /// comma-joined string to the second query, so codes A1 and B2 become "A1,B2" and an empty
        /// header table gives "". The distinct branch runs its header query with no parameter and
        /// sends the list as DbType.String, while the other branch filters by pr_key and uses
        /// AnsiStringFixedLength.
        /// </summary>
        public void LoadData()
        {
            if (dinstinct)
            {
                string qry = StringTable.Get(1400427);
                var dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(qry);
                GARRERIAMain.DbMain.LoadDataSet(dbcmd, ds, StringTable.Get(907358));
                qry = StringTable.Get(1402397);
                dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(qry);
                GARRERIAMain.DbMain.AddInParameter(dbcmd, StringTable.Get(419554), System.Data.DbType.String, string.Join(",", ds.Tables[StringTable.Get(907358)].AsEnumerable().Select(r => r["employee_code"].ToString()))); ;
                GARRERIAMain.DbMain.LoadDataSet(dbcmd, ds, StringTable.Get(1400350));
            }
            else
            {
                string qry = StringTable.Get(1403221);
                var dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(qry);
                GARRERIAMain.DbMain.AddInParameter(dbcmd, StringTable.Get(419554), System.Data.DbType.AnsiStringFixedLength, pr_key);
                GARRERIAMain.DbMain.LoadDataSet(dbcmd, ds, StringTable.Get(907358));
                qry = StringTable.Get(1402397);
                dbcmd = GARRERIAMain.DbMain.GetSqlStringCommand(qry);
                GARRERIAMain.DbMain.AddInParameter(dbcmd, StringTable.Get(419554), System.Data.DbType.AnsiStringFixedLength, string.Join(",", ds.Tables[StringTable.Get(907358)].AsEnumerable().Select(r => r["employee_code"].ToString())));
                GARRERIAMain.DbMain.LoadDataSet(dbcmd, ds, StringTable.Get(1400350));
            }

            // By default the relation adds constraints, so duplicate employee_code values in the
            // header table, or child rows whose PERSONNEL_CODE has no parent, make Add throw. A
            // second LoadData on the same ds would also throw, because the relation name would
            // already be taken.
            DataRelation relHeaderClass = new DataRelation(StringTable.Get(1405453), ds.Tables[StringTable.Get(907358)].Columns["employee_code"], ds.Tables[StringTable.Get(1400350)].Columns["PERSONNEL_CODE"]);
            ds.Relations.Add(relHeaderClass);
        }

		/// <summary>
		/// DataMember comes from the base class's tablename, which GetParameter also indexes, so it
		/// must name one of the loaded tables.
		/// </summary>
		public override void SetDataSource()
		{
			this.DataSource = ds;
			this.DataSet = ds;
			this.DataMember = this.tablename;
		}

		/// <summary>
		/// Any name that matches no case returns an empty string.
		/// </summary>
		protected override string GetParameter(string paraname)
		{
			if (ds.Tables[tablename].Rows.Count > 0)
			{
				DataRow dr = ds.Tables[tablename].Rows[0];
			}
			switch (paraname)
			{
				case string p when p == StringTable.Get(1400331):
					// Sums a count column over all evaluation rows rather than counting rows, so
					// three rows holding 2, 1 and 4 give 7; a null value in that column counts
					// as 0.
					int kqdg_so_lan = 0;
					foreach (DataRow item in ds.Tables[StringTable.Get(1400350)].Rows)
					{
						DataRow row = item;
						if (!row.IsNull(StringTable.Get(1252540)))
							kqdg_so_lan = kqdg_so_lan + Convert.ToInt32(row[StringTable.Get(1252540)]);
					}
					return kqdg_so_lan.ToString();
				case string p when p == StringTable.Get(19123):
					return GARRERIAMain.SystemVars[StringTable.Get(19123)].ToString().Trim();

				// Each of these parameter names reads a system variable under a different key.
				case string p when p == StringTable.Get(19148):
					return GARRERIAMain.SystemVars[StringTable.Get(19399)].ToString().Trim();
				case string p when p == StringTable.Get(19179):
					return GARRERIAMain.SystemVars[StringTable.Get(19414)].ToString().Trim();

				case string p when p == StringTable.Get(19206):
					return GARRERIAMain.SystemVars[StringTable.Get(19439)].ToString().Trim();

				case string p when p == StringTable.Get(19275):
					return GARRERIAMain.SystemVars[StringTable.Get(19446)].ToString().Trim();

				case string p when p == StringTable.Get(19229):
					// The key doubles as the fallback text.
					return GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(19477), StringTable.Get(19477));

                case string p when p == StringTable.Get(19252):
					// Only slots 0 to 10 are filled, and string.Concat treats the null slots as
					// empty. For day 5 of month 3 the result is the three localized words with 5,
					// 3 and the year, each part separated by a single space.
					string[] temp = new string[22];
					temp[0] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19532));
					temp[1] = " ";
					temp[2] = DateTime.Today.Day.ToString();
					temp[3] = " ";
					temp[4] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19547));
					temp[5] = " ";
					temp[6] = DateTime.Today.Month.ToString();
					temp[7] = " ";
					temp[8] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19566));
					temp[9] = " ";
					temp[10] = DateTime.Today.Year.ToString();
					return string.Concat(temp);

			}
			return "";
		}

		/// <summary>
		/// Seven names, each answered by GetParameter. The summed-count parameter is answered there
		/// but not listed here.
		/// </summary>
		public override ArrayList GetPrarameterList()
		{
			ArrayList paramlist = new ArrayList();
			int temp = paramlist.Add(StringTable.Get(19123));
			temp = paramlist.Add(StringTable.Get(19148));
			temp = paramlist.Add(StringTable.Get(19179));
			temp = paramlist.Add(StringTable.Get(19206));
			temp = paramlist.Add(StringTable.Get(19275));
			temp = paramlist.Add(StringTable.Get(19229));
			temp = paramlist.Add(StringTable.Get(19252));
			return paramlist;
		}

        /// <summary>
        /// Disposes the container before handing off to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(components != null)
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
